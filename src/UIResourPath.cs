using System.Collections.Generic;
using UnityEngine;

// Where the UI's atlases and fonts live, and setting sprites and fonts from them.
public static class UIResourPath
{
    public const string AtlasRoot = "UI/Atlas/";
    public const string ExpressionAtlas = "UI/Atlas/Expression";
    public const string NormalFont = "UI/Font/Normal";

    static readonly Dictionary<ResourceType, UIAtlas> s_atlases = new Dictionary<ResourceType, UIAtlas>();

    // The chat emoticon atlas.
    public static UIAtlas expression
    {
        get { return ResourcesManager.sharedInstance.SyncLoadUIAsset<UIAtlas>(ExpressionAtlas); }
    }

    public static UIAtlas GetAtlas(ResourceType type)
    {
        UIAtlas atlas;
        if (!s_atlases.TryGetValue(type, out atlas) || atlas == null)
        {
            atlas = ResourcesManager.sharedInstance.SyncLoadUIAsset<UIAtlas>(AtlasRoot + type);
            s_atlases[type] = atlas;
        }
        return atlas;
    }

    public static void SetAllSprite(ResourceType type, UISprite sprite, string spriteName)
    {
        if (sprite == null)
        {
            return;
        }
        sprite.atlas = GetAtlas(type);
        sprite.spriteName = spriteName;
    }

    // Icons are sprites named after the item, skill or public icon id.
    public static void SetAllIcon(ResourceType type, UISprite sprite, string iconName)
    {
        SetAllSprite(type, sprite, iconName);
    }

    // Money icons are public sprites named after the kind of money.
    public static void SetMoneyIcon(WealthType type, UISprite sprite)
    {
        SetAllSprite(ResourceType.Public, sprite, "Money_" + type);
    }

    public static void SetNormalFont(UILabel label)
    {
        if (label != null)
        {
            label.bitmapFont = ResourcesManager.sharedInstance.SyncLoadUIAsset<UIFont>(NormalFont);
        }
    }
}
