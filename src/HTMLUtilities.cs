using System.Collections.Generic;

/// <summary>
/// Chat markup helpers: the faces of the expression atlas. A face's sprites are named prefix or
/// prefix_frame ("l03_0", "l03_1" ...); the first letter of the prefix tells how it is drawn.
/// </summary>
public static class HTMLUtilities
{
    public enum TFaceType
    {
        Frame,          // one still sprite
        LoopFrames,     // frames played over and over
        Frames,         // a frame sequence
        End
    }

    public static readonly Dictionary<char, TFaceType> prefixFlag = new Dictionary<char, TFaceType>
    {
        { 'f', TFaceType.Frame },
        { 'l', TFaceType.LoopFrames },
        { 'a', TFaceType.Frames },
    };

    static Dictionary<string, List<string>> s_prefixSprs;

    /// <summary>
    /// The sprite names of each face prefix in frame order, read once from the expression atlas.
    /// </summary>
    public static Dictionary<string, List<string>> prefixSprs
    {
        get
        {
            if (s_prefixSprs == null)
            {
                s_prefixSprs = new Dictionary<string, List<string>>();
                UIAtlas atlas = UIResourPath.expression;
                BetterList<string> names = atlas != null ? atlas.GetListOfSprites() : new BetterList<string>();
                for (int i = 0; i < names.size; i++)
                {
                    string prefix = Prefix(ref names.buffer[i]);
                    List<string> sprs;
                    if (!s_prefixSprs.TryGetValue(prefix, out sprs))
                    {
                        sprs = new List<string>();
                        s_prefixSprs.Add(prefix, sprs);
                    }
                    sprs.Add(names.buffer[i]);
                }
                foreach (List<string> sprs in s_prefixSprs.Values)
                {
                    sprs.Sort(string.CompareOrdinal);
                }
            }
            return s_prefixSprs;
        }
    }

    // "l03_1" gives "l03"; a name with no frame part is its own prefix.
    public static string Prefix(ref string spriteName)
    {
        int at = spriteName.IndexOf('_');
        return at < 0 ? spriteName : spriteName.Substring(0, at);
    }
}
