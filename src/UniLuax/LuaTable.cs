/*
 * Wraps Lua tables for C# code. LuaTable pins a table in the registry with L_Ref and holds its
 * state only weakly. Each read pushes the table back with RawGetI and restores the stack top
 * afterward. Refs of tables finalized without Dispose are queued per state in s_pending and
 * released the next time a LuaTable binds to, or is disposed on, that state. LuaStackTable follows
 * a table by its stack slot and object identity, relocating it when the stack shifts. LuaInitHook
 * holds a single callback that DoInitialize runs and then clears.
 */
using System;
using UniLua;
using UnityEngine;

namespace UniLuax
{
	public class LuaTable : IDisposable 
	{
		/// <summary>
		/// Marks "no registry ref": the wrapper is then unusable and there is nothing to unref.
		/// </summary>
		private const int LUA_NOREF = -2;

		/// <summary>
		/// Held weakly so the wrapper does not keep the state alive.
		/// </summary>
		private WeakReference m_L;
		private int m_ref = LUA_NOREF;

		public LuaTable(ILuaState L)
		{
			if(L != null)
			{
				this.L = L;
				L.NewTable();
				m_ref = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
			}
		}

		/// <summary>
		/// Only a table at index gets a ref. Any other value leaves m_ref at LUA_NOREF, so valid
		/// reads false.
		/// </summary>
		public LuaTable(ILuaState L, int index)
		{
			if(L != null)
			{
				this.L = L;
				if(L.IsTable(index))
				{
					L.PushValue(index);
					m_ref = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
				}
			}
		}

		public ILuaState L
		{
			get
			{
				ILuaState state = null;

				// Once the state has been collected, its registry is gone too, so the ref is only
				// forgotten, not unreffed.
				if(m_L != null && m_L.IsAlive)
				{
					state = m_L.Target as ILuaState;
				}
				else if(m_ref != LUA_NOREF)
				{
					m_ref = LUA_NOREF;
				}

				return state;
			}

			set
			{
				if(value != null)
				{
					// Binds this state's shared pending list, created on first use, and then
					// releases refs queued by finalized tables on the caller's thread.
					m_pending = s_pending.GetOrCreateValue(value);
					ReleasePending(value);
					if(m_L == null)
					{
						m_L = new WeakReference(value);
					}
					else
					{
						m_L.Target = value;		
					}
				}
				else
				{
					// Setting null unrefs the current table and unbinds the state.
					var L = this.L;
					if(L != null && m_ref != LUA_NOREF)
					{
						L.L_Unref(LuaDef.LUA_REGISTRYINDEX, m_ref);
					}
					m_L = null;
					m_ref = LUA_NOREF;
				}
			}
		}

		public bool valid
		{
			get
			{
				return this.L != null && !(m_ref == LUA_NOREF);
			}
		}

		public int rawLen
		{
			get 
			{ 
				int rlen = 0;
				// Reads 0 when the wrapper is invalid or the registry entry is not a table.
				FetchDoAction(GetRawLen, out rlen);
				return rlen;
			}
		}

		private static int GetRawLen(ILuaState L, int index)
		{
			return L.RawLen(index);
		}

		// Refs of collected tables, one list per state, released on the thread that uses the state.
		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ILuaState, System.Collections.Generic.List<int>> s_pending =
			new System.Runtime.CompilerServices.ConditionalWeakTable<ILuaState, System.Collections.Generic.List<int>>();

		private System.Collections.Generic.List<int> m_pending;

		~LuaTable()
		{
			// Runs on the finalizer thread, so the state is not touched here, nor m_L (collected
			// with this table, its target already reads null); the ref is queued on the state's list.
			if(m_pending != null && m_ref != LUA_NOREF)
			{
				// Locked because ReleasePending may iterate and clear the same list on another
				// thread.
				lock(m_pending)
				{
					m_pending.Add(m_ref);
				}
			}
		}

		private void ReleasePending(ILuaState L)
		{
			lock(m_pending)
			{
				foreach(int r in m_pending)
				{
					L.L_Unref(LuaDef.LUA_REGISTRYINDEX, r);
				}
				m_pending.Clear();
			}
		}
		/// <summary>
		/// 将table压入lua堆栈，返回被压入栈的LuaTinker.Table对象
		/// </summary>
		/// <returns>返回被压入栈的LuaTinker.Table对象</returns>
		public LuaTinker.Table ToStackTable()
		{
			ILuaState L = this.L;
			if(L != null && m_ref != LUA_NOREF)
			{
				// The pushed value stays on the stack even when null is returned, so the caller
				// pops one slot in either case.
				L.RawGetI (LuaDef.LUA_REGISTRYINDEX, m_ref);
				if (L.IsTable (-1)) {

					return new LuaTinker.Table (L, -1);
				}
			}

			return null;
		}
		/// <summary>
		/// 将table压入lua堆栈
		/// </summary>
		/// <returns>压入的是table时返回true</returns>
		public bool PushToStack()
		{
			ILuaState L = this.L;
			if(L != null && m_ref != LUA_NOREF)
			{
				// As in ToStackTable, a value is pushed even when false is returned.
				L.RawGetI (LuaDef.LUA_REGISTRYINDEX, m_ref);
				if (L.IsTable (-1)) {
					return true;
				}
			}

			return false;
		}

		public void Dispose()
		{
			// Pending refs are flushed first, then this table's own ref. A second call does
			// nothing because m_L is cleared.
			if(m_L != null)
			{
				var L = this.L;

				if(L != null)
				{
					ReleasePending(L);
				}

				if(L != null && m_ref != LUA_NOREF)
				{
					L.L_Unref(LuaDef.LUA_REGISTRYINDEX, m_ref);
					m_ref = LUA_NOREF;
				}

				m_L = null;
			}
		}

		private bool FetchDoAction(Func<ILuaState,int,int> action, out int retVal)
		{
			ILuaState L = this.L;
			retVal = 0;

			if(L == null || m_ref == LUA_NOREF)
			{
				return false;
			}
			
			// The top is saved so the finally block can drop the pushed table and anything the
			// action leaves, even if the action throws. The action receives the table's absolute
			// index. The method returns true whenever state and ref exist, even if the entry is
			// not a table, in which case retVal stays 0.
			int _top_save = L.GetTop();
			try
			{
				L.RawGetI(LuaDef.LUA_REGISTRYINDEX, m_ref);
				if (L.IsTable (-1)) 
				{
					retVal = action(L, L.GetTop());
				}
			}
			finally
			{
				L.SetTop(_top_save);
			}

			return true;
		}
		/// <summary>
		/// 获取table的排序后，string类型的主键
		/// </summary>
		/// <returns>The s keys.</returns>
		public System.Collections.Generic.List<string> GetSKeys(bool sort = false, System.Comparison<string> pred = null)
		{
			System.Collections.Generic.List<string> keys = new System.Collections.Generic.List<string>();
			ILuaState L = this.L;

			int _top_save = L.GetTop();
			try
            {
                L.RawGetI(LuaDef.LUA_REGISTRYINDEX, m_ref);
                if (L.IsTable(-1))
                {
                    // Standard Next walk: the nil seeds the first key, and each Next pushes a key
                    // and value. Popping the value keeps the key for the following call.
                    L.PushNil();
                    while (L.Next(-2))
                    {
                        // The type is checked before ToString so that number keys are never
                        // converted in place, which would corrupt the key Next needs. Only string
                        // keys are collected.
                        if (L.Type(-2) == LuaType.LUA_TSTRING)
                        {
                            string skey = L.ToString(-2);
                            keys.Add(skey);
                        }
                        L.Pop(1);
                    }
                    L.Pop(1);
                }
            }
            finally
            {
                L.SetTop(_top_save);
            }

            if (sort)
            {
                if (pred == null)
                {
                    // Without pred, the default string comparer is used.
                    keys.Sort();
                }
                else
                {
                    keys.Sort(pred);
                }
            }

			return keys;
		}

		public System.Collections.Generic.List<double> GetTableNKeys(bool sort = false, System.Comparison<double> pred = null)
		{
			System.Collections.Generic.List<double> keys = new System.Collections.Generic.List<double>();
			ILuaState L = this.L;

			int _top_save = L.GetTop();
			try{
				L.RawGetI(LuaDef.LUA_REGISTRYINDEX, m_ref);
                if (L.IsTable(-1))
                {
                    L.PushNil();
                    while (L.Next(-2))
                    {
                        // Every numeric key is collected as a double, including fractional ones.
                        if (L.Type(-2) == LuaType.LUA_TNUMBER)
                        {
                            double nkey = L.ToNumber(-2);
                            keys.Add(nkey);
                        }
                        L.Pop(1);
                    }
                    L.Pop(1);
                }
            }
			finally
			{
				L.SetTop(_top_save);
			}
			
			if (sort) 
			{
				if (pred == null) 
				{
					keys.Sort();
				} else 
				{
					keys.Sort(pred);
				}
			}
			
			return keys;
        }

        public System.Collections.Generic.List<int> GetTableIKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            System.Collections.Generic.List<int> keys = new System.Collections.Generic.List<int>();
            ILuaState L = this.L;

			int _top_save = L.GetTop();
			try{
				L.RawGetI(LuaDef.LUA_REGISTRYINDEX, m_ref);
                if (L.IsTable(-1))
                {
                    L.PushNil();
                    while (L.Next(-2))
                    {
                        if (L.Type(-2) == LuaType.LUA_TNUMBER)
                        {
                            double nkey = L.ToNumber(-2);
							// Only whole keys are kept: 3.0 becomes 3, while 2.5 is skipped
							// because 2.5 - 2 is not 0.
							double mod = Math.Floor(nkey);
							if(nkey - mod == 0)
							{
								int ikey = (int)mod;
								keys.Add(ikey);
							}
                        }
                        L.Pop(1);
                    }
                    L.Pop(1);
                }
            }
			finally
			{
				L.SetTop(_top_save);
			}
			
			if (sort) 
			{
				if (pred == null) 
				{
					keys.Sort();
				} else 
				{
					keys.Sort(pred);
				}
			}
			
			return keys;
		}

		public void ForEach(Action<ILuaState> fun)
		{
			ILuaState L = this.L;

			int _top_save = L.GetTop();
			try{
				L.RawGetI(LuaDef.LUA_REGISTRYINDEX, m_ref);
                if (L.IsTable(-1))
                {
                    L.PushNil();
                    while (L.Next(-2))
                    {
                        // 检索‘值’
						fun(L);

                        // 移除‘值’，保留‘键’作下一次迭代键
                        L.Pop(1);
                    }
                    L.Pop(1);
                }
            }
			finally
			{
				L.SetTop(_top_save);
			}
		}
	}

	/// <summary>
	/// Tracks a table that lives on the Lua stack, recording its absolute index and the object
	/// ToObject returns for it.
	/// </summary>
	public class LuaStackTable : IDisposable
	{
		private ILuaState m_L;
		private object					m_pointer;
		private int 					m_index = -1;

		public LuaStackTable(ILuaState L)
		{
			m_L = L;
			L.NewTable ();
			m_index = L.GetTop ();

			// The object is kept so Validate can tell whether the slot still holds this table.
			m_pointer = m_L.ToObject (m_index);
		}

		public LuaStackTable(ILuaState L, int index)
		{
			m_L = L;
			if (L.IsTable (index)) {
				if (index < 0) {
					// Converts a relative index to an absolute one: with the top at 5, index -1
					// becomes 5.
					index = L.GetTop () + index + 1;
				}
				m_index = index;

				m_pointer = m_L.ToObject (m_index);
			}
		}

		public LuaStackTable(ILuaState L, string name)
		{
			m_L = L;

			L.GetGlobal (name);
			if (!L.IsTable (-1)) {
				L.Pop(1);
				L.NewTable ();
				// The duplicate keeps one copy on the stack after SetGlobal pops the other, so the
				// table ends on top whether it was fetched or created.
				L.PushValue (-1);

				L.SetGlobal (name);
			}

			m_index = L.GetTop ();

			m_pointer = m_L.ToObject (m_index);
		}

		/// <summary>
		/// Reads 0 when the table can no longer be found.
		/// </summary>
		public int index
		{
			get{
				int rval = 0;

				if (Validate ()) {
					rval = m_index;
				}

				return rval;
			}
		}

		/// <summary>
		/// Returns true when the recorded slot still holds the same object. Otherwise it scans
		/// slots 1 to top and moves m_index to the match: for example, a table at 3 shifts to 2
		/// after a lower value is removed. If nothing matches, the wrapper is cleared and stays
		/// invalid.
		/// </summary>
		public bool Validate()
		{
			if (m_index != 0 && m_pointer != null && m_L != null) {
				if (m_pointer == m_L.ToObject (m_index)) {
					return true;
				} else {
					int _top = m_L.GetTop ();
					for (int i = 1; i <= _top; ++i) {
						if (m_pointer == m_L.ToObject (i)) {
							m_index = i;
							return true;
						}
					}

					m_index = 0;
					m_pointer = null;
					return false;
				}
			}

			return false;
		}

		public LuaStackTable GetSubTable(string name)
		{
			if (Validate ()) {
				// When the field is not a table, null is returned but the fetched value stays on
				// the stack.
				m_L.GetField (m_index, name);
				if (m_L.IsTable (-1)) {
					return new LuaStackTable (m_L, m_L.GetTop ());
				}
			}

			return null;
		}

		public LuaStackTable PushSubTable(string name)
		{
			if (Validate ()) {
				m_L.GetField (m_index, name);
				if (!m_L.IsTable (-1)) {
					m_L.Pop(1);

					m_L.NewTable ();
					m_L.PushValue (-1);

					// The absolute m_index stays correct after the pushes above. The missing table
					// is stored under name while its copy remains on top.
					m_L.SetField (m_index, name);
				}

				return new LuaStackTable (m_L, m_L.GetTop ());
			}

			return null;
		}

		public void Dispose()
		{
			if (m_L != null) {
				if (Validate ()) {
					// Removing the slot shifts higher values down. Wrappers above it find their
					// tables again through Validate's scan.
					m_L.Remove (m_index);
				}

				m_index = 0;
				m_pointer = null;
				m_L = null;
			}
		}
	}

	public class LuaInitHook
	{
		static LuaInit OnLuaInit = null;

		public static LuaInit	onLuaInit 
		{ 
			get 
			{ 
				return OnLuaInit; 
			} 
			set
			{
				OnLuaInit = value;
			}
		}

		/// <summary>
		/// The callback is cleared after it runs, so each assignment fires at most once.
		/// </summary>
		public static void DoInitialize(ILuaState L)
		{
			if (OnLuaInit != null) {
				OnLuaInit (L);
				OnLuaInit = null;
			}
		}

		public delegate void LuaInit(ILuaState L);
	}
}
