/*
 * Declares named subclasses of generic List and Dictionary types over strings, Unity objects, UI
 * fonts, UI atlases and AssetStructure, plus an empty AssetStructure class. None of them adds
 * members, so each behaves exactly like its base collection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Goods;

public class ListString : List<string>
{
}

public class DictsString : Dictionary<string, string>
{
}

public class DictsFiles : Dictionary<string, AssetClasses>
{
}

public class DictsAsset : Dictionary<string, AssetStructure>
{
}

public class ListsAsset : List<AssetStructure>
{
}

public class DictsObjectString : Dictionary<UnityEngine.Object, string>
{
}

public class DictsStringObject : Dictionary<string, UnityEngine.Object>
{
}

public class DictPairUIFontString : Dictionary<UIFont, string>
{
}

public class DictPairUIAtlasString : Dictionary<UIAtlas, string>
{
}

public class ListKeyPairString : List<KeyValuePair<string, string>>
{
}

/// <summary>
/// Has no members, so the DictsAsset and ListsAsset collections hold instances that carry no data.
/// </summary>
public class AssetStructure
{
}
