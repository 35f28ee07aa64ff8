using System;
using System.Collections.Generic;
using UnityEngine;
using AresResources;
using Common;

// Loads the game's assets and holds the asset loader's maps and queues.
public class ResourcesManager
{
    public static readonly ResourcesManager sharedInstance = new ResourcesManager();

    // Animation clips that body models share with the other player parts: career (+100 for the
    // morphed sets) -> clips.
    public static Dictionary<int, List<AnimationClip>> m_dicAnimClips = new Dictionary<int, List<AnimationClip>>();

    // Names of the clips that are shared.
    public static List<string> listAnimClipsName = new List<string>();

    // Origin path -> file of the resource list; null while no list is loaded.
    public Dictionary<string, FileClasses> assetsMapFiles;

    // Action id -> its loads, and the ids in the order the actions came.
    public AsyncActionQueueGroup dicDelegateActions = new AsyncActionQueueGroup();
    public ListUInt64 listDelegateActionIDs = new ListUInt64();

    // Loads of assets that are being unloaded.
    public AsyncActionQueue m_listUnloadAsyncAction = new AsyncActionQueue();

    // path: under Assets/Resources, without extension (e.g. "UI/Panel/Shop/RchargeItem")
    public T SyncLoadUIAsset<T>(string path) where T : UnityEngine.Object
    {
        return Resources.Load<T>(path);
    }

    public void SyncLoadAsset(string path, string extension, Action<UnityEngine.Object> callback)
    {
        UnityEngine.Object asset = AssetsUtils.ResourcesLoad(path, extension);
        if (callback != null)
        {
            callback(asset);
        }
    }
}
