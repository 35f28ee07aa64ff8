using System.Collections.Generic;
using PelnoTra;
using UnityEngine;

namespace HUD
{
    // Lookups and small rules the HUD shares: entities of the world scene, their names and body
    // positions, the colours and letters of combat numbers.
    public static class HUDHelper
    {
        public enum HUDColorType
        {
            COLOR_WHITE,
            COLOR_GREEN,
            COLOR_YELLOW,
            COLOR_ORANGE,
        }

        // Attack result bit 0: the hit landed; its numbers start with the hit letters.
        public const uint AttackResult_Hit = 1;
        const string HitAlphabet = "ab";

        // Seconds a combat number takes to fly; shorter while the substitute skill is on.
        public static float curveTime = 1.0f;

        public static Color ToColor(HUDColorType type)
        {
            switch (type)
            {
                case HUDColorType.COLOR_GREEN:
                    return Color.green;
                case HUDColorType.COLOR_YELLOW:
                    return Color.yellow;
                case HUDColorType.COLOR_ORANGE:
                    return new Color(1f, 0.5f, 0f, 1f);
                default:
                    return Color.white;
            }
        }

        // The world position of the entity's model; false while it has none.
        public static bool GetModelBodyPos(UniScene.Entity entity, ref Vector3 pos)
        {
            if (entity == null || entity.body == null)
            {
                return false;
            }
            pos = entity.body.position;
            return true;
        }

        // The side a screen direction points to, by its larger axis.
        public static CombatMsgDir RelativePositionInfo(Vector2 direction)
        {
            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
            {
                return direction.x > 0f ? CombatMsgDir.Right : CombatMsgDir.Left;
            }
            return direction.y < 0f ? CombatMsgDir.Down : CombatMsgDir.Up;
        }

        // Players by their name attribute, NPCs by their table's name; others have none.
        public static string GetNameFromEntity(UniScene.Entity entity)
        {
            if (entity is Player)
            {
                return (entity as Player).GetProp_Name() ?? string.Empty;
            }
            if (entity is Npc && entity.props != null)
            {
                Database.Npc row = Database.Npc.Get((int)entity.props.id);
                return row != null ? row.name : string.Empty;
            }
            return string.Empty;
        }

        public static T GetEntityFromWorldState<T>(uint code) where T : UniScene.Entity
        {
            return WorldState.activeScene != null ? WorldState.activeScene.Find<T>(code) : null;
        }

        public static List<T> GetEntitiesFromWorldState<T>() where T : UniScene.Entity
        {
            return WorldState.activeScene != null ? WorldState.activeScene.FindAll<T>() : null;
        }

        public static UniScene.Entity GetEntityFromCode(uint code)
        {
            return WorldState.activeScene != null ? WorldState.activeScene.FindEntity(code) : null;
        }

        public static LocalPlayer GetLP()
        {
            return WorldState.activeScene != null ? WorldState.activeScene.GetLocalPlayer() : null;
        }

        // The letters drawn before the number of an attack result.
        public static string CombineCombatAlphabet(uint attackResult)
        {
            return (attackResult & AttackResult_Hit) != 0 ? HitAlphabet : string.Empty;
        }
    }
}
