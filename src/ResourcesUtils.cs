/*******************************************************************
** 文件名: ResourcesUtils.cs
** 描  述: ResourcesUtils
** 应  用:     
	加载资源工具类，主要提供以下功能
	1、创建、序列化AssetBundle配置文件
	2、获得路径、文件信息

********************************************************************/

using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Common;
using JsonFx.Json;
using AresResources;
using Mono.Xml;

/// <summary>
/// Static helpers for the asset pipeline. They write and read a resource list that stores five
/// lines per entry, map entries to bundle paths, report whether an asset exists or is still
/// loading, share animation clips between player models, and parse two image config formats. The
/// only static state (the two fields below) serves the timing log.
/// </summary>
public class ResourcesUtils
{
    /// <summary>
    /// Timestamp of the previous logged PrintMemoryCache call. It is set at type initialization, so
    /// the first logged delta is measured from then.
    /// </summary>
    private static DateTime m_preTime = DateTime.Now;

    public static StringHashGen m_currHashGen = new StringHashGen(2147483647u, null);

    /// <summary>
    /// When false, PrintMemoryCache does nothing at all.
    /// </summary>
    public static bool m_bTestLog = false;

    /// <summary>
    /// 保存资源文件列表-文件系列化
    /// </summary>
    /// <param name="res">数据</param>
    /// <param name="filePath">路径</param>
    public static void SaveResourcesFLSByClasses(ResourcesClasses res, string filePath)
    {
        // The file is deleted first because OpenOrCreate does not truncate, so a shorter new list
        // could otherwise leave stale lines from an older, longer file.
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }

        FileStream fileStream = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write);

        StreamWriter stream = new StreamWriter(fileStream);

        {
            // The first line is the entry count, which the loader checks against the number it
            // loads; the loader skips the second line. After that, each entry takes exactly five
            // lines: type, file code, bundle name, root and file name.
            stream.WriteLine(res.m_fileList.Count);
            stream.WriteLine("//type,code, assetsRoot, filename, originhash, assetshash");

            foreach (KeyValuePair<uint, FileClasses> file in res.m_fileList)
            {
                string fileCode = file.Value.m_fileCode.ToString();
                // assetHash stays null, which is written as an empty line, unless the bundle file
                // name is a number different from the file code. For example, m_fileCode 123 with
                // m_assetsPath ".../123.unity3d" writes an empty line, and the loader falls back
                // to 123; ".../456.unity3d" writes "456", which the loader then uses as the bundle
                // name.
                string assetHash = null;
                string tempFile = Path.GetFileNameWithoutExtension(file.Value.m_assetsPath);

                uint tempHash = 0;
                if (uint.TryParse(tempFile, out tempHash))
                {
                    if (tempHash != file.Value.m_fileCode)
                    {
                        assetHash = tempFile;
                    }
                }

                // This order must match the five ReadLine calls in LoadResourcesConfiguration.
                stream.WriteLine(file.Value.m_type);
                stream.WriteLine(fileCode);
                stream.WriteLine(assetHash);

                string ext = Path.GetFileName(file.Value.m_originPath);
                // Only the trailing file name is cut, so root plus name rebuild m_originPath when loaded.
                string root = file.Value.m_originPath.Remove(file.Value.m_originPath.Length - ext.Length);
                stream.WriteLine(root);
                stream.WriteLine(ext);
            }
        }

        // Disposing the writer flushes the buffered lines and closes the underlying file stream.
        stream.Dispose();
        stream.Close();
        stream = null;
    }

    /// <summary>
    /// 修改每个FileClasses的Assets相对路径为绝对路径
    /// </summary>
    /// <param name="resClasses"></param>
    public static bool AdjustAssetsAbsolutePath(ResourcesClasses resClasses)
    {
        // Uses FileUtils.ASSETSPATH as the prefix for every entry.
        return AdjustAssetsAbsolutePath(resClasses, FileUtils.ASSETSPATH);
    }

    public static bool AdjustAssetsAbsolutePath(ResourcesClasses resClasses, string pathHead)
    {
        bool ret = true;

        // A null or empty list counts as failure and is logged with its entry count (0 when null).
        if (resClasses == null || resClasses.m_fileList.Count == 0)
        {
            ULogFile.sharedInstance.LogErrorEx(ULogChannels.AssetsLog, "AdjustAssetsAbsolutePath Failed! resClasses:{0}", (resClasses == null ? 0 : resClasses.m_fileList.Count));
            return false;
        }

        // 拼接成绝对路径，统一 '\' 和 '/'
        List<uint> keys = new List<uint>(resClasses.m_fileList.Keys);
        // The keys are copied into a list first, because assigning through the dictionary indexer
        // while enumerating its own Keys would throw.
        keys.ForEach((uint key) =>
        {
            FileClasses fc = resClasses.m_fileList[key];
            fc.m_assetsPath = Path.Combine(pathHead, fc.m_assetsPath);
            // Path.Combine may insert '\\' on Windows, so every separator is turned into '/' to
            // match the '/'-style paths built elsewhere in this class.
            fc.m_assetsPath = fc.m_assetsPath.Replace('\\', '/');
            resClasses.m_fileList[key] = fc;
        });

        return ret;
    }

    /// <summary>
    /// 加载 .f.ls 文件，创建资源文件配置信息
    /// </summary>
    /// <param name="classesPath"></param>
    /// <returns></returns>
    public static bool LoadResourcesConfiguration(string classesPath, out ResourcesClasses resClasses, out List<FileClasses> listFileClasses, Dictionary<string, FileClasses> dicFileClasses = null)
    {
        // Reads a list written by SaveResourcesFLSByClasses, five lines per entry until end of
        // file. It fills the hash-keyed dictionary, a list holding every entry (duplicates
        // included) and, if given, a map keyed by origin path. Returns false when the file is
        // missing or reading throws; after a throw, the out values keep whatever was read so far.
        bool ret = true;

        resClasses = null;

        listFileClasses = null;

        if (resClasses == null && File.Exists(classesPath))
        {
            try
            {
                using (FileStream fileStream = File.Open(classesPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    StreamReader reader = new StreamReader(fileStream);

                    if (reader != null)
                    {
                        resClasses = new ResourcesClasses();
                        listFileClasses = new List<FileClasses>();

                        int count = 0;
                        string fileCountStr  = reader.ReadLine();
                        // An unparsable count leaves 0. The count is only compared and logged at
                        // the end; it never bounds the loop.
                        int.TryParse(fileCountStr, out count);

                        // 第二行注释 
                        reader.ReadLine();

                        bool loop = true;
                        while (loop)
                        {
                            // End of file is detected only at the start of an entry, when the type
                            // line comes back null.
                            string typeStr = reader.ReadLine();

                            // 兼容没有读到注释行的情况，此时到文件末尾了
                            if (typeStr == null)
                                break;

                            FileClasses fc = new FileClasses();

                            string hashStr = reader.ReadLine();
                            string hashStr2 = reader.ReadLine();
                            string rootStr = reader.ReadLine();
                            string extStr = reader.ReadLine();

                            fc.m_originPath = rootStr + extStr;

                            uint hash = 0;
                            uint hash2 = 0;
                            uint.TryParse(hashStr, out hash);
                            // An empty bundle-name line means the bundle is named after the file
                            // code itself, which matches how SaveResourcesFLSByClasses writes it.
                            if(string.IsNullOrEmpty(hashStr2))
                            {
                                hash2 = hash;
                            }
                            else
                            {
                                uint.TryParse(hashStr2, out hash2);
                            }

                            fc.m_fileCode = hash;

                            try
                            {
                                // For an unknown type name, the error is logged with the origin
                                // path and m_type keeps the value FileClasses gave it.
                                fc.m_type = (ClassesType)System.Enum.Parse(typeof(ClassesType), typeStr);
                            }
                            catch (System.Exception)
                            {
                                ULogFile.sharedInstance.LogError(fc.m_originPath);
                            }

                            //修改路径到resource目录下
                            if (fc.m_type == ClassesType.STREAMINGASSETS)
                            {
                                // Streaming assets use their origin path as the load path, with no
                                // bundle renaming.
                                fc.m_assetsPath = fc.m_originPath;
                            }
                            else if (fc.m_type == ClassesType.LEVEL)
                            {
                                fc.m_assetsPath = "Assets/Scenes/" + hash2.ToString() + ".unity3d";
                            }
                            else
                            {
                                // Example with hash2 = 456: root "Assets/Resources/Model/" gives
                                // "Assets/Resources/Model/456.unity3d"; any root under
                                // "Assets/Resources/UI" gives
                                // "Assets/Resources/UI/Panel/456.unity3d"; a LEVEL entry gives
                                // "Assets/Scenes/456.unity3d".
                                if (rootStr.StartsWith("Assets/Resources/UI"))
                                {
                                    fc.m_assetsPath = "Assets/Resources/UI/Panel/" + hash2.ToString() + ".unity3d";
                                }
                                else
                                {
                                    fc.m_assetsPath = rootStr + hash2.ToString() + ".unity3d";
                                }
                            }

                            // Entries are added to the list before the duplicate check, so the
                            // list can hold more entries than m_fileList.
                            listFileClasses.Add(fc);

                            // On a duplicate file code, the first entry stays in m_fileList and
                            // the clash is logged with both origin paths.
                            if (resClasses.m_fileList.ContainsKey(hash))
                            {
                                FileClasses existFC = resClasses.m_fileList[hash];
                                ULogFile.sharedInstance.LogError(string.Format("exist hash code! file1:{0}, file2:{1}, code:{2}", fc.m_originPath, existFC.m_originPath, hash));
                            }
                            else
                            {
                                resClasses.m_fileList.Add(hash, fc);
                            }

                            if (dicFileClasses != null && !string.IsNullOrEmpty(fc.m_originPath))
                            {
                                // The indexer is used, so a repeated origin path silently
                                // overwrites the earlier entry and the last one wins.
                                dicFileClasses[fc.m_originPath] = fc;
                            }
                        }  // end while

                        // A count mismatch is only logged; the loaded data is still returned with
                        // true.
                        if (count != resClasses.m_fileList.Count)
                        {
                            ULogFile.sharedInstance.LogError(string.Format("Load config count error! read count:{0}, curr count:{1}", count, resClasses.m_fileList.Count));
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                ULogFile.sharedInstance.LogErrorEx(ULogChannels.AssetsLog, "Load Resources Classes Failed! File:{0}, error:{1}", classesPath, exp);
                ret = false;
            }
            finally
            {
                // Runs after both success and failure to shrink the list's spare capacity.
                if (listFileClasses != null)
                    listFileClasses.TrimExcess();
            }
        }
        else
        {
            ULogFile.sharedInstance.LogErrorEx(ULogChannels.AssetsLog, "Load Resources Classes Failed! File:{0} NOT EXIST!", classesPath);
            ret = false;
        }

        return ret;
    }

    /// <summary>
    /// 获得资源加载-绝对路径
    /// </summary>
    /// <param name="relatePath"></param>
    /// <returns></returns>
    public static string GetAssetFullPath(string relatePath, string extension)
    {
        // A path not starting with "Assets/" is taken as relative to Assets/Resources. The
        // extension is appended as is, so it must carry its own dot: "NPC_001" with ".unity3d"
        // gives "Assets/Resources/NPC_001.unity3d".
        if (!relatePath.StartsWith("Assets/"))
        {
            return "Assets/Resources/" + relatePath + extension;
        }
        else
        {
            return relatePath + extension;
        }
    }

    /// <summary>
    /// 处理人物动作
    /// </summary>
    /// <param name="item">AsyncActionItem</param>
    public static bool HandleModelAnim(AsyncActionItem item)
    {
        // Returns true only when the path classifies and its last player_ segment splits into
        // exactly three parts. In that case the loaded model's clips are either cached or
        // attached.
        bool ret = false;

        if (item != null)
        {
            // Strips the Resources prefix and the prefab extension, so ClassifyResource sees a
            // path relative to Assets/Resources without the extension.
            string path = item.m_fileClasses.m_originPath.Replace("Assets/Resources/", string.Empty);
            path = path.Replace(AssetsUtils.m_extPrefab, string.Empty);

            string dir;
            string fileName;
            Career career;

            if (PelnoTra.ModelPathMan.ClassifyResource(path, out dir, out fileName, out career))
            {
                // The career enum value indexes the per-career path group.
                PelnoTra.ModelPathMan.PlayerModelPathGroup group = PelnoTra.ModelPathMan.s_playerModelPathGroup[(int)career];
                string baseBodyPathWithExtension = group.baseBodyPath + AssetsUtils.m_extPrefab;
                string morphedBodyPathWithExtension = group.morphedBodyPath + AssetsUtils.m_extPrefab;

                int index = 0;
                // Example: "Role/player_2_105" gives "player_2_105", which splits into three
                // parts, so index is 105. A non-numeric third part leaves index 0, and any other
                // part count returns false.
                int firstPosition = path.LastIndexOf("player_");
                if (firstPosition != -1)
                {
                    string last = path.Substring(firstPosition);
                    string[] arr = last.Split(new char[] { '_' });

                    if (arr.Length == 3)
                    {
                        int.TryParse(arr[2], out index);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // Morphed and base body prefabs are the clip sources and fill the cache. Any other
                // player model receives the cached clips instead, so it only gets clips if a body
                // for the same key loaded earlier.
                if (item.m_fileClasses.m_originPath.Contains(morphedBodyPathWithExtension))
                {
                    CacheAnimClips(item.m_retObject, career, ResourcesManager.m_dicAnimClips, index);
                }
                else if (item.m_fileClasses.m_originPath.Contains(baseBodyPathWithExtension))
                {
                    CacheAnimClips(item.m_retObject, career, ResourcesManager.m_dicAnimClips, index);
                }
                else
                {
                    AppendAnimClips(item.m_retObject, career, ResourcesManager.m_dicAnimClips, index);
                }

                ret = true;
            }
        }

        return ret;
    }

    /// <summary>
    /// 记录指定角色的动作
    /// @record指定角色的动作
    /// </summary>
    /// <param name="obj">需要处理的模型</param>
    /// <param name="career">指定角色枚举</param>
    /// <param name="clipsCache">记录容器</param>
    private static void CacheAnimClips(UnityEngine.Object obj, Career career, Dictionary<int, List<AnimationClip>> clipsCache, int index)
    {
        // Appends to this career key's list every clip named in ResourcesManager.listAnimClipsName
        // that the model's Animation holds. Nothing happens if the object is not a GameObject, has
        // no Animation component, or the career is Undefine.
        GameObject model = obj as GameObject;

        if (career == Career.Undefine || clipsCache == null || model == null)
        {
            return;
        }

        // Indices of 100 and above use a separate cache slot. For a career value of 2, index 5
        // gives key 2 and index 105 gives key 102.
        int offset = index < 100 ? 0 : 100;

        Animation anim = model.GetComponent<Animation>();
        if (anim != null)
        {
            List<AnimationClip> animClips = null;
            int key = (int)career + offset;     // 根据对象的类型来设置值

            // The list is created on first use; later calls append to it without checking for
            // clips already present.
            if (!clipsCache.TryGetValue(key, out animClips))
            {
                animClips = new List<AnimationClip>();
                clipsCache[key] = animClips;
            }

            string animClipName = null;
            AnimationClip newClip = null;
            for (int i = 0; i < ResourcesManager.listAnimClipsName.Count; ++i)
            {
                animClipName = ResourcesManager.listAnimClipsName[i];
                newClip = anim.GetClip(animClipName);

                if (newClip != null)
                {
                    animClips.Add(newClip);
                }
            }
        }
    }

    /// <summary>
    /// 将缓存中的动作添加到给定的模型上
    /// @通过资源路径获得具体信息
    /// </summary>
    /// <param name="fullPath">模型的资源路径</param>
    /// <param name="clipsCache">动作缓存容器</param>
    public static void AppendAnimClips(UnityEngine.Object obj, string fullPath, Dictionary<int, List<AnimationClip>> clipsCache)
    {
        // Public entry point that takes a raw resource path. Unlike HandleModelAnim, it passes
        // fullPath to ClassifyResource without stripping any prefix or extension, then gets the
        // index by the same player_ parsing. A path that fails classification or parsing does
        // nothing.
        string dir = null;
        string fileName = null;
        Career career = Career.Undefine;

        if (PelnoTra.ModelPathMan.ClassifyResource(fullPath, out dir, out fileName, out career))
        {
            int index = 0;
            int firstPosition = fullPath.LastIndexOf("player_");
            if (firstPosition != -1)
            {
                string last = fullPath.Substring(firstPosition);
                string[] arr = last.Split(new char[] { '_' });

                if (arr.Length == 3)
                {
                    int.TryParse(arr[2], out index);
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            AppendAnimClips(obj, career, clipsCache, index);
        }
    }

    /// <summary>
    /// 将缓存中的动作添加到给定的模型上
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="career">角色类型</param>
    /// <param name="clipsCache">动作记录容器</param>
    private static void AppendAnimClips(UnityEngine.Object obj, Career career, Dictionary<int, List<AnimationClip>> clipsCache, int index)
    {
        // Attaches every cached clip for this career key under the clip's own name. If nothing has
        // been cached for the key, the model is left unchanged.
        GameObject model = obj as GameObject;
        if (career == Career.Undefine || clipsCache == null || model == null)
        {
            return;
        }

        // This must follow the same offset rule as CacheAnimClips so that both sides compute the
        // same key.
        int offset = index < 100 ? 0 : 100;

        Animation anim = model.GetComponent<Animation>();
        if (anim != null)
        {
            List<AnimationClip> animClips = null;
            int key = (int)career + offset;     // 根据对象的类型来设置值

            if (clipsCache.TryGetValue(key, out animClips))
            {
                for (int i = 0; i < animClips.Count; ++i)
                {
                    AnimationClip clip = animClips[i];
                    anim.AddClip(clip, clip.name);
                }
            }
        }
    }

    /// <summary>
    /// 判断资源文件是否存在，根据扩展名
    /// </summary>
    /// <param name="relateFilePath">相对路径 (e.g. NPC_001)</param>
    /// <param name="extension">扩展名 (e.g. unity3d)</param>
    /// <returns>是否存在</returns>
    public static bool ExistAsset(string relateFilePath, string extension)
    {
        // The full path is built first, so relative names and "Assets/" paths reach the same
        // check.
        string fullFilePath = GetAssetFullPath(relateFilePath, extension);

        return ExistAsset(fullFilePath);
    }

    /// <summary>
    /// 判断资源文件是否存在
    /// </summary>
    /// <param name="fullFilePath">完整路径</param>
    /// <returns>是否存在</returns>
    public static bool ExistAsset(string fullFilePath)
    {
        // If the map route reports nothing, the path itself is checked on disk; the FileClasses
        // found is discarded.
        bool ret = false;

        FileClasses fc = null;

        ret = ExistAsset(fullFilePath, out fc);

        fc = null;

        if (!ret)
        {
            // 全路径方式
            ret = File.Exists(fullFilePath);
        }

        return ret;
    }

    /// <summary>
    /// 判断资源文件是否存在
    /// </summary>
    /// <param name="fullFilePath">完整路径</param>
    /// <returns>是否存在</returns>
    public static bool ExistAsset(string fullFilePath, out FileClasses outFileClasses)
    {
        outFileClasses = null;
        bool ret = false;

        // This overload never reports Default resources as present and leaves outFileClasses null
        // for them; the one-argument overload still checks them on disk.
        if (fullFilePath.StartsWith("Default/") || fullFilePath.StartsWith("Assets/Resources/Default"))
        {
            return ret;
        }

        // 检查资源文件是否在列表中
        string searchPath = fullFilePath;
        // A mapped path is checked through its bundle path, while an unmapped one is checked as
        // given. outFileClasses keeps the map entry even when that file is missing.
        if (ResourcesManager.sharedInstance.assetsMapFiles != null &&
            ResourcesManager.sharedInstance.assetsMapFiles.TryGetValue(fullFilePath, out outFileClasses))
        {
            searchPath = outFileClasses.m_assetsPath;
        }

        if (!(ret = File.Exists(searchPath)))
        {
            // A miss is logged on the assets channel as a plain message, not an error.
            ULogFile.sharedInstance.LogEx(ULogChannels.AssetsLog, "AsyncLoadAsset--FileFile:{0} not exist!", searchPath);
        }


        return ret;
    }

    /// <summary>
    /// 判断资源文件是否正在被异步加载
    /// </summary>
    /// <param name="assetsPath">目标资源的路径</param>
    /// <param name="outActionItem">找到的Action</param>
    /// <returns>是否正在加载</returns>
    public static bool IsLoadingAsset(string assetsPath, out AsyncActionItem outActionItem)
    {
        // Searches the active delegate queues in the order of listDelegateActionIDs and stops at
        // the first queue that reports the path as loading. IDs with no queue are skipped.
        bool ret = false;
        outActionItem = null;

        if (string.IsNullOrEmpty(assetsPath))
        {
            return ret;
        }

        ListUInt64 listAsyncActionIDs = ResourcesManager.sharedInstance.listDelegateActionIDs;
        AsyncActionQueueGroup dicAsyncActions = ResourcesManager.sharedInstance.dicDelegateActions;

        for (int i = 0; i < listAsyncActionIDs.Count; ++i)
        {
            ulong actionID = listAsyncActionIDs[i];
            AsyncActionQueue actionQueue = null;
            if (dicAsyncActions.TryGetValue(actionID, out actionQueue) && actionQueue.IsLoading(assetsPath, out outActionItem))
            {
                ret = true;
                break;
            }
        }

        // The unload queue is checked only when no active queue matched. A match there still
        // returns true and is logged, but outActionItem is cleared, so the caller gets true with a
        // null item.
        if (!ret)
        {
            ret = ResourcesManager.sharedInstance.m_listUnloadAsyncAction.IsLoading(assetsPath, out outActionItem);
            
            if (ret)
            {
                ULogFile.sharedInstance.LogErrorEx(ULogChannels.AssetsLog, "ResourcesUtils.IsLoadingAsset failed in unload async action");
            }

            outActionItem = null;
        }

        return ret;
    }

    /// <summary>
    /// When m_bTestLog is set, logs the location and the seconds since the previous logged call,
    /// then moves m_preTime forward.
    /// </summary>
    public static void PrintMemoryCache(string logLocation = "", string currLoadFile = "", UnityEngine.Object obj = null)
    {
        if (m_bTestLog)
        {
            DateTime currTime = System.DateTime.Now;
            TimeSpan durTime = currTime - m_preTime;
            {
                ULogFile.sharedInstance.LogEx(ULogChannels.MemoryLog, 
                    " logLocation:" + logLocation +
                    "\n detalTime:" + durTime.TotalSeconds +
                    "\n Time:" + currTime.TimeOfDay.ToString());
            }
            m_preTime = currTime;
        }
    }

    /// <summary>
    /// 加载Main场景
    /// </summary>
    public static void LoadMainScene()
    {
        // Application.LoadLevel loads the scene by name and replaces the current scene; the scene
        // must be listed in the build settings.
        Application.LoadLevel("Main");
    }

    /// <summary>
    /// 加载Off场景-空场景
    /// </summary>
    public static void LoadOffScene()
    {
        // Same call, loading the empty scene.
        Application.LoadLevel("Off");
    }

    /// <summary>
    /// Returns null when the file is missing and an empty list when the XML cannot be loaded.
    /// Otherwise it returns one entry per element child of the root, in document order.
    /// </summary>
    public static List<HeadTexInfo> LoadNpcImageConfig(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return null;
        }

        List<HeadTexInfo> retList = new List<HeadTexInfo>();

        SecurityParser parser = MonoXmlUtils.LoadXml(filePath);
        if (parser != null)
        {
            System.Security.SecurityElement root = parser.ToXml();
            if (root != null && root.Children != null)
            {
                for (int i = 0; i != root.Children.Count; ++i)
                {
                    // Children that are not elements are skipped.
                    System.Security.SecurityElement element = root.Children[i] as System.Security.SecurityElement;
                    if (element == null)
                    {
                        continue;
                    }

                    HeadTexInfo info = new HeadTexInfo();
                    info.m_originfile = element.Attribute("origin");
                    
                    // A missing or unparsable bound leaves the field at 0, since TryParse sets its
                    // out value to 0 on failure.
                    float.TryParse(element.Attribute("top"), out info.headImageTop);
                    float.TryParse(element.Attribute("bottom"), out info.headImageBottom);
                    float.TryParse(element.Attribute("left"), out info.headImageLeft);
                    float.TryParse(element.Attribute("right"), out info.headImageRight);

                    retList.Add(info);
                }
            }
        }

        return retList;
    }

    /// <summary>
    /// Returns null when the file is missing or any record is malformed. Otherwise it returns a map
    /// from origin file name to that image's width and height.
    /// </summary>
    public static Dictionary<string, ImageConfigInfo> LoadImageConfigFromBin(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return null;
        }

        Dictionary<string, ImageConfigInfo> retDict = new Dictionary<string, ImageConfigInfo>();

        using (System.IO.FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
        {
            int rs = 0;
            int iDataLength = 0;
            string szData = string.Empty;
            string[] szDatas = null;
            byte[] dataBytes = new byte[4];
            byte[] textBytes = null;
            

            // Each record is a 4-byte length read with BitConverter (machine byte order), followed
            // by that many bytes of text decoded with Encoding.Default as "name,width,height". The
            // loop ends when no length bytes remain.
            while ((rs = fs.Read(dataBytes, 0, 4)) > 0)
            {
                iDataLength = System.BitConverter.ToInt32(dataBytes, 0);
                textBytes = new byte[iDataLength];
                // If fewer bytes remain than the stated length, the rest of textBytes stays zero.
                rs = fs.Read(textBytes, 0, iDataLength);
                if (rs == -1)
                {
                    break;
                }

                szData = System.Text.Encoding.Default.GetString(textBytes);
                szDatas = szData.Split(new char[] {','});
                
                // Any record without exactly three fields discards everything read so far and
                // returns null.
                if (szDatas == null || szDatas.Length != 3)
                {
                    UnityEngine.Debug.LogError("LoadImageConfigFromBin: data is broken!!!! data = " + szData);
                    return null;
                }
                
                ImageConfigInfo info = new ImageConfigInfo();
                info.m_originfile = szDatas[0];
                
                // Both sizes must parse. Dictionary.Add throws on a repeated name.
                if (int.TryParse(szDatas[1], out info.m_originWidth) &&
                    int.TryParse(szDatas[2], out info.m_originHeight))
                {
                    retDict.Add(info.m_originfile, info);
                }
                else
                {
                    UnityEngine.Debug.LogError("LoadImageConfigFromBin: data is broken!!!! data = " + szData);
                    return null;
                }
            }
        }

        return retDict;
    }
}
