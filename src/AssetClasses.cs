/*
 * Holds a ClassesType value and an asset path string as two public fields.
 */
using UnityEngine;
using Goods;
using AresResources;

public class AssetClasses
{
    public ClassesType m_type;
    public string m_assetPath;
}
