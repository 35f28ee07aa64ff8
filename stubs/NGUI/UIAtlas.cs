// Stand-in for NGUI's UIAtlas: the names of the sprites an atlas holds.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    [SerializeField] List<string> mSpriteNames = new List<string>();

    public BetterList<string> GetListOfSprites()
    {
        BetterList<string> list = new BetterList<string>();
        foreach (string name in mSpriteNames)
        {
            list.Add(name);
        }
        return list;
    }
}
