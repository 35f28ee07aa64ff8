/*
 * Looks up a skill's client proto by id. The first request builds it from the skillproto Lua
 * dataset and caches it in m_protos, so later requests skip the database. Nothing is cached when
 * the dataset fails to load or has no table for the id, so a missing skill is looked up again each
 * time it is asked for.
 */
using System.Collections.Generic;
using UniLuax;

// The client's skill protos, read from the skillproto dataset when first asked for.
public class SkillManager : Singleton<SkillManager>
{
    private const string DBName = "skillproto";

    private Dictionary<uint, SkillProtoClient> m_protos = new Dictionary<uint, SkillProtoClient>();

    // Null when the dataset has no such skill.
    public SkillProtoClient GetSkillProto(uint skillId)
    {
        SkillProtoClient proto;
        if (m_protos.TryGetValue(skillId, out proto))
        {
            return proto;
        }
        LuaDatabase db = LuaDatabase.sharedInstance;
        if (!db.Load(DBName))
        {
            return null;
        }
        int index = db.PushDatasetValue(DBName, (int)skillId);
        if (!db.GetLuaState().IsTable(index))
        {
            // Removes the non-table value that was just pushed, so the Lua stack stays balanced on
            // this early return.
            db.GetLuaState().Remove(index);
            return null;
        }
        using (LuaDatabase.Query q = db.CreateQuery(index))
        {
            proto = new SkillProtoClient();
            proto.m_id = skillId;
            proto.m_action = q.RawGetString("action");
            proto.m_missileSfx = q.RawGetString("missileSfx");
        }
        m_protos[skillId] = proto;
        return proto;
    }
}
