using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Common;
using Common.GameManager;
using UniLua;
using UniLuax;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The Lua VM is one per process and not thread-safe: every test class that touches it (LuaTasker,
    // LuaDatabase, the Database classes) joins this collection. The fixture boots it as the program does.
    [CollectionDefinition("Lua", DisableParallelization = true)]
    public class LuaCollection : ICollectionFixture<LuaBoot>
    {
    }

    public class LuaBoot
    {
        public readonly string BootLog;

        public LuaBoot()
        {
            FileUtils.GetAssetRoot();
            BootLog = LuaTests.Capture(() => LuaStartup.Initialize());
        }
    }

    [Collection("Lua")]
    public class LuaTests
    {
        private readonly LuaBoot m_boot;

        public LuaTests(LuaBoot boot)
        {
            m_boot = boot;
        }

        internal static string Capture(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return log.ToString();
        }

        private static ILuaState L
        {
            get { return LuaTasker.GetLuaMainThread(); }
        }

        private static void RunOnMain(string source)
        {
            Assert.Equal(LuaTasker.ResultCode.OK, LuaTasker.RunStringOnMainThread(source, EnvType.None));
        }

        // Boot: the VM starts, the database hook runs and the shipped Startup.lua is run.
        [Fact]
        public void StartupRunsStartupLuaAndOpensTheDatabase()
        {
            Assert.True(LuaTasker.hasInitialized);
            Assert.NotNull(LuaDatabase.sharedInstance);
            Assert.Contains("Startup.lua: Lua VM started (Lua 5.4)", m_boot.BootLog);
        }

        // A script run by LuaTasker yields and waits frames; LuaTasker.Run, once per frame, resumes it
        // until it ends.
        [Fact]
        public void TaskerScriptYieldsAndResumesOverFrames()
        {
            List<int> steps = new List<int>();
            LuaTasker.RegisterCSharpFunction("report", S => { steps.Add(S.ToInteger(1)); return 0; });
            int id = 0;
            Assert.Equal(LuaTasker.ResultCode.OK, LuaTasker.RunString(
                "function main() report(1) yield() report(2) LuaThread.WaitFrame(2) report(3) end", ref id));
            Assert.Equal(new[] { 1 }, steps);

            LuaTasker.Run(33);
            Assert.Equal(new[] { 1, 2 }, steps);
            LuaTasker.Run(33);
            LuaTasker.Run(33);
            Assert.Equal(new[] { 1, 2 }, steps);
            Assert.NotNull(LuaTasker.GetThread(id));

            LuaTasker.Run(33);
            Assert.Equal(new[] { 1, 2, 3 }, steps);
            Assert.Null(LuaTasker.GetThread(id));
        }

        // Many yields in a row: each resume starts from the main state, so the C-call count does
        // not grow until Lua reports a C stack overflow.
        [Fact]
        public void TaskerScriptSurvivesManyYields()
        {
            int id = 0;
            LuaTasker.RunString("function main() for i = 1, 1000 do yield() end end", ref id);
            for (int i = 0; i < 1000; ++i)
            {
                Assert.NotNull(LuaTasker.GetThread(id));
                LuaTasker.Run(1);
            }
            Assert.Null(LuaTasker.GetThread(id));
        }

        // Failed runs say so, chunk results leave the main stack, a request posted by a posted
        // script runs on the next pass, and an unset thread-local reads as nil.
        [Fact]
        public void TaskerReportsFailuresAndRunsChainedPostedScripts()
        {
            int top = L.GetTop(), id = 0;
            RunOnMain("return 1, 2");
            Assert.Equal(top, L.GetTop());
            Capture(() =>
            {
                Assert.Equal(LuaTasker.ResultCode.Failed, LuaTasker.RunStringOnMainThread("error('broken')", EnvType.None));
                Assert.Equal(LuaTasker.ResultCode.CompileError, LuaTasker.RunString("function main(", ref id));
                Assert.Equal(LuaTasker.ResultCode.Failed, LuaTasker.RunString("error('broken')", ref id));
            });
            LuaTasker.GetContext().PostRunSource("function main() LuaThread.PostRunSource("
                + "'function main() chained = LuaThread.TlsGetValue(\"unset\") == nil end') end", null, EnvType.None);
            LuaTasker.Run(1);
            LuaTasker.Run(1);
            L.GetGlobal("chained");
            Assert.True(L.ToBoolean(-1));
            L.Pop(1);
        }

        // A C# class exposed through LuaTinker: Lua builds and drives a GameObject, C# gets it back.
        [Fact]
        public void ClassExposedThroughLuaTinkerIsCalledFromLua()
        {
            RunOnMain(@"
                LuaTinker.Using('UnityEngine')
                LuaTinker.DefineClass('GameObject'):ctor('string'):prop('name'):prop('activeSelf'):method('void SetActive(bool)')
                function MakeHidden(name)
                    local go = UnityEngine.GameObject.new_1(name)
                    go:SetActive(false)
                    return go, go.name
                end");
            int top = L.GetTop();

            GameObject made = LuaTinker.RCall<GameObject, string>(L, "MakeHidden", "MadeInLua");

            Assert.Equal("MadeInLua", made.name);
            Assert.False(made.activeSelf);
            Assert.Equal(top, L.GetTop());
            UnityEngine.Object.DestroyImmediate(made);
        }

        // LuaSerializer writes a Vector3 as an array and an enum as its name, and reads both back.
        [Fact]
        public void SerializerRoundTripsVector3AndEnum()
        {
            int top = L.GetTop();
            LuaTinker.Table table = new LuaTinker.Table(L);

            LuaSerializer.SetTableValue(table, "position", new Vector3(1.5f, -2f, 3f));
            LuaSerializer.SetTableValue(table, "state", StateType.Suspend);

            Assert.Equal("Suspend", table.Get("state"));
            Assert.Equal(new Vector3(1.5f, -2f, 3f), LuaSerializer.ReadTableValue<Vector3>(table, "position"));
            Assert.Equal(StateType.Suspend, LuaSerializer.ReadTableValue<StateType>(table, "state"));
            table.Remove();
            Assert.Equal(top, L.GetTop());
        }

        // The watch dog compares a script's stamp with the one it cached.
        [Fact]
        public void WatchDogNoticesAChangedScript()
        {
            UnityThreadHelper.EnsureHelper();
            string path = Path.Combine(FileUtils.LUAFILE_LUA_ROOT, "watchdog_probe.lua");
            File.WriteAllText(path, "return 1");
            try
            {
                LuaSourceFileWatchDog dog = new LuaSourceFileWatchDog();
                Assert.True(dog.CacheFileTimeStamp(path));
                Assert.False(dog.FileHasChanged(path));

                File.WriteAllText(path, "return 2");
                File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddMinutes(1));
                Assert.True(dog.FileHasChanged(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A Lua error raised from C# inside a call is reported and the VM goes on.
        [Fact]
        public void ErrorRaisedInCSharpIsReportedAndTheVmGoesOn()
        {
            string log = Capture(() => LuaTasker.RunStringOnMainThread("DBLib.Load({})", EnvType.None));

            Assert.Contains("Running error:", log);
            Assert.Contains("bad argument #1 (string expected, got table)", log);
            RunOnMain("function Twice(n) return n * 2 end");
            Assert.Equal(42, LuaTinker.RCall<int, int>(L, "Twice", 21));
        }

        // An error from a Lua function called from C# is reported by LuaTinker.OnError.
        [Fact]
        public void ErrorInCalledLuaFunctionIsReported()
        {
            RunOnMain("function Fails() error('broken on purpose') end");
            int top = L.GetTop();

            string log = Capture(() => LuaTinker.VCall(L, "Fails"));

            Assert.Contains("broken on purpose", log);
            Assert.Equal(top, L.GetTop());
        }

        // Calls from C# leave the caller's stack values as they were, also when the Lua function
        // fails; a C# object goes over as one argument; a Lua number reaches a long parameter.
        [Fact]
        public void CallsFromCSharpKeepTheCallersStack()
        {
            RunOnMain(@"
                LuaTinker.Using('UnityEngine')
                LuaTinker.DefineClass('GameObject')
                LuaTinker.Using('System')
                LuaTinker.DefineClass('Math'):smethod('long Abs(long)')
                function Nop() end
                function Fails() error('broken on purpose') end
                function Count(...) return select('#', ...) end
                function AbsOf(n) return System.Math.Abs(n) end");
            GameObject go = new GameObject("Arg");
            L.PushString("mine");
            int top = L.GetTop();

            LuaTinker.VCall(L, "Nop");
            Capture(() => Assert.Equal(0, LuaTinker.RCall<int>(L, "Fails")));
            Assert.Equal(2, LuaTinker.RCall<int, GameObject, int>(L, "Count", go, 7));
            Assert.Equal(5, LuaTinker.RCall<int, int>(L, "AbsOf", -5));

            Assert.Equal(top, L.GetTop());
            Assert.Equal("mine", L.ToString(-1));
            L.Pop(1);
            UnityEngine.Object.DestroyImmediate(go);
        }

        // An error raised from C# outside any Lua call (a dataset that is not there) reaches the
        // C# caller, which reports it; nothing aborts.
        [Fact]
        public void ErrorOutsideLuaCallsReachesTheCSharpCaller()
        {
            int top = L.GetTop();

            string log = Capture(() => Assert.False(LuaDatabase.sharedInstance.Load("no_such_dataset")));

            Assert.Contains("Database: load dataset failed", log);
            Assert.Equal(top, L.GetTop());
        }

        // Two datasets under one namespace: Lua's Load returns each, unloading one keeps the
        // other's entry, and a global set by a query chunk keeps its number type.
        [Fact]
        public void DottedDatasetsLoadAndUnloadApart()
        {
            LuaDatabase db = LuaDatabase.sharedInstance;
            string dir = Path.Combine(FileUtils.DataBaseFile_DB_ROOT, "probe");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.lua"), "return { v = 1 }");
            File.WriteAllText(Path.Combine(dir, "b.lua"), "return { v = 2 }");
            try
            {
                RunOnMain("function ProbeLoad(n) local t = DBLib.Load(n) return t and t.v or -1 end");
                Assert.Equal(1, LuaTinker.RCall<int, string>(L, "ProbeLoad", "probe.a"));
                Assert.Equal(2, LuaTinker.RCall<int, string>(L, "ProbeLoad", "probe.b"));

                Assert.True(db.Unload("probe.a"));
                Assert.Equal(2, db.QueryValue<int>("Database.probe.b.v"));
                Assert.Equal("number", db.QueryStringValue<string>("x = 5 return type(x)"));
            }
            finally
            {
                db.Unload("probe.b");
                Directory.Delete(dir, true);
            }
        }

        // A LuaTable left to the collector: the finalizer thread leaves the registry alone, and the
        // slot is freed by the next LuaTable made on the script's thread.
        [Fact]
        public void CollectedLuaTableFreesItsSlotOnTheScriptThread()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            new UniLuax.LuaTable(L).Dispose();
            L.NewTable();
            int slot = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
            L.L_Unref(LuaDef.LUA_REGISTRYINDEX, slot);
            MakeAndDrop();

            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(SlotHoldsTable(slot));
            new UniLuax.LuaTable(L).Dispose();
            Assert.False(SlotHoldsTable(slot));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakeAndDrop()
        {
            new UniLuax.LuaTable(L);
        }

        private static bool SlotHoldsTable(int slot)
        {
            L.RawGetI(LuaDef.LUA_REGISTRYINDEX, slot);
            bool held = L.IsTable(-1);
            L.Pop(1);
            return held;
        }
    }
}
