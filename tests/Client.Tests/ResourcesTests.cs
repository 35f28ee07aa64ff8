/*
 * Tests for saving and loading the resource list and for the boot step log. Each list test writes
 * a uniquely named temp file, saves or hand-writes a list, reads it back with
 * LoadResourcesConfiguration, and deletes the file before its asserts run. The loader fills both
 * the keyed list it returns and a map by origin path that the caller supplies. The last test turns
 * on ResourcesUtils' test-log flag for one call and reads the step's entry back from client.log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AresResources;
using Xunit;

namespace ClientTests
{
    public class ResourcesTests
    {
        /// <summary>
        /// A fresh GUID in the name keeps test runs from sharing or clobbering each other's files.
        /// </summary>
        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "res_" + Guid.NewGuid().ToString("N") + ".f.ls");
        }

        static FileClasses File(ClassesType type, uint code, string origin, string assets)
        {
            return new FileClasses { m_type = type, m_fileCode = code, m_originPath = origin, m_assetsPath = assets };
        }

        // The .f.ls list saved is read back: codes, origin paths and types kept, asset paths by the path rules.
        [Fact]
        public void ResourceListSavedIsReadBack()
        {
            ResourcesClasses res = new ResourcesClasses();
            foreach (FileClasses fc in new[]
            {
                File(ClassesType.RESOURCES, 1001, "Assets/Resources/UI/Panel/Shop/RchargeItem.prefab", "Assets/Resources/UI/Panel/1001.unity3d"),
                File(ClassesType.RESOURCES, 2002, "Assets/Resources/Prefab/role/npc/n_1.prefab", "Assets/Resources/Prefab/role/npc/3003.unity3d"),
                File(ClassesType.LEVEL, 4004, "Assets/Scenes/Main.unity", "Assets/Scenes/4004.unity3d"),
                // the folder carries the file's name: only the trailing name is split off
                File(ClassesType.STREAMINGASSETS, 5005, "Assets/StreamingAssets/Lua/Lua", "Assets/StreamingAssets/Lua/Lua"),
            })
            {
                // The saved list is keyed by file code, so each code here must be distinct.
                res.m_fileList.Add(fc.m_fileCode, fc);
            }
            string path = TempFile();
            System.IO.File.WriteAllText(path, new string('x', 4000));   // an older, longer list is replaced

            ResourcesUtils.SaveResourcesFLSByClasses(res, path);
            Dictionary<string, FileClasses> byOrigin = new Dictionary<string, FileClasses>();
            // The loader fills byOrigin, keyed by origin path, alongside the list and the code
            // map.
            Assert.True(ResourcesUtils.LoadResourcesConfiguration(path, out ResourcesClasses loaded, out List<FileClasses> list, byOrigin));
            // The file is deleted before the asserts, so a failing check leaves no temp file
            // behind.
            System.IO.File.Delete(path);

            Assert.Equal(4, list.Count);
            Assert.Equal(new uint[] { 1001, 2002, 4004, 5005 }, loaded.m_fileList.Keys.OrderBy(k => k));
            foreach (FileClasses saved in res.m_fileList.Values)
            {
                FileClasses back = loaded.m_fileList[saved.m_fileCode];
                Assert.Equal(saved.m_originPath, back.m_originPath);
                Assert.Equal(saved.m_type, back.m_type);
                Assert.Equal(saved.m_assetsPath, back.m_assetsPath);
                // The origin map holds the very objects in the code map, not copies.
                Assert.Same(back, byOrigin[saved.m_originPath]);
            }
        }

        // A repeated code keeps the first entry in the list (both stay in the origin map); an unknown
        // type is read as a bundled resource; a missing file fails.
        [Fact]
        public void ResourceListRepeatsUnknownTypesAndMissingFile()
        {
            string path = TempFile();
            // The count line and a comment line come first, then five lines per entry. Read back,
            // code 7 with an empty third field gets ".../UI/Panel/7.unity3d", and "8" gets the
            // folder plus "8.unity3d".
            System.IO.File.WriteAllLines(path, new[]
            {
                "2", "//comment",
                "RESOURCES", "7", "", "Assets/Resources/UI/Skin/", "ItemEffect.prefab",
                "NOSUCHTYPE", "7", "8", "Assets/Resources/VFX/ui/", "g_26.prefab",
            });
            Dictionary<string, FileClasses> byOrigin = new Dictionary<string, FileClasses>();
            Assert.True(ResourcesUtils.LoadResourcesConfiguration(path, out ResourcesClasses loaded, out List<FileClasses> list, byOrigin));
            System.IO.File.Delete(path);

            Assert.Equal(2, list.Count);
            // Both entries use code 7, so the code map keeps one while the list keeps two.
            Assert.Single(loaded.m_fileList);
            Assert.Equal("Assets/Resources/UI/Panel/7.unity3d", loaded.m_fileList[7].m_assetsPath);
            Assert.Equal(ClassesType.RESOURCES, byOrigin["Assets/Resources/VFX/ui/g_26.prefab"].m_type);
            Assert.Equal("Assets/Resources/VFX/ui/8.unity3d", byOrigin["Assets/Resources/VFX/ui/g_26.prefab"].m_assetsPath);

            // The file was deleted above, so this load fails, and this overload leaves both outs
            // null.
            Assert.False(ResourcesUtils.LoadResourcesConfiguration(path, out loaded, out list));
            Assert.Null(loaded);
            Assert.Null(list);
        }

        // The boot's step log: the step and the seconds since the previous step go to the client log.
        [Fact]
        public void BootStepIsLoggedWithTimeSinceLastStep()
        {
            // The GUID makes the step name unique, so the entry found in the shared log is this
            // call's.
            string step = "ResourcesTests step " + Guid.NewGuid().ToString("N");
            // The test-log flag is on only for this one call.
            ResourcesUtils.m_bTestLog = true;
            ResourcesUtils.PrintMemoryCache(step, string.Empty);
            ResourcesUtils.m_bTestLog = false;

            string log = System.IO.File.ReadAllText("client.log");
            string entry = log.Substring(log.IndexOf(step));
            // The line after the step holds "detalTime:" and the seconds.
            string seconds = entry.Split('\n')[1].Replace("detalTime:", string.Empty).Trim();
            Assert.InRange(double.Parse(seconds), 0, 3600);
        }
    }
}
