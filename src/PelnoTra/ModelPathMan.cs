using System.Collections.Generic;

namespace PelnoTra
{
    // Paths of the player models: <s_playerModelDir>player_<career>_<set>. Set 0 is the base body and
    // set 100 the morphed body; the other sets are parts that take the body's animation clips.
    public static class ModelPathMan
    {
        public class PlayerModelPathGroup
        {
            public string baseBodyPath;
            public string morphedBodyPath;
        }

        public const string s_playerModelDir = "Prefab/role/player/";

        // career -> paths of its bodies (under Resources, without extension)
        public static Dictionary<int, PlayerModelPathGroup> s_playerModelPathGroup = new Dictionary<int, PlayerModelPathGroup>();

        // Splits a model path into folder and file name; true for a player model, whose career is
        // read from its file name.
        public static bool ClassifyResource(string path, out string dir, out string fileName, out Career career)
        {
            int split = path.LastIndexOf('/');
            dir = path.Substring(0, split + 1);
            fileName = path.Substring(split + 1);
            career = Career.Undefine;

            string[] parts = fileName.Split('_');
            int value;
            if (!dir.EndsWith(s_playerModelDir) || parts.Length < 2 || parts[0] != "player" || !int.TryParse(parts[1], out value) || value <= 0)
            {
                return false;
            }

            career = (Career)value;
            if (!s_playerModelPathGroup.ContainsKey(value))
            {
                PlayerModelPathGroup group = new PlayerModelPathGroup();
                group.baseBodyPath = s_playerModelDir + "player_" + value + "_0";
                group.morphedBodyPath = s_playerModelDir + "player_" + value + "_100";
                s_playerModelPathGroup[value] = group;
            }
            return true;
        }
    }
}
