/* LuaTasker -- Multi Tasker system with coroutine
 *
 * function registed by RegisterCSharpFunction() WILL NOT exist after Close()
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UniLua;
using UniLua.Tools;

namespace UniLuax
{
	/// <summary>
	/// Static scheduler facade over one current LuaContext. Scripts run as Lua coroutines made from
	/// the context's main state. Unbanked scripts are stepped by Run, and banked ones by
	/// LuaThreadBank.RunScript. Lua code reaches its own LuaThread through the static
	/// LuaContext.Lookup map.
	/// </summary>
	public static class LuaTasker
	{
		/// <summary>
		/// Module name passed to L_RequireF in Initialize; the true flag there also stores the
		/// module table as a global of this name.
		/// </summary>
		public const string LIB_NAME		= "LuaThread";
		/// <summary>
		/// Entry function name InternalRun looks up when the caller passes a null or empty entry.
		/// </summary>
		public const string ENTRY_NAME		= "main";
		/// <summary>
		/// This and the next three are the global names RegisterGlobalApi binds to LuaAtExit,
		/// LuaYield, LuaWaitTime and LuaTerminate.
		/// </summary>
		public const string API_ATEXIT		= "atexit";
		public const string API_YIELD		= "yield";
		public const string API_SLEEP		= "sleep";
		public const string API_EXIT		= "exit";
		/// <summary>
		/// Key inside a thread's local methods table that holds the array of atexit functions,
		/// filled by LuaAtExit and run in reverse by DoExitCall.
		/// </summary>
		public const string ATEXIT_CALL_LIST_NAME	= "__atexit_call_list__";

		/// <summary>
		/// Context every public call works on. Run, RegisterCSharpFunction, GetThread and the
		/// main-state getters dereference it without a null check, so Initialize or MakeCurrent
		/// must have set it first.
		/// </summary>
		static LuaContext _CurrentContext;
		/// <summary>
		/// Context created by Initialize(null); MakeCurrent(null) switches back to it and
		/// Uninitialize(null) closes and forgets it.
		/// </summary>
		static LuaContext _DefaultContext = null;

		/// <summary>
		/// Linear scan that returns the first thread with a live handle whose recorded file name
		/// equals sourceName. Threads loaded from a string keep an empty file name, so only an
		/// empty sourceName can match them.
		/// </summary>
		static public LuaThread FindWithSourceName(LuaThreadBank bank, string sourceName)
		{
			if (bank != null && bank.scripts != null) {
				for (int i = 0; i < bank.scripts.Count; ++i) {
					LuaThread thread = bank.scripts [i];
					if (thread.handle != null && thread.GetSourceFileName().Equals(sourceName))
						return thread;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null, not an empty dictionary, when no thread qualifies, so callers must check
		/// for null. Threads that are exiting or that came from a string are left out.
		/// </summary>
		static public Dictionary<LuaThread, string> EnumerateSource(LuaThreadBank bank) {
			Dictionary<LuaThread, string>	dict = null;
			if (bank != null && bank.scripts != null) {
				for (int i = 0; i < bank.scripts.Count; ++i) {
					LuaThread thread = bank.scripts [i];
					if (thread.handle != null && !thread.wantExit
						&& thread.GetSourceFileName().Length > 0)
					{
						if (dict == null)
							dict = new Dictionary<LuaThread, string> ();
						dict.Add (thread, thread.GetSourceFileName ());
					}
				}
			}
			return dict;
		}

		/// <summary>
		/// One scheduler tick. Each unbanked child is stepped once with the elapsed milliseconds
		/// and dropped once destroyed, then queued post-run requests are started. The only return
		/// is OK.
		/// </summary>
		static public ResultCode Run(int timeMS)
		{
			List<LuaThread>		allThreads = _CurrentContext.children;

			// count is fixed before the loop and changes only on removal, so a child appended
			// during the pass is first stepped on the next tick.
			int			iterator = 0, count = allThreads.Count;
			while (iterator < count) {
				LuaThread	thread = allThreads [iterator];
				thread.Internal_Run (timeMS);
				// Destroy sets the ref to NOREF. When Destroy returns early because exit calls are
				// still pending, the thread stays listed and is retried next tick.
				if (thread.luaStateRef == LuaConst.LUA_NOREF) {
					// The index is not advanced after a removal. For example, with [A, B, C] and B
					// finishing, C shifts into slot 1 and is stepped next.
					allThreads.RemoveAt (iterator);
					count -= 1;
				} else
					++iterator;
			}

			// do post run
			int		done = _CurrentContext.postRunInfo.Count;
			if (done > 0)
			{
				// The loop stops at the count taken before it starts, and only those entries are
				// removed afterwards, so a request added to postRunInfo while this loop runs
				// waits for the next pass.
				for (int i = 0; i < done; ++i) {
					// info is a class instance, so the ref to info.threadId writes into the queued
					// entry. The id was pre-generated by GenId, and CreateThread uses it for the
					// new thread, so the id returned by PostRunFile matches the started thread.
					PostRunInfo	info = _CurrentContext.postRunInfo [i];
					// The factories set only one of fileName or sourceCode, and a non-empty file
					// name is checked first.
					if (!string.IsNullOrEmpty (info.fileName)) {
						if (RunFile (info.fileName, ref info.threadId, null, null, info.bank,
							info.envType,
							null, null,
							LuaTinker.ReportCompileError,
							LuaTinker.ReportRunTimeError) != ResultCode.OK)
						{
							ULDebug.Log (string.Format ("RunFile failed: {0}\n", info.fileName));
						}
					}
					else if (!string.IsNullOrEmpty (info.sourceCode)) {
						if (RunString (info.sourceCode, ref info.threadId, null, null, info.bank,
							info.envType,
							null, null,
							LuaTinker.ReportCompileError,
							LuaTinker.ReportRunTimeError) != ResultCode.OK)
						{
							ULDebug.Log (string.Format ("RunSource failed: {0}\n", info.fileName));
						}
					}
				}
				// Only the entries that existed when done was read are removed, in one RemoveRange
				// after the loop.
				_CurrentContext.postRunInfo.RemoveRange (0, done);
			}

			return ResultCode.OK;
		}

		/// <summary>
		/// Internal_Run sets this for the length of one step and clears it in its finally block, so
		/// outside a step it is null.
		/// </summary>
		static public LuaThread		GetCurrentRunningScript()
		{
			return _CurrentContext.currentThread;
		}

		/// <summary>
		/// A loader must leave the compiled chunk on top of the thread's stack and return true; on
		/// false, the caller treats the top value as the compile error.
		/// </summary>
		public delegate bool SourceLoaderFunc(LuaThread thread, string loaderArg);
		/// <summary>
		/// Same contract as SourceLoaderFunc, but it works on a bare state without a LuaThread to
		/// record file or source details on.
		/// </summary>
		public delegate bool RawSourceLoaderFunc(ILuaState L, string loaderArg);

		#region public API
		/// <summary>
		/// Stores the function as a global of the main state. Coroutines made from that state share
		/// its globals, but a script whose environment does not read through to globals cannot see
		/// it.
		/// </summary>
		static public void		RegisterCSharpFunction(string methodName, CSharpFunctionDelegate method)
		{
			_CurrentContext.mainThread.PushCSharpFunction(method);
			_CurrentContext.mainThread.SetGlobal(methodName);
		}
		#endregion // public API

		#region Private
		/// <summary>
		/// FixSourceFileName resolves the path, and its isPacked output is ignored here. The
		/// resolved name is stored on the thread, and FindWithSourceName and EnumerateSource later
		/// match against it.
		/// </summary>
		static bool		_LoadFromFile(LuaThread thread, string filePath)
		{
			bool	isPacked;
			string	fileName = LuaTinker.FixSourceFileName (filePath, out isPacked);
			if (!string.IsNullOrEmpty (fileName)) {
				if (thread.handle.L_LoadFile (fileName) == ThreadStatus.LUA_OK) {
					thread.SetSourceFileName (fileName);
					return true;
				}
			}
			LuaTinker.LogError ("Load lua failed: {0}", fileName);
			return false;
		}

		/// <summary>
		/// No error is logged here; the compile error callback in InternalRun reports the message
		/// left on the stack. StoreSourceCode keeps only the first source for a thread without a
		/// file name.
		/// </summary>
		static bool		_LoadFromString(LuaThread thread, string source)
		{
			if (thread.handle.L_LoadString (source) == ThreadStatus.LUA_OK) {
				thread.StoreSourceCode (source);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same resolution as _LoadFromFile, but nothing is recorded because there is no LuaThread.
		/// </summary>
		static bool		_RawLoadFromFile(ILuaState L, string filePath)
		{
			bool	isPacked;
			string	fileName = LuaTinker.FixSourceFileName (filePath, out isPacked);
			if (!string.IsNullOrEmpty (fileName)) {
				if (L.L_LoadFile (fileName) == ThreadStatus.LUA_OK) {
					return true;
				}
			}
			LuaTinker.LogError ("Load lua failed: {0}", fileName);
			return false;
		}

		static bool		_RawLoadFromString(ILuaState L, string source)
		{
			if (L.L_LoadString (source) == ThreadStatus.LUA_OK) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// __index handler for an environment table. It receives the table at 1 and the key at 2;
		/// RawGet(1) pops the key and pushes table[key], and a nil result is replaced by the global
		/// of that name. For example, reading print from a fresh environment yields the global
		/// print.
		/// </summary>
		static int EnvMetaGet_ReadSelfAndG(ILuaState L) {
			string field = L.ToString (2);
			L.RawGet (1); /* try self */
			if (L.IsNil (-1)) {
				L.Pop (1);
				L.GetGlobal (field);
			}
			return 1;
		}

		/// <summary>
		/// __index handler that never falls back to globals: a missing key reads as nil, so library
		/// globals are invisible to the script.
		/// </summary>
		static int EnvMetaGet_ReadSelf(ILuaState L) {
			string field = L.ToString (2);
			L.RawGet (1);
			return 1;
		}

		/// <summary>
		/// Returning zero results makes the read evaluate to nil for every key that triggers
		/// __index.
		/// </summary>
		static int EnvMetaGet_ReadDisable(ILuaState L) {
			string tableId = L.ToString (1),
				   field = L.ToString (2);
			return 0;
		}

		/// <summary>
		/// __newindex handler. The stack is [table, key, value], and RawSet(-3) stores the pair in
		/// the environment table without invoking the metamethod again. Assignments to new names
		/// therefore stay out of the globals.
		/// </summary>
		static int EnvMetaSet_Write(ILuaState L) {
			string field = L.ToString (2),
				   value = L.ToString (3);
			L.RawSet (-3);
			return 0;
		}

		/// <summary>
		/// __newindex handler that drops the assignment, so the script cannot create new
		/// environment variables.
		/// </summary>
		static int EnvMetaSet_WriteDisable(ILuaState L) {
			string tableId = L.ToString (1),
				   field = L.ToString (2),
				   value = L.ToString (3);
			return 0;
		}

		/// <summary>
		/// Precondition: the loaded chunk is on top. The stack goes [f] to [f, env] to [f, env,
		/// meta]; SetMetaTable pops meta and SetUpvalue pops env into f's first upvalue, which
		/// leaves [f]. Returns that upvalue's name, or an empty string when nothing was applied.
		/// </summary>
		static string PushEnvTable(ILuaState L, EnvType type, int envTable = 0) {
			int		stackTop = L.GetTop ();
			string	upvName = string.Empty;
			// With EnvType.None, or when the top is not a function, the chunk keeps the shared
			// global table as its environment.
			if (L.IsFunction (stackTop) && type != EnvType.None) {
				// A table at the nonzero stack index envTable is reused as the environment, so
				// several runs can share one set of script variables; zero means a fresh table.
				if (envTable != 0 && L.Type (envTable) == LuaType.LUA_TTABLE)
					L.PushValue (envTable);
				else
					L.NewTable (); /* _ENV */
				L.NewTable (); /* meta */
				/*lua_setfenv will only handle meta.__index, meta.__newindex*/
				CSharpFunctionDelegate	f_meta_index = EnvMetaGet_ReadSelfAndG,
										f_meta_newindex = EnvMetaSet_Write;
				// The flags are tested as bits and later tests win. DisableRead overrides Read
				// when both are set, and Read|DisableWrite gives ReadSelf with WriteDisable.
				if ((type & EnvType.Read) != 0)
					f_meta_index = EnvMetaGet_ReadSelf;
				if ((type & EnvType.DisableRead) != 0)
					f_meta_index = EnvMetaGet_ReadDisable;
				if ((type & EnvType.DisableWrite) != 0)
					f_meta_newindex = EnvMetaSet_WriteDisable;
				L.PushCSharpClosure (f_meta_index, 0);
				L.SetField (-2, "__index");
				L.PushCSharpClosure (f_meta_newindex, 0);
				L.SetField (-2, "__newindex");
				L.SetMetaTable (-2);
				upvName = L.SetUpvalue (-2, 1);
			}
			return upvName;
		}

		/// <summary>
		/// Runs a chunk directly on the main state with PCall: no coroutine, no LuaThread and no
		/// entry function. It refuses when no context exists or the main state is suspended. The
		/// stack is put back to its starting height on every path.
		/// </summary>
		static ResultCode _InternalRunOnMainThread(RawSourceLoaderFunc loader, string loaderArg, EnvType envType,
			int envIndex, CSharpFunctionDelegate compileErrorCallback, CSharpFunctionDelegate runtimeErrorCallback)
		{
			ResultCode	resultCode = ResultCode.Failed;
			ILuaState	currentThread = null == _CurrentContext ? null : _CurrentContext.mainThread;
			if (null == currentThread || currentThread.Status == ThreadStatus.LUA_YIELD)
				return ResultCode.Failed;

			if (compileErrorCallback == null)
				compileErrorCallback = LuaTinker.ReportCompileError;

			if (runtimeErrorCallback == null)
				runtimeErrorCallback = LuaTinker.ReportRunTimeError;

			int			stackTop = currentThread.GetTop ();
			// The error handler is pushed before loading so that it sits below the chunk;
			// popErrorCount is its absolute index, which PCall uses as the message handler.
			currentThread.PushCSharpClosure (runtimeErrorCallback, 0);

			int			popErrorCount = currentThread.GetTop ();
			string		upvName = string.Empty;
			int			refEnv = LuaConst.LUA_NOREF;
			bool		done = false;

			if (loader (currentThread, loaderArg)) {
				try {
					/* setting ENV
					 * [ function ] -> [ _ENV, function ]
					 * _ENV = {}; _ENV.__meta = {__index=_G}
					 */
					upvName = PushEnvTable (currentThread, envType, envIndex);
					// GetUpvalue pushes the environment value and L_Ref pops it into the registry,
					// so the stack returns to [handler, chunk]. The reference is released in the
					// finally block.
					if (!string.IsNullOrEmpty (upvName) && upvName == "_ENV") {
						string	_ENV_NAME = currentThread.GetUpvalue (-1, 1);
						if (_ENV_NAME == upvName) {
							/* save a ref to _ENV */
							refEnv = currentThread.L_Ref (LuaDef.LUA_REGISTRYINDEX);
						}
					}
					int	argCount = 0;

					/* dofile / load string
					 * do return end
					 */
					if (ThreadStatus.LUA_OK == currentThread.PCall (argCount, -1, popErrorCount)) {
						ThreadStatus	subCoState = currentThread.Status;
						if (subCoState == ThreadStatus.LUA_YIELD || subCoState == ThreadStatus.LUA_OK)
							resultCode = ResultCode.OK;
					}
				} catch (Exception err) {
					ULDebug.LogError (err.ToString ());
				} finally {
					//reset ENV for next call
					if (refEnv != LuaConst.LUA_NOREF) {
						currentThread.L_Unref (LuaDef.LUA_REGISTRYINDEX, refEnv);
						refEnv = LuaConst.LUA_NOREF;
					}
					// Restoring the saved height discards the handler, the chunk results or the
					// error message.
					currentThread.SetTop (stackTop);
				}
			} else {
				// The loader failed and left its error message on top, which the callback reports
				// before the stack is reset.
				if (compileErrorCallback != null)
					compileErrorCallback(currentThread);
				currentThread.SetTop (stackTop);
				resultCode = ResultCode.CompileError;
			}

			return resultCode;
		}	// _InternalRunOnMainThread()

		/// <summary>
		/// Core of RunFile and RunString. It picks or creates a coroutine, loads the chunk, applies
		/// the environment and runs the chunk body once. It then finds the entry function in a
		/// returned table, the environment or the globals, and resumes it as the coroutine's body.
		/// The coroutine is destroyed when it finishes or fails, and kept when it yielded.
		/// </summary>
		static ResultCode InternalRun(SourceLoaderFunc loader, string loaderArg, string entry,
			LuaThread script, LuaThreadBank bank,
			EnvType envType,
			/** pre run setup **/
			Func<ILuaState, object, int> preCall,
			object userData,
			CSharpFunctionDelegate compileErrorCallback,
			CSharpFunctionDelegate runtimeErrorCallback,
			ref int threadId)
		{
			LuaThread	thread = script;
			ResultCode	resultCode = ResultCode.Failed;
			ILuaState	currentThread = null == _CurrentContext ? null : _CurrentContext.mainThread;
			ILuaState	currentCoroutine;
			// A script that is currently suspended cannot be loaded into again.
			if (null == currentThread || (thread != null && thread.handle.Status == ThreadStatus.LUA_YIELD))
				return ResultCode.Failed;

			if (compileErrorCallback == null)
				compileErrorCallback = LuaTinker.ReportCompileError;

			if (runtimeErrorCallback == null)
				runtimeErrorCallback = LuaTinker.ReportRunTimeError;

			// A new thread takes threadId when it is positive and a generated id otherwise. Only
			// unbanked threads join the context children stepped by Run; banked threads are
			// stepped by their bank instead.
			if (thread == null) {
				thread = LuaThread.CreateThread (_CurrentContext, threadId);
				if (thread == null)
					return ResultCode.Failed;
				if (bank == null)	// add to default bank
					_CurrentContext.children.Add (thread);
				script = thread;
			}

			// The environment type is kept on the thread so that LuaPostRunFile and
			// LuaPostRunSource can pass it on to scripts started from this one.
			thread.SetEnvType (envType);
			int			stackTop = thread.handle.GetTop ();
			currentCoroutine = thread.handle;
			currentCoroutine.PushCSharpClosure (runtimeErrorCallback, 0);

			int			popErrorCount = currentCoroutine.GetTop ();
			string		upvName = string.Empty;
			int			refEnv = LuaConst.LUA_NOREF;
			bool		done = false;
			// The id is written back before loading, so the caller gets it even when compilation
			// fails.
			threadId = thread.threadId;
			if (loader (thread, loaderArg)) {
				try {
					/* setting ENV
					 * [ function ] -> [ _ENV, function ]
					 * _ENV = {}; _ENV.__meta = {__index=_G}
					 */
					upvName = PushEnvTable (currentCoroutine, envType);
					if (!string.IsNullOrEmpty (upvName) && upvName == "_ENV") {
						string	_ENV_NAME = currentCoroutine.GetUpvalue (-1, 1);
						if (_ENV_NAME == upvName) {
							/* save a ref to _ENV */
							refEnv = currentCoroutine.L_Ref (LuaDef.LUA_REGISTRYINDEX);
						}
					}
					int	argCount = 0;

					/* dofile / load string
					 * do return end
					 */
					if (ThreadStatus.LUA_OK == currentCoroutine.PCall (argCount, -1, popErrorCount)) {
						ThreadStatus	subCoState = currentCoroutine.Status;
						if (subCoState == ThreadStatus.LUA_YIELD || subCoState == ThreadStatus.LUA_OK)
							resultCode = ResultCode.OK;
					}

					/* post dofile
					 * return entry_function
					 */
					if (currentCoroutine.Status == ThreadStatus.LUA_OK) {
						// A chunk ending in a table, for example return { main = function() end },
						// supplies the entry as a field of that table.
						int			indexOfTable = currentCoroutine.IsTable (-1) ? (-1) : 0;
						string		entryStr = (entry != null && entry.Length > 0 ? entry : ENTRY_NAME);
						bool		getFunctionFromGlobal = false;
						if (indexOfTable != 0)
							currentCoroutine.GetField (indexOfTable, entryStr);
						else {
							// With an environment, the entry is read from the environment table
							// where the chunk's definitions were stored. Without one, it is read
							// from the globals.
							if (refEnv != LuaConst.LUA_NOREF) {
								currentCoroutine.RawGetI (LuaDef.LUA_REGISTRYINDEX, refEnv);
								if (currentCoroutine.IsTable (-1))
									currentCoroutine.GetField (-1, entryStr);
							} else {
								currentCoroutine.GetGlobal (entryStr);
								getFunctionFromGlobal = true;
							}
						}

						if (currentCoroutine.IsFunction (-1)) {
							// GetField on the environment goes through its __index, so with the
							// default read-through handler a missing entry would come from a
							// global of the same name. That global is set to nil here once an
							// entry has been found.
							if (refEnv != LuaConst.LUA_NOREF) {
								currentCoroutine.PushNil ();
								currentCoroutine.SetGlobal (entryStr);
							}
							// if found ? save it as entry point
							int			entryCount = 0;
							// Height taken before preCall pushes arguments, so a failed start
							// discards those arguments too.
							int			co_stackTop = currentCoroutine.GetTop ();
							ThreadStatus	subCoState = ThreadStatus.LUA_OK;
							try {
								if (preCall != null)
									entryCount = preCall (thread.handle, userData);
								subCoState = currentCoroutine.Resume (currentThread, entryCount);
							} catch (Exception err) {
								ULDebug.LogError (err.ToString ());
							}
							// A yield leaves the coroutine for later ticks; a direct finish sets
							// done so the thread is destroyed below.
							if (subCoState == ThreadStatus.LUA_YIELD || subCoState == ThreadStatus.LUA_OK) {
								done = (subCoState == ThreadStatus.LUA_OK);
								resultCode = ResultCode.OK;
							} else {
								// abnormal
								currentCoroutine.SetTop (co_stackTop);
								resultCode = ResultCode.Failed;
							}
						}
					}
				} catch (Exception err) {
					ULDebug.LogError (err.ToString ());
				} finally {
					//reset ENV for next call
					if (refEnv != LuaConst.LUA_NOREF) {
						// The registry reference to the environment is released; the chunk's
						// upvalue keeps the table itself reachable.
						currentCoroutine.L_Unref (LuaDef.LUA_REGISTRYINDEX, refEnv);
						refEnv = LuaConst.LUA_NOREF;
					}
				}
			} else {
				// thread may bee invalid
				if (compileErrorCallback != null)
					compileErrorCallback(thread.handle);
				// Stack reset after the compile error has been reported.
				thread.handle.SetTop (stackTop);
				resultCode = ResultCode.CompileError;
			}

			// A finished run or any non-OK result, such as a failed load, destroys the new thread.
			if (done || resultCode != ResultCode.OK) {
				// Destroy runs any atexit functions and releases the coroutine. A thread already
				// added to the context children is then dropped by the next Run.
				thread.Destroy ();
			}

			// Only a thread that is still alive is added to the bank.
			if (bank != null && thread.luaStateRef != LuaConst.LUA_NOREF)
				bank.AddThread (script);

			return resultCode;
		}	// InternalRun()
		#endregion // Private

		#region Public
		/// <summary>
		/// Runs source text as a scheduled script. On input, threadId is the preferred id for a new
		/// thread when positive; on output, it is the id of the thread used.
		/// </summary>
		static public ResultCode RunString(string source, ref int threadId,
			// optional, for setup a new LUA thread
			string entry = null,
			LuaThread script = null,
			LuaThreadBank bank = null,
			EnvType	envType = EnvType.Default,
			/** pre run setup **/
			Func<ILuaState, object, int> preCall = null,
			object userData = null,
			CSharpFunctionDelegate compileErrorCallback = null,
			CSharpFunctionDelegate runtimeErrorCallback = null)
		{
			return InternalRun (_LoadFromString, source, entry, script, bank, envType, preCall, userData, compileErrorCallback, runtimeErrorCallback, ref threadId);
		}

		/// <summary>
		/// File counterpart of RunString; the path is resolved by LuaTinker.FixSourceFileName.
		/// </summary>
		static public ResultCode RunFile(string filePath, ref int threadId,
			// optional, for setup a new LUA thread
			string entry = null,
			LuaThread script = null,
			LuaThreadBank bank = null,
			EnvType envType = EnvType.Default,
			// optional, called after environment table ready, before resume()
			Func<ILuaState, object, int> preCall = null,
			object userData = null,
			CSharpFunctionDelegate compileErrorCallback = null,
			CSharpFunctionDelegate runtimeErrorCallback = null)
		{
			return InternalRun (_LoadFromFile, filePath, entry, script, bank, envType, preCall, userData, compileErrorCallback, runtimeErrorCallback, ref threadId);
		}

		/// <summary>
		/// Runs a file once on the main state, without a coroutine or entry function. envIndex
		/// names a main-state stack slot whose table is reused as the environment, and zero means a
		/// fresh table.
		/// </summary>
		static public ResultCode RunFileOnMainThread(string filePath, 
			// optional, for setup a new LUA thread
			EnvType envType = EnvType.Default,
			int envIndex = 0,
			CSharpFunctionDelegate compileErrorCallback = null,
			CSharpFunctionDelegate runtimeErrorCallback = null)
		{
			return _InternalRunOnMainThread (_RawLoadFromFile, filePath, envType, envIndex, compileErrorCallback, runtimeErrorCallback);
		}

		/// <summary>
		/// Same as RunFileOnMainThread but with a replaceable loader. The loader must push a
		/// function and return true, or push an error and return false.
		/// </summary>
		static public ResultCode RunFileOnMainThreadEx(string filePath, RawSourceLoaderFunc loader = null,
			// optional, for setup a new LUA thread
			EnvType envType = EnvType.Default,
			int envIndex = 0,
			CSharpFunctionDelegate compileErrorCallback = null,
			CSharpFunctionDelegate runtimeErrorCallback = null)
		{
			return _InternalRunOnMainThread (loader ?? _RawLoadFromFile, filePath, envType, envIndex, compileErrorCallback, runtimeErrorCallback);
		}

		/// <summary>
		/// String counterpart of RunFileOnMainThread.
		/// </summary>
		static public ResultCode RunStringOnMainThread(string source, 
			// optional, for setup a new LUA thread
			EnvType envType = EnvType.Default,
			int envIndex = 0,
			CSharpFunctionDelegate compileErrorCallback = null,
			CSharpFunctionDelegate runtimeErrorCallback = null)
		{
			return _InternalRunOnMainThread (_RawLoadFromString, source, envType, envIndex, compileErrorCallback, runtimeErrorCallback);
		}

		#endregion // Public Methods

		#region LuaThread
		static public bool		hasInitialized { get { return _CurrentContext != null && null != _CurrentContext.mainThread; } }

		/// <summary>
		/// Initializes the tinker context against the main state on first use if it is not
		/// initialized yet.
		/// </summary>
		static public LuaTinker.Context		GetTinkerContext()
		{
			if (!_CurrentContext.tinker.isInitialized)
				_CurrentContext.tinker.Initialize (_CurrentContext.mainThread);
			return _CurrentContext.tinker;
		}

		static public LuaContext		GetContext() { return _CurrentContext; }

		static public ILuaState	GetLuaMainThread()
		{
			return _CurrentContext.mainThread;
		}

		/// <summary>
		/// With a bank, only that bank is searched; otherwise only the unbanked children are, so a
		/// banked thread is found only through its bank.
		/// </summary>
		static public LuaThread		GetThread(int threadId, LuaThreadBank bank = null)
		{
			if (bank != null)
				return bank.Find (threadId);
			for (int i = 0; i < _CurrentContext.children.Count; ++i) {
				LuaThread	thread = _CurrentContext.children [i];
				if (thread.threadId == threadId)
					return thread;
			}
			return null;
		}

		/// <summary>
		/// Returns false when ctx is already current. A null ctx selects the default context, which
		/// is itself null if Initialize(null) has not run.
		/// </summary>
		static public bool		MakeCurrent(LuaContext ctx = null)
		{
			if (ctx == _CurrentContext)
				return false;
			_CurrentContext = ctx;
			if (_CurrentContext == null) {	// switched to default
				_CurrentContext = _DefaultContext;
			}
			return true;
		}

		/// <summary>
		/// Closes ctx, or the default context when ctx is null, in which case the default is also
		/// forgotten so Initialize(null) can create a new one. The current context is always null
		/// afterwards.
		/// </summary>
		static public void		Uninitialize(LuaContext ctx = null)
		{
			_CurrentContext = ctx;
			if (_CurrentContext == null) {
				_CurrentContext = _DefaultContext;
				_DefaultContext = null;
			}
			if (_CurrentContext != null) {
				_CurrentContext.Close ();
				_CurrentContext = null;
			}
		}

		/// <summary>
		/// With a null argument, creates the default context and makes it current, returning false
		/// when it already exists. Returns false without changes when the current context already
		/// has a main state.
		/// </summary>
		static public bool		Initialize(LuaContext ctx = null)
		{
			if (null == ctx) {
				if (_DefaultContext != null)
					return false;
				_DefaultContext = new LuaContext ();
				_CurrentContext = _DefaultContext;
			}
			if (_CurrentContext.mainThread != null)
				return false;
			// Order of setup: tinker bound to the new state, standard libraries opened, the loader
			// added, the LuaThread module required and stored globally, the global API registered,
			// and the init hook run. SetTop(0) then removes the module table left on the stack so
			// the main state starts empty.
			ILuaState		L = LuaAPI.NewState ();

			_CurrentContext.name = "<default>";
			_CurrentContext.mainThread = L;
			_CurrentContext.tinker = new LuaTinker.Context ();
			_CurrentContext.tinker.Initialize (L);
			L.L_OpenLibs();
			LuaTinker.AddLoader (L, LuaTinker.loader_Luac);
			L.L_RequireF (LuaTasker.LIB_NAME, LuaThread.OpenLib, true);
			LuaThread.RegisterGlobalApi (L);
			LuaInitHook.DoInitialize (L);
			L.SetTop (0);
			return true;
		}
			
		#endregion // LuaThread

		/// <summary>
		/// CompileError comes only from a failed loader; every other failure is reported as Failed.
		/// </summary>
		public enum	ResultCode
		{
			OK = 0,
			CompileError,
			Failed
		}

		/// <summary>
		/// Wraps one coroutine. CreateThread anchors it in the registry and in the static Lookup
		/// map, Internal_Run resumes it each tick unless a wait is pending, and Destroy runs its
		/// atexit list and releases it. The Lua API functions below find their LuaThread through
		/// Lookup on the calling state.
		/// </summary>
		public class	LuaThread
		{
			/// <summary>
			/// Shared by every context; GenId pre-increments, so the first generated id is 1.
			/// </summary>
			private	static	int	idGen = 0;
			private		int					id;
			/// <summary>
			/// Registry reference that keeps the coroutine from being collected; NOREF marks a
			/// destroyed thread for the schedulers.
			/// </summary>
			private		int					stateRef = LuaConst.LUA_NOREF;
			/// <summary>
			/// Registry reference to a per-thread table holding named callbacks and the atexit
			/// list, created on demand by FetchLocalMethodTable.
			/// </summary>
			private		int					localMethodsRef = LuaConst.LUA_NOREF;
			private		LuaThreadBank		bank;
			private		LuaContext 			ctx;
			private		ILuaState			self;
			private		EnvType				envType = EnvType.Default;
			private		object				bindedUserData;
			/// <summary>
			/// Wait counters added to by WaitFrame and WaitTime. Frames are counted down before
			/// milliseconds.
			/// </summary>
			private		int					waitFrame, waitTime;
			/// <summary>
			/// Milliseconds summed over every Internal_Run call, waiting steps included.
			/// </summary>
			private		int					runTime;
			private		int 				exitCode;
			private		bool				exit;
			/// <summary>
			/// Ensures the atexit list runs at most once.
			/// </summary>
			private		bool				exitCallDone;
			private		Dictionary<string, object>	tls;	// thread local storage
			private		string				sourceFile = string.Empty;
			private		string				sourceCode = string.Empty;
			private		string 				commandLine = string.Empty;
			/// <summary>
			/// One-shot action that _CoContinueFunc runs when the coroutine is resumed after a
			/// yield.
			/// </summary>
			private		Action				continueAction;

			private		LuaThread(int _id)
			{
				// Ids of zero or less are replaced by a newly generated one.
				if (_id <= 0)
					_id = GenId ();
				id = _id;
			}

			public		int						threadId { get { return id; } }

			static public	int		GenId() { return ++idGen; }
			public int GetExitCode ()
			{
				return exitCode;
			}

			/// <summary>
			/// Clearing both counters makes the next Internal_Run resume the coroutine at once.
			/// </summary>
			public void	Reset()
			{
				waitFrame = waitTime = 0;
			}

			public		bool		TlsSetValue(string name, object value)
			{
				if (tls == null)
					tls = new Dictionary<string, object> ();
				tls [name] = value;
				return true;
			}
			public		object		TlsGetValue(string name)
			{
				if (tls == null) return null;
				object	value = null;
				tls.TryGetValue (name, out value);
				return value;
			}
			public		string		GetSourceFileName() { return sourceFile; }
			public void SetEnvType(EnvType envType) { this.envType = envType; }
			public EnvType GetEnvType() { return envType; }
			public void			SetSourceFileName(string fileName) { sourceFile = fileName; }
			/// <summary>
			/// Only the first source is kept, and only for a thread without a file name, so reusing
			/// a thread keeps its original source.
			/// </summary>
			public void			StoreSourceCode(string source) { if (string.IsNullOrEmpty (sourceFile) && string.IsNullOrEmpty (sourceCode)) sourceCode = source; }
			public void			SetContinueAction(Action action) { continueAction = action; }
			public string		GetSourceCode () { return sourceCode; }
			public string		GetCommandLine() { return commandLine; }

			public bool wantExit { get { return exit; } }
			public object userData { get { return bindedUserData; } set { bindedUserData = value; } }
			public		int		luaStateRef { get { return stateRef; } set { stateRef = value; } }
			public int GetRunTime ()
			{
				return runTime;
			}

			public		ILuaState		handle { get { return self; } }
			public		LuaThreadBank	ownerBank { get { return bank; } }
			public		LuaContext		GetContext() { return ctx; }

			#region private method
			/// <summary>
			/// NewThread pushes the coroutine on the main stack and L_Ref pops it into the
			/// registry, so the main stack is unchanged. Registering it lets the Lua API functions
			/// map the state back to this object.
			/// </summary>
			public static LuaThread	CreateThread(LuaContext ctx, int threadId)
			{
				ILuaState		L = ctx.mainThread.NewThread ();
				if (null == L)
					return null;
				LuaThread	thread = new LuaThread (threadId);
				LuaContext.RegisterThread (L, thread);
				thread.self = L;
				thread.ctx = ctx;
				thread.stateRef = ctx.mainThread.L_Ref (LuaDef.LUA_REGISTRYINDEX);
				return thread;
			}

			/// <summary>
			/// Without a context or main state, it returns without releasing anything. When Destroy
			/// has to wait for exit calls, one more step with 0 ms drives them. Every path returns
			/// OK.
			/// </summary>
			public		LuaTasker.ResultCode	Close()
			{
				if (self != null) {
					LuaContext		ctx = this.ctx;
					ILuaState		mainThread = ctx != null ? ctx.mainThread : null;
					if (null == ctx || null == mainThread) {
						// clear, nothing we can do
						return ResultCode.OK;
					}

					Destroy ();

					if (self != null)
						Internal_Run (0);
				}
				return LuaTasker.ResultCode.OK;
			}
			#endregion // private method

			#region public method

			/// <summary>
			/// Refuses once an exit has been requested; otherwise it steps like the scheduler does.
			/// </summary>
			public		LuaTasker.ResultCode	Run(int timeMS) {
				if (exit) {
					return ResultCode.Failed;
				}
				Internal_Run (timeMS);
				return ResultCode.OK;
			}

			/// <summary>
			/// Resumes only a suspended coroutine, optionally clearing its waits first. A finished
			/// coroutine is destroyed; an error status returns Failed, as does any state other than
			/// suspended.
			/// </summary>
			public LuaTasker.ResultCode	Resume(bool resetWaitCounter = true) {
				if (self == null) {
					return ResultCode.Failed;
				}
				// suspend status
				if (self.Status == ThreadStatus.LUA_YIELD)
				{
					// W8 time/frame reset!
					if (resetWaitCounter)
					{
						waitFrame = 0;
						waitTime = 0;
					}

					self.Resume (self, 0);
					if (self.Status == ThreadStatus.LUA_OK)
						Destroy ();
					else if (self.Status != ThreadStatus.LUA_YIELD)
						return ResultCode.Failed;
					return ResultCode.OK;
				}

				return ResultCode.Failed;
			}

			/// <summary>
			/// LUA_OK holds both before the first resume and after finishing, so this does not tell
			/// the two apart.
			/// </summary>
			public bool IsValid ()
			{
				return self != null && self.Status == ThreadStatus.LUA_OK;
			}

			/// <summary>
			/// Reports true for a never-resumed coroutine too, because its status is LUA_OK.
			/// </summary>
			public bool IsDead()
			{
				return self == null || exit || (self != null && self.Status == ThreadStatus.LUA_OK);
			}

			public bool IsYield()
			{
				return self != null && self.Status == ThreadStatus.LUA_YIELD;
			}

			#endregion // public method

			#region internal method
			/// <summary>
			/// Does nothing once the ref is cleared. When a local methods table exists, the exit
			/// calls must finish first: while the coroutine is still suspended, DoExitCall resumes
			/// it and returns false, and a later call retries. Clearing id to 0 means Find and
			/// GetThread no longer match the old id.
			/// </summary>
			internal void	Destroy()
			{
				if (self == null || luaStateRef == LuaConst.LUA_NOREF)
					return;
				exit = true;

				if (self != null && localMethodsRef != LuaConst.LUA_NOREF) {
					if (!DoExitCall ())
						return;
					self.L_Unref (LuaDef.LUA_REGISTRYINDEX, localMethodsRef);
					localMethodsRef = LuaConst.LUA_NOREF;
				}

				self.L_Unref (LuaDef.LUA_REGISTRYINDEX, luaStateRef);
				luaStateRef = LuaConst.LUA_NOREF;
				LuaContext.UnregisterThread (ref self);
				self = null;
				tls = null;
				waitTime = 0;
				waitFrame = 0;
				id = 0;
			}

			internal		void		AttachToBank(LuaThreadBank bank)
			{
				this.bank = bank;
			}

			/// <summary>
			/// True only while the coroutine is mid-call: its status is OK, its stack is non-empty
			/// and a level-0 frame exists. A fresh or finished coroutine fails the frame check.
			/// </summary>
			static
			public			bool		IsThreadRunable(ILuaState L)
			{
				if (L.Status == ThreadStatus.LUA_OK && L.GetTop () > 0) {
					LuaDebug	luaDebug = new LuaDebug ();
					if (L.GetStack (0, luaDebug))
						return true;
				}
				return false;
			}

			/// <summary>
			/// While the coroutine is suspended, the call resumes it once and returns false.
			/// Otherwise it runs the atexit list once with an error handler and swallows
			/// exceptions. If it is called from inside the running coroutine, it then yields with
			/// CoContinueFunc so that the resumption destroys the thread.
			/// </summary>
			internal		bool		DoExitCall() {
				if (!exitCallDone) {
					// recall until yielded..
					if (localMethodsRef != LuaConst.LUA_NOREF && self != null && self.Status == ThreadStatus.LUA_YIELD) {
						self.Resume (self, 0);
						return false;
					}

					exitCallDone = true;

					/* Do atexit function */
					if (localMethodsRef != LuaConst.LUA_NOREF)
					{
						int			stackTop = self.GetTop();
						ILuaState	currentCoroutine = self;
						try {
							currentCoroutine.RawGetI (LuaDef.LUA_REGISTRYINDEX, localMethodsRef);
							if (currentCoroutine.IsTable (-1)) {
								currentCoroutine.GetField (-1, ATEXIT_CALL_LIST_NAME);
								if (currentCoroutine.IsTable (-1)) {
									// With the handler pushed next, the stack is [locals, list,
									// handler], which is why the list is addressed as -2 below.
									int		exit_count = currentCoroutine.RawLen (-1);
									/*stack:
									 * -2 local methods tbl
									 * -1 atexit call list tbl
									 * popErrorCount
									 */
									int		popErrorCount;
									currentCoroutine.PushCSharpClosure (LuaTinker.ReportRunTimeError, 0);
									popErrorCount = currentCoroutine.GetTop ();
									// Reverse order: after atexit(a) and then atexit(b), the list
									// is {a, b} and b runs before a.
									for (int i = exit_count; i >= 1; i--) {
										currentCoroutine.RawGetI (-2, i);
										if (currentCoroutine.IsFunction (-1)) {
											// PCall pops the function, and an error in one
											// function is reported by the handler without stopping
											// the others.
											currentCoroutine.PCall (0, 0, popErrorCount);
										} else {
											// Entries that are not functions are popped and
											// skipped.
											currentCoroutine.Pop (1);
										}
									}
								}
							}
						} catch(Exception) {
						} finally {
							// Restores the stack whether or not any function failed.
							currentCoroutine.SetTop (stackTop);
						}
					}

					// runAtExit will be blocked until resumed
					if (self != null && IsThreadRunable (self))
						self.YieldK (0, 0, CoContinueFunc);
				}
				return true;
			}

			/// <summary>
			/// Steps the coroutine once. If no wait is pending or an exit is requested, a suspended
			/// coroutine is resumed and destroyed unless it yields again; an exiting or
			/// non-suspended one is destroyed without being resumed. Otherwise one counter is
			/// reduced. For example, a 100 ms wait at 16 ms per tick is reduced to -12 over seven
			/// calls, and the eighth call resumes.
			/// </summary>
			internal		void	Internal_Run(int timeMS)
			{
				if (stateRef != LuaConst.LUA_NOREF) {
					try {
						// Set so that GetCurrentRunningScript sees this thread during the step;
						// the finally block clears it even when a call throws.
						ctx.currentThread = this;

						if (exit || (waitTime <= 0 && waitFrame <= 0)) {
							ThreadStatus	co_status = self.Status;
							// not yielded..should not continue! violation!
							if (co_status != ThreadStatus.LUA_YIELD)
								exit = true;
							if (exit || self.Resume (self, 0) != ThreadStatus.LUA_YIELD)
								Destroy ();
						} else {
							// frame counter
							if (waitFrame > 0)
								--waitFrame;
							// time counter
							else if (waitTime > 0)
								waitTime -= timeMS;
						}

						// Added on every call, including waiting steps and the one that destroys
						// the thread.
						runTime += timeMS;
					}
					finally {
						ctx.currentThread = null;
					}
				}
			}

			#endregion // internal method

			#region local custom method container

			/// <summary>
			/// Created once; NewTable pushes the table and L_Ref pops it into the registry.
			/// </summary>
			internal void FetchLocalMethodTable()
			{
				if (self != null && localMethodsRef == LuaConst.LUA_NOREF) {
					self.NewTable ();
					localMethodsRef = self.L_Ref (LuaDef.LUA_REGISTRYINDEX);
				}
			}

			/// <summary>
			/// Continuation that does nothing on resumption.
			/// </summary>
			public static	CSharpFunctionDelegate	CoContinueFunc_Empty = new CSharpFunctionDelegate (CoContinueFunc_Empty_);
			internal static	int	CoContinueFunc_Empty_(ILuaState L)
			{
				return 0;
			}

			/// <summary>
			/// Continuation used after every yield here. On resumption it destroys the thread if an
			/// exit was requested, or otherwise runs the pending continueAction. The action is
			/// cleared before it runs, so it may set a new one.
			/// </summary>
			public static	CSharpFunctionDelegate	CoContinueFunc = new CSharpFunctionDelegate (_CoContinueFunc);
			internal static	int	_CoContinueFunc(ILuaState L)
			{
				int		st = 0;
				L.GetContext (ref st);
				LuaThread	self = LuaContext.Lookup (L);
				if (self.exit) {
					self.Destroy ();
				} else if (self.continueAction != null) {
					Action		action = self.continueAction;
					self.continueAction = null;
					action ();
				}
				return 0;
			}

			/***
			 * api
			 */
			internal static		int		LuaWaitFrame(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null && self.self == L && L.Type(1) == LuaType.LUA_TNUMBER) {
					int		num = (int)L.ToNumber (1);
					self.waitFrame += num;
					return L.YieldK (0, 0, CoContinueFunc);
				}
				return 0;
			}

			/// <summary>
			/// Unconditional yield; the thread is resumed on the next tick that finds no wait
			/// pending.
			/// </summary>
			internal static			int		LuaYield(ILuaState L)
			{
				return L.YieldK (0, 0, CoContinueFunc);
			}

			/// <summary>
			/// Lua API behind the global sleep: adds milliseconds to the wait, so repeated calls
			/// add up, and yields under the same conditions as LuaWaitFrame.
			/// </summary>
			internal static		int		LuaWaitTime(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null && self.self == L && L.Type(1) == LuaType.LUA_TNUMBER) {
					int		num = (int)L.ToNumber (1);
					self.waitTime += num;
					return L.YieldK (0, 0, CoContinueFunc);
				}
				return 0;
			}

			/// <summary>
			/// Pushes the thread's accumulated milliseconds; returns nothing for a state that is
			/// not a registered thread.
			/// </summary>
			internal static	int LuaGetRunTime (ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					L.PushInteger (self.runTime);
					return 1;
				}
				return 0;
			}

			/// <summary>
			/// Unity's last frame duration, truncated to whole milliseconds.
			/// </summary>
			internal static int LuaGetElapsedTime (ILuaState L)
			{
				L.PushInteger ((int)(Time.deltaTime * 1000.0f));
				return 1;
			}

			/// <summary>
			/// Unity's real time since startup, truncated to whole milliseconds.
			/// </summary>
			internal static int LuaGetTime (ILuaState L)
			{
				L.PushInteger ((int)(Time.realtimeSinceStartup * 1000.0f));
				return 1;
			}

			/// <summary>
			/// Returns nothing unless the name is a string; an absent key still returns one value.
			/// </summary>
			internal static		int		LuaTlsGetValue(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null && L.IsString(1)) {
					string		name = L.ToString (1);
					object		value = self.TlsGetValue (name);
					// A missing key still returns one value, which is nil.
					if (value != null) {
						LuaTinker.PushObject (L, value);
					} else {
						L.PushNil ();
					}
					return 1;
				}	
				return 0;
			}

			/// <summary>
			/// When the read value is null, nothing is stored and any earlier value under that name
			/// stays.
			/// </summary>
			internal static		int		LuaTlsSetValue(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null && L.IsString(1)) {
					string		name = L.ToString (1);
					object		value = LuaTinker.ReadObjectAsLuaType (L, 2);
					if (value != null) {
						self.TlsSetValue (name, value);
					}
				}	
				return 0;
			}

			/// <summary>
			/// Stores argument 2 under argument 1 in the thread's local table with a raw set,
			/// replacing any earlier entry; Pop(1) removes the table.
			/// </summary>
			internal static		int		LuaRegisterCallback(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					self.FetchLocalMethodTable ();
					L.RawGetI (LuaDef.LUA_REGISTRYINDEX, self.localMethodsRef);
					if (L.IsTable (-1)) {
						L.PushValue (1);
						L.PushValue (2);
						L.RawSet (-3);
						L.Pop (1);
					}
				}
				return 0;
			}

			/// <summary>
			/// L_GetSubTable creates the list on first use. The value is stored at length plus one,
			/// so registrations keep their order; it is not checked to be a function here.
			/// </summary>
			internal static		int		LuaAtExit(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					self.FetchLocalMethodTable ();
					/* get local __localCallTbl__ */
					L.RawGetI (LuaDef.LUA_REGISTRYINDEX, self.localMethodsRef);
					if (L.IsTable (-1)) {
						L.L_GetSubTable (-1, ATEXIT_CALL_LIST_NAME);
						// RawLen gives the next free slot; for example, with two entries, the new
						// one goes to index 3.
						int		count = L.RawLen (-1);
						L.PushValue (1);
						L.RawSetI (-2, count + 1);
						L.Pop (2);
					}
				}
				return 0;
			}

			/// <summary>
			/// Lua API: InvokeCallback(name, ...) calls the named function from the local table
			/// with the remaining arguments. InvokeCallback("onHit", 5) copies one parameter from
			/// stack index 2. It returns false when there is no table, the name is not a string, no
			/// function is found or the call fails.
			/// </summary>
			internal static		int		LuaInvokeCallback(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null && self.localMethodsRef != LuaConst.LUA_NOREF && L.IsString(1)) {
					int		paramCount = L.GetTop () - 1;
					string	funcName = L.ToString (1);
					/** pre run setup **/
					self.self.PushCSharpClosure (LuaTinker.ReportRunTimeError, 0);
					int			popErrorCount = self.self.GetTop ();

					L.RawGetI (LuaDef.LUA_REGISTRYINDEX, self.localMethodsRef);
					if (L.IsTable (-1)) {
						L.GetField (-1, funcName);
						if (L.IsFunction (-1)) {
							int		paramOffset = 2;
							// copy params on top
							for (int end = paramOffset + paramCount, i = paramOffset; i < end; ++i)
								L.PushValue (i);
							// The call needs the thread's state to be LUA_OK; a suspended
							// coroutine is not called into.
							if (self.self.Status == ThreadStatus.LUA_OK && self.self.PCallK (paramCount, 0, popErrorCount, 0, CoContinueFunc) == ThreadStatus.LUA_OK) {
								ThreadStatus	threadStatus = self.self.Status;
								if (threadStatus == ThreadStatus.LUA_YIELD || threadStatus == ThreadStatus.LUA_OK) {
									L.PushBoolean (true);
									return 1;
								}
							}
						}
					}
				}
				L.PushBoolean (false);
				return 1;
			}

			/// <summary>
			/// Lua API behind exit: flags the exit, keeps a numeric argument as the exit code, runs
			/// the atexit list and yields. The thread is destroyed when it is resumed, or by the
			/// next Internal_Run, which destroys exiting threads.
			/// </summary>
			internal static		int		LuaTerminate(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					self.exit = true;
					if (L.Type (1) == LuaType.LUA_TNUMBER)
						self.exitCode = L.ToInteger (1);
					self.DoExitCall ();
					return L.YieldK (0, 0, CoContinueFunc);
				}
				return 0;
			}

			/// <summary>
			/// Queues a file to start in the same bank with the same environment type. Context
			/// children queue from Run's step loop and start later in the same Run call; banked
			/// threads start at the next LuaTasker.Run.
			/// </summary>
			internal static		int		LuaPostRunFile(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					if (L.IsString (1)) {
						string		fileName = L.ToString (1);
						if (fileName != null) {
							PostRunInfo	info = PostRunInfo.CreateRunFileInfo (fileName, self.bank, self.envType);
							self.ctx.postRunInfo.Add (info);
						}
					}
				}
				return 0;
			}
			/// <summary>
			/// Source-text counterpart of LuaPostRunFile with the same queuing rules.
			/// </summary>
			internal static		int		LuaPostRunSource(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					if (L.IsString (1)) {
						string		source = L.ToString (1);
						if (source != null) {
							PostRunInfo	info = PostRunInfo.CreateRunSourceInfo (source, self.bank, self.envType);
							self.ctx.postRunInfo.Add (info);
						}
					}
				}
				return 0;
			}
			/// <summary>
			/// Pushes the recorded file name, which is an empty string for scripts loaded from a
			/// string.
			/// </summary>
			internal static		int		LuaGetSourceFile(ILuaState L)
			{
				LuaThread	self = LuaContext.Lookup (L);
				if (self != null) {
					L.PushString (self.GetSourceFileName ());
					return 1;
				}
				return 0;
			}
			#endregion // local custom method container

			#region register script file lib
			/// <summary>
			/// Binds the four global functions on the main state, where they are visible to every
			/// environment that reads through to globals.
			/// </summary>
			internal static		void		RegisterGlobalApi(ILuaState L)
			{
				L.PushCSharpFunction (LuaYield);
				L.SetGlobal (API_YIELD);

				L.PushCSharpFunction (LuaWaitTime);
				L.SetGlobal (API_SLEEP);

				L.PushCSharpFunction (LuaAtExit);
				L.SetGlobal (API_ATEXIT);

				L.PushCSharpFunction (LuaTerminate);
				L.SetGlobal (API_EXIT);
			}
			
			/// <summary>
			/// L_NewLib pushes one table of these functions, and that table is returned as the
			/// module value for L_RequireF.
			/// </summary>
			internal static	int		OpenLib(ILuaState L)
			{
				NameFuncPair[] pairs =
				{
					new NameFuncPair("GetElapsedTime", LuaGetElapsedTime),
					new NameFuncPair("TlsGetValue", LuaTlsGetValue),
					new NameFuncPair("TlsSetValue", LuaTlsSetValue),
					new NameFuncPair("GetRunTime", LuaGetRunTime),
					new NameFuncPair("GetSourceFile", LuaGetSourceFile),
					new NameFuncPair("GetTime", LuaGetTime),
					new NameFuncPair("InvokeCallback", LuaInvokeCallback),
					new NameFuncPair("RegisterCallback", LuaRegisterCallback),
					new NameFuncPair("PostRunFile", LuaPostRunFile),
					new NameFuncPair("PostRunSource", LuaPostRunSource),
					new NameFuncPair("Terminate", LuaTerminate),
					new NameFuncPair("WaitFrame", LuaWaitFrame),
					new NameFuncPair("WaitTime", LuaWaitTime),
					new NameFuncPair("AtExit", LuaAtExit)
				};
				L.L_NewLib (pairs);
				return 1;
			}
			#endregion // API
		}	// LuaThread

		#region LuaThreadBank
		/// <summary>
		/// Independent group of scripts stepped by RunScript rather than LuaTasker.Run;
		/// LuaContext.Close does not close them.
		/// </summary>
		public class	LuaThreadBank
		{
			/// <summary>
			/// Created on the first AddThread; null before that and after Close.
			/// </summary>
			internal	List<LuaThread>	scripts = null;
			public		object		userData = null;

			#region LuaThreadBank methods

			public LuaThreadBank()
			{
			}

			/// <summary>
			/// Closes each thread in turn and drops the list; every path returns OK.
			/// </summary>
			public ResultCode	Close()
			{
				if (scripts != null) {
					LuaThread thread; 
					for (int i = 0, count = scripts.Count; i < count; ++i) {
						thread = scripts [i];
						if (thread.Close () != ResultCode.OK) {
							ULDebug.Log ("CloseAll : Close failed!\n");
						}
					}
					scripts.Clear ();
					scripts = null;
				}
				return LuaTasker.ResultCode.OK;
			}

			/// <summary>
			/// No duplicate check: adding a thread twice steps it twice per RunScript call. The
			/// thread's ownerBank becomes this bank.
			/// </summary>
			public void			AddThread(LuaThread thread)
			{
				if (scripts == null)
					scripts = new List<LuaThread> ();

				scripts.Add (thread);
				thread.AttachToBank (this);
			}

			/// <summary>
			/// Steps every thread once, then drops those whose handle Destroy has cleared. Threads
			/// still waiting on exit calls keep their handle and stay. Every path returns OK.
			/// </summary>
			public ResultCode	RunScript(int timeMS)
			{
				ResultCode	code = ResultCode.OK;

				if (null != scripts) {
					LuaThread	thread;
					// Count is read on each pass, so a thread added during the loop is stepped in
					// the same call.
					for (int i = 0; i < scripts.Count; ++i) {
						thread = scripts [i];
						thread.Internal_Run (timeMS);
					}
					scripts.RemoveAll (t => t.handle == null);
				}

				return code;
			}

			public		int					Count {
				get { return scripts != null ? scripts.Count : 0; }
			}
			/// <summary>
			/// Returns null for an out-of-range index or an empty bank.
			/// </summary>
			public		LuaThread			Get(int index) {
				if (scripts != null && index >= 0 && index < scripts.Count)
					return scripts [index];
				return null;
			}

			/// <summary>
			/// A destroyed thread still in the list has id 0 until RunScript removes it.
			/// </summary>
			public		LuaThread			Find(int id) {
				if (scripts == null)
					return null;
				for (int i = 0; i < scripts.Count; ++i)
					if (scripts [i].threadId == id)
						return scripts [i];
				return null;
			}
			#endregion // LuaThreadBank methods
		}	// LuaThreadBank class
		#endregion	// LuaThreadBank

		#region PostRunInfo
		/// <summary>
		/// Deferred start request kept in a context's queue until LuaTasker.Run processes it.
		/// </summary>
		internal class	PostRunInfo
		{
			internal	LuaThreadBank	bank;
			internal	int				threadId;
			internal	string			fileName = string.Empty;
			internal	string			sourceCode = string.Empty;
			internal	EnvType			envType = EnvType.Default;

			public PostRunInfo()
			{
			}

			public static PostRunInfo	CreateRunFileInfo(string fileName, LuaThreadBank bank, EnvType envType)
			{
				PostRunInfo	info = new PostRunInfo ();
				info.fileName = fileName;
				info.bank = bank;
				info.envType = envType;
				// The id is generated now, so the requester knows the future thread's id before
				// the thread exists.
				info.threadId = LuaThread.GenId ();
				return info;
			}

			public static PostRunInfo	CreateRunSourceInfo(string source, LuaThreadBank bank, EnvType envType)
			{
				PostRunInfo	info = new PostRunInfo ();
				info.sourceCode = source;
				info.bank = bank;
				info.envType = envType;
				info.threadId = LuaThread.GenId ();
				return info;
			}
		}	// PostRunInfo class
		#endregion	// PostRunInfo

		#region LuaContext
		/// <summary>
		/// One main Lua state with its unbanked scheduled threads, its pending start requests and
		/// its tinker context.
		/// </summary>
		public class	LuaContext
		{
			internal	ILuaState			mainThread;
			internal	LuaThread			currentThread;
			internal	LuaTinker.Context	tinker;
			internal	string				name = string.Empty;
			internal	List<LuaThread>		children = new List<LuaThread> ();
			internal	List<PostRunInfo>	postRunInfo = new List<PostRunInfo> ();

			/// <summary>
			/// Static, so it is shared by all contexts; it maps each coroutine state to its
			/// LuaThread for Lookup.
			/// </summary>
			private static	Dictionary<ILuaState, LuaThread>	allocated = new Dictionary<ILuaState, LuaThread> ();

			public LuaContext()
			{
			}

			/// <summary>
			/// An existing entry for the same state is logged and then replaced.
			/// </summary>
			internal static	void		RegisterThread(ILuaState L, LuaThread thread)
			{
				LuaThread	exists = null;
				if (allocated.TryGetValue (L, out exists) && exists != null)
					ULDebug.LogError ("RegisterThread:There is ready a LuaThread");
				allocated [L] = thread;
			}

			/// <summary>
			/// Returns whether an entry was removed; when none exists, the caller's reference is
			/// set to null.
			/// </summary>
			internal static	bool		UnregisterThread(ref ILuaState L)
			{
				LuaThread	exists = null;
				if (allocated.TryGetValue (L, out exists))
					return allocated.Remove (L);
				L = null;
				return false;
			}

			/// <summary>
			/// Returns null for the main state or any state not made by CreateThread.
			/// </summary>
			public static	LuaThread	Lookup(ILuaState L)
			{
				LuaThread	thread = null;
				if (allocated.TryGetValue (L, out thread))
					return thread;
				return null;
			}

			public		ILuaState		GetMainThread()
			{
				return mainThread;
			}

			public		void			PostRunSource(string source, LuaThreadBank bank, EnvType envType)
			{
				postRunInfo.Add (PostRunInfo.CreateRunSourceInfo (source, bank, envType));
			}

			/// <summary>
			/// Returns the pre-generated id, which becomes the new thread's id because CreateThread
			/// keeps positive ids.
			/// </summary>
			public		int				PostRunFile(string filePath, LuaThreadBank bank, EnvType envType)
			{
				PostRunInfo	info = PostRunInfo.CreateRunFileInfo (filePath, bank, envType);
				postRunInfo.Add (info);
				return info.threadId;
			}

			/// <summary>
			/// Closes only the unbanked children, drops queued requests, and closes the tinker
			/// context against the main state before the references are cleared.
			/// </summary>
			public		void			Close()
			{
				if (children.Count > 0) {
					for (int i = 0; i < children.Count; ++i)
						children [i].Close ();
					children.Clear ();
				}
				postRunInfo.Clear ();
				if (mainThread != null)
					tinker.Close (mainThread);
				mainThread = null;
				currentThread = null;
				tinker = null;
			}
		}	// LuaContext class
		#endregion	// LuaContext
	}	// LuaTasker class
}	// UniLux
