using System.Collections.Generic;
using UnityEngine;

// Stops an operation from being repeated faster than its cooldown; the cooldowns start anew with
// each session (LPersistentData_Cleared).
public static class OperateCD
{
    public enum OpKey
    {
        Common = 0,
        RawPet_Req,
    }

    static readonly Dictionary<OpKey, float> s_last = new Dictionary<OpKey, float>();

    static OperateCD()
    {
        Game.Sig.GameData.slot_LPersistentData_Cleared += s_last.Clear;
    }

    // True, and the cooldown starts, when the key's last use is cd seconds ago or more; a refused
    // use is logged when showTip is set.
    public static bool OpCdHandle(OpKey key, bool showTip, float cd)
    {
        float now = Time.realtimeSinceStartup;
        float last;
        if (s_last.TryGetValue(key, out last) && now - last < cd)
        {
            if (showTip)
            {
                Debug.Log("Operation too fast: " + key);
            }
            return false;
        }
        s_last[key] = now;
        return true;
    }
}
