using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pet's model shown in a panel. Models are art, so the model path loads as a blank placeholder;
/// the animation, enhance level and equipment asked for are kept on it.
/// </summary>
public class PetSkinUI
{
    public const string ModelRoot = "Model/Pet/";

    public Transform root;
    public int m_enhanceLevel;
    public readonly Dictionary<int, int> m_equips = new Dictionary<int, int>();

    public PetSkinUI(ushort petID)
    {
        GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(ModelRoot + petID);
        GameObject go = Object.Instantiate(prefab);
        Common.UnityUtils.SetLayer(go, UniScene.LayerUtils.UIRole);
        root = go.transform;
    }

    public void Play(string anim, WrapMode mode, bool crossFade = false, float fadeTime = 0f, float speed = 1f, float startTime = 0f)
    {
        Animation a = root.GetComponent<Animation>();
        if (a != null)
        {
            a.wrapMode = mode;
            a.Play(anim);
        }
    }

    public void SetEnhanceLevel(int level)
    {
        m_enhanceLevel = level;
    }

    // slot is a SlotType.
    public void SetEquipData(int slot, int value)
    {
        m_equips[slot] = value;
    }

    // A placeholder model has nothing to move each frame.
    public void Update()
    {
    }

    public void Destroy()
    {
        if (root != null)
        {
            Object.Destroy(root.gameObject);
        }
        root = null;
    }
}
