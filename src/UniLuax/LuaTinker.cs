using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Common;
using UniLua;
using UniLua.Tools;

namespace UniLuax
{
    public static class LuaTinker
    {
        #region constant

        /// <summary>
        /// Module name that Context.Initialize passes to L_RequireF with the global flag set, so
        /// the table built by OpenLib is reachable from Lua under this name.
        /// </summary>
        public const string LIB_NAME = "LuaTinker";

        /// <summary>
        /// FixSourceFileName appends this extension only after the binary extension below has been
        /// tried and the file was not found.
        /// </summary>
        public const string __SourceFileExt__ = ".lua";

        /// <summary>
        /// Checked first by FixSourceFileName, so a compiled chunk wins over a source file with the
        /// same base name.
        /// </summary>
        public const string __BinFileExt__ = ".luac";

        public const string __CLASS_TYPE_TABLE_NAME__ = "__CLASS_TYPE_TABLE__";

        public const string __NAMESPACE_TABLE_NAME__ = "__NAMESPACE_TABLE__";

        /// <summary>
        /// Key written into every namespace table by PushNamespaceTable; _Using reads it back and
        /// compares it with the requested dotted name before it accepts the namespace.
        /// </summary>
        public const string __NAMESPACE_FULLNAME__ = "__NAMESPACE_FULLNAME__";

        /// <summary>
        /// Metatable key holding the class name as Lua sees it (the alias if one was given);
        /// TryGetClassMetaTable and _UnRegisterHelper read it to confirm a table really is a class
        /// table.
        /// </summary>
        public const string __META_NAMEINLUA_KEY__ = "__name";

        /// <summary>
        /// Metatable key holding Type.FullName; IsTypeCached compares it against the requested type
        /// as a second check on a registry cache hit.
        /// </summary>
        public const string __META_FULLNAMEINLUA_KEY__ = "__fullname";

        /// <summary>
        /// Metatable key holding the System.Type itself as light userdata; every Reg* function,
        /// _RegCtor and _BaseClass recovers the C# type from table slot 1 through this key.
        /// </summary>
        public const string __META_CSTYPE_KEY__ = "__ctype";

        /// <summary>
        /// Metatable key linking to the parent class metatable; set by _BaseClass and walked by
        /// InvokeParent when a key is missing from a class metatable.
        /// </summary>
        public const string __LUA_PARENT_KEY__ = "__parent";

        /// <summary>
        /// Name that stands for "no namespace": AliasBank files aliases under it and namespace-less
        /// types are attached to the global table.
        /// </summary>
        public const string __LUA_GLOBAL_TABLE_NAME__ = "_G";

        public const string __LUA_META_METHOD_GET__ = "__index";

        public const string __LUA_META_METHOD_SET__ = "__newindex";

        /// <summary>
        /// Key under which each class metatable keeps a table whose metatable is the class
        /// metatable itself; DefineClass publishes that table under the class name for static
        /// access.
        /// </summary>
        public const string __LUA_META_STATIC_INSTANCE__ = "__static_instance";

        public const string __LUA_META_METHOD_CALL__ = "__call";

        /// <summary>
        /// Key of the parameterless constructor closure that _RegCtor stores in the metatable;
        /// constructors with parameters are stored as "new_" followed by the parameter count.
        /// </summary>
        public const string __LUA_META_METHOD_NEW__ = "new";

        #endregion

        #region Push/Read

        /// <summary>
        /// Push value to lua from c#
        /// </summary>
        /// <param name="L"></param>
        /// <param name="value"></param>
        #region Push

        public static void Push(ILuaState L, bool value)
        {
            // Each overload pushes exactly one value; the numeric ones choose between PushInteger,
            // PushUnsigned, PushUInt64 and PushNumber by the C# type, and the matching Read
            // overloads reverse the choice.
            L.PushBoolean(value);
        }


        public static void Push(ILuaState L, char value)
        {
            // A char travels as its UTF-16 code unit through the unsigned path, e.g. 'A' becomes
            // 65; Read(char) and GRead<char> cast back with ToUnsigned.
            L.PushUnsigned((uint)value);
        }

        public static void Push(ILuaState L, byte value)
        {
            // Widening to int is lossless for byte, sbyte and short, so these share the integer
            // path.
            L.PushInteger((int)value);
        }

        public static void Push(ILuaState L, sbyte value)
        {
            L.PushInteger((int)value);
        }

        public static void Push(ILuaState L, short value)
        {
            L.PushInteger((int)value);
        }

        public static void Push(ILuaState L, ushort value)
        {
            // ushort goes through the unsigned path here and in GPush<ushort>, while PushObject
            // sends a boxed ushort through PushInteger.
            L.PushUnsigned((uint)value);
        }

        public static void Push(ILuaState L, int value)
        {
            L.PushInteger(value);
        }

        public static void Push(ILuaState L, uint value)
        {
            L.PushUnsigned(value);
        }

        public static void Push(ILuaState L, long value)
        {
            // A long is pushed as its 64-bit pattern reinterpreted as ulong, e.g. -1 becomes the
            // all-ones value; Read(long) casts back, so the round trip returns -1.
            L.PushUInt64((ulong)value);
        }

        public static void Push(ILuaState L, ulong value)
        {
            L.PushUInt64((ulong)value);
        }

        public static void Push(ILuaState L, string value)
        {
            L.PushString(value);
        }

        public static void Push(ILuaState L, float value)
        {
            L.PushNumber(value);
        }

        public static void Push(ILuaState L, double value)
        {
            L.PushNumber(value);
        }

        public static void Push(ILuaState L, LuaTinker.Table value)
        {
            // Pushes a copy of the stack slot the Table wraps; reading index first runs
            // TableObject.Validate, which can move the slot if the stack shifted, so the table
            // must still be on this state's stack.
            L.PushValue(value.index);
        }

        public static void Push(ILuaState L, LuaTable value)
        {
            // A LuaTable from another state, or one whose PushToStack reports failure, becomes
            // nil, so the caller still gets exactly one value on the stack.
            if (value.L == L && value.PushToStack())
            {
                return;
            }

            L.PushNil();
        }

        public static void PushGenericType<T>(ILuaState L, T value) where T : struct, IConvertible
        {
            // IConvertible structs such as enums are sent as Convert.ToInt32 of the value; a value
            // outside the int range throws OverflowException before anything is pushed.
            L.PushInteger(Convert.ToInt32(value));
        }

        /// <summary>
        /// push a boxed value to lua, check value type and use correct Pust function
        /// </summary>
        /// <param name="L"></param>
        /// <param name="value"></param>
        public static void PushObject(ILuaState L, object value)
        {
            // Dispatches on the exact runtime type of the boxed value, so a null reference and
            // every unmatched case still leave exactly one value on the stack.
            if (value != null)
            {
                // Comparisons are on the exact type, so any type not listed below, struct or
                // class, falls through to the light-userdata branch at the end.
                Type tp = value.GetType();

                if (tp == typeof(int))
                {
                    L.PushInteger((int)value);
                    return;
                }

                if (tp == typeof(bool))
                {
                    L.PushBoolean((bool)value);
                    return;
                }

                if (tp == typeof(string))
                {
                    L.PushString((string)value);
                    return;
                }

                if (tp == typeof(float))
                {
                    L.PushNumber((float)value);
                    return;
                }

                if (tp == typeof(uint))
                {
                    L.PushUnsigned((uint)value);
                    return;
                }

                if (tp == typeof(double))
                {
                    L.PushNumber((double)value);
                    return;
                }

                // Enums are converted with Convert.ChangeType to int, so an enum whose value lies
                // outside the int range throws instead of pushing.
                if (tp.IsEnum)
                {
                    object intval = Convert.ChangeType(value, typeof(int));
                    L.PushInteger((int)intval);
                    return;
                }

                // Unlike Push(ushort), both 16-bit types take the integer path here, e.g. a boxed
                // ushort 65535 is pushed as integer 65535.
                if (tp == typeof(short))
                {
                    L.PushInteger((int)((short)value));
                    return;
                }

                if (tp == typeof(ushort))
                {
                    L.PushInteger((int)((ushort)value));
                    return;
                }

                // Same bit reinterpretation as Push(long), so ReadObjectAsType with a long target
                // restores the sign.
                if (tp == typeof(long))
                {
                    L.PushUInt64((ulong)((long)value));
                    return;
                }

                if (tp == typeof(ulong))
                {
                    L.PushUInt64((ulong)value);
                    return;
                }

                // A Table whose index is 0 (its slot was not a table when wrapped, or Remove was
                // called) is pushed as nil.
                if (tp == typeof(Table))
                {
                    Table table = value as Table;
                    if (table != null && table.index != 0)
                    {
                        L.PushValue(table.index);
                        return;
                    }

                    L.PushNil();
                    return;
                }

                // Unlike Push(LuaTable) this branch does not compare the table's state with L
                // before calling PushToStack.
                if (tp == typeof(LuaTable))
                {
                    LuaTable table = value as LuaTable;

                    if (table != null && table.PushToStack())
                    {
                        return;
                    }

                    L.PushNil();
                    return;
                }

                // Catches objects whose Equals override reports equality with null; they are
                // pushed as nil like a real null.
                if (value.Equals(null) || value == null)
                {
                    L.PushNil();
                    return;
                }

                else
                {
                    // Any other object is pushed as light userdata; PushMeta looks up the
                    // metatable cached for the exact runtime type's FullName, pushes it only on a
                    // hit, and pushes nothing on a miss, so the userdata is left without a
                    // metatable.
                    L.PushLightUserData(value);

                    // find base meta that already registered to lua
                    if (PushMeta(L, value.GetType()) == true)
                    {
                        // Pops the metatable just pushed and attaches it to the userdata below,
                        // leaving one value.
                        L.SetMetaTable(-2);
                    }
                    return;
                }
            }
            else
            {
                L.PushNil();
                return;
            }
        }

        #endregion

        #region Read

        public static void Read(ILuaState L, int index, out bool value)
        {
            value = L.ToBoolean(index);
        }

        public static void Read(ILuaState L, int index, out string value)
        {
            value = L.ToString(index);
        }

        public static void Read(ILuaState L, int index, out char value)
        {
            // Mirrors Push(char): the unsigned value is cast back to a UTF-16 code unit, e.g. 97
            // reads as 'a'.
            value = (char)L.ToUnsigned(index);
        }

        public static void Read(ILuaState L, int index, out sbyte value)
        {
            // Narrowing casts keep the low bits only, e.g. a Lua 300 read as sbyte gives 44 (300 -
            // 256).
            value = (sbyte)L.ToInteger(index);
        }

        public static void Read(ILuaState L, int index, out byte value)
        {
            // Same truncation through the unsigned read, e.g. 258 read as byte gives 2.
            value = (byte)L.ToUnsigned(index);
        }

        public static void Read(ILuaState L, int index, out short value)
        {
            // Values outside the short range wrap, e.g. 40000 reads as -25536.
            value = (short)L.ToInteger(index);
        }

        public static void Read(ILuaState L, int index, out ushort value)
        {
            value = (ushort)L.ToUnsigned(index);
        }

        public static void Read(ILuaState L, int index, out int value)
        {
            value = L.ToInteger(index);
        }

        public static void Read(ILuaState L, int index, out uint value)
        {
            value = L.ToUnsigned(index);
        }

        public static void Read(ILuaState L, int index, out ulong value)
        {
            value = L.ToUInt64(index);
        }

        public static void Read(ILuaState L, int index, out long value)
        {
            // Reverses Push(long): the 64-bit pattern read by ToUInt64 is reinterpreted as signed.
            value = (long)L.ToUInt64(index);
        }

        public static void Read(ILuaState L, int index, out float value)
        {
            // Narrowing from double to float can lose precision, e.g. 0.1 becomes the nearest
            // float.
            value = (float)L.ToNumber(index);
        }

        public static void Read(ILuaState L, int index, out double value)
        {
            value = L.ToNumber(index);
        }

        public static void ReadGenericType<T>(ILuaState L, int index, out T value) where T : struct, IConvertible
        {
            // ToInteger's int is boxed and then unboxed as T; unboxing succeeds only when T is int
            // or an enum whose underlying type is int, and any other T throws
            // InvalidCastException.
            value = (T)(object)L.ToInteger(index);
        }

        public static void Read(ILuaState L, int index, out LuaTinker.Table value)
        {
            // The Table constructor turns a negative index into an absolute one, so the wrapper
            // keeps pointing at the same slot after later pushes.
            value = new LuaTinker.Table(L, index);
        }

        public static void Read(ILuaState L, int index, out LuaTable value)
        {
            value = new LuaTable(L, index);
        }

        public static void ReadObject(ILuaState L, int index, out object value)
        {
            // Only light userdata is accepted as the object; anything else raises a Lua error,
            // which is typically what happens when a method is called with '.' instead of ':' and
            // the object is missing from slot 1.
            if (L.Type(index) != LuaType.LUA_TLIGHTUSERDATA)
            {
                L.PushString("no class at first argument. (forgot ':' expression ?)");
                L.Error();
            }

            value = L.ToUserData(index);
        }


        public static string ToNative_UTF8(string unicode)
        {
            // Returns its argument unchanged; no encoding conversion is performed.
            return unicode;
        }

        /// <summary>
        /// Read Object From Lua, convert to type
        /// </summary>
        /// <param name="L"></param>
        /// <param name="type"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Object ReadObjectAsType(ILuaState L, Type type, int index)
        {
            // Converts the Lua value at index to the requested C# type, choosing first by the Lua
            // type and then by the target type; failures are caught, printed and logged, and null
            // is returned instead of raising, so callers feeding reflection get null for a value
            // they could not convert.
            object value = null;
            bool Invaild = false;

            try
            {
                switch (L.Type(index))
                {
                    case LuaType.LUA_TBOOLEAN:
                        // Booleans reach other targets through Convert.ChangeType, e.g. true with
                        // an int target gives 1; targets without a boolean conversion throw
                        // InvalidCastException, which the catch below turns into null.
                        value = L.ToBoolean(index);
                        if (type != typeof(bool))
                        {
                            value = Convert.ChangeType(value, type);
                        }
                        break;
                    case LuaType.LUA_TNUMBER:
                        {
                            // Every Lua number is first read as double and then narrowed with C#
                            // casts, which truncate toward zero, e.g. 3.9 with an int target gives
                            // 3 and -3.9 gives -3.
                            var number = L.ToNumber(index);

                            if (type.IsEnum == false)
                            {
                                if (type == typeof(int))
                                {
                                    value = (int)number;
                                }
                                else if (type == typeof(float))
                                {
                                    value = (float)number;
                                }
                                else if (type == typeof(uint))
                                {
                                    value = (uint)number;
                                }
                                else if (type == typeof(short))
                                {
                                    value = (short)number;
                                }
                                else if (type == typeof(ushort))
                                {
                                    value = (ushort)number;
                                }
                                else if (type == typeof(char))
                                {
                                    // Goes through ushort so a code like 65 becomes 'A'.
                                    value = (char)(ushort)number;
                                }
                                else if (type == typeof(byte))
                                {
                                    value = (byte)number;
                                }
                                else if (type == typeof(sbyte))
                                {
                                    value = (sbyte)number;
                                }
                                else if (type == typeof(double))
                                {
                                    value = number;
                                }
                                else if (type == typeof(bool))
                                {
                                    // Any nonzero number counts as true, e.g. 0.5 gives true.
                                    value = number != 0;
                                }
                                else if (type == typeof(string))
                                {
                                    value = number.ToString();
                                }
                                else if (type == typeof(long))
                                {
                                    // The 64-bit targets re-read the slot with ToUInt64 rather
                                    // than narrowing the double already read.
                                    value = (long)L.ToUInt64(index);
                                }
                                else if (type == typeof(ulong))
                                {
                                    value = L.ToUInt64(index);
                                }
                                else if (type == typeof(object))
                                {
                                    // An object target gets ReadObjectAsLuaType's choice, so whole
                                    // numbers arrive boxed as int rather than double.
                                    value = ReadObjectAsLuaType(L, index);
                                }
                                else
                                {
                                    // Any other non-enum target, e.g. decimal, is flagged so the
                                    // value stays null and one error is logged below.
                                    Invaild = true;
                                }
                            }
                            else
                            {
                                // Enum.ToObject does not check that the number names a defined
                                // member, e.g. 7 for an enum declaring only 1 and 2 still yields
                                // an enum value of 7.
                                value = Enum.ToObject(type, (int)number);
                            }
                        }
                        break;
                    case LuaType.LUA_TSTRING:
                        value = L.ToString(index);
                        if (type != typeof(string))
                        {
                            // Strings are parsed by Convert.ChangeType, e.g. "42" with an int
                            // target gives 42; text that does not parse throws FormatException and
                            // ends as null through the catch.
                            value = Convert.ChangeType(value, type);
                        }
                        break;

                    case LuaType.LUA_TUINT64:
                        value = L.ToUInt64(index);
                        if (type != typeof(ulong))
                        {
                            // A uint64 value that does not fit the target, e.g. one above
                            // long.MaxValue with a long target, throws OverflowException and is
                            // returned as null.
                            value = Convert.ChangeType(value, type);
                        }
                        break;

                    case LuaType.LUA_TUSERDATA:
                    case LuaType.LUA_TLIGHTUSERDATA:
                        // Userdata is returned as stored, without any check against the requested
                        // type; a mismatch only surfaces when reflection uses the value.
                        value = L.ToUserData(index);
                        if (value.Equals(null))
                        {
                            value = null;
                        }
                        break;

                    case LuaType.LUA_TTABLE:
                        // Tables are wrapped only for the two table targets; any other target
                        // receives null for a table.
                        if (type == typeof(Table))
                        {
                            value = new Table(L, index);
                        }
                        else if (type == typeof(LuaTable))
                        {
                            value = new LuaTable(L, index);
                        }
                        else
                        {
                            value = null;
                        }
                        break;

                    case LuaType.LUA_TFUNCTION:
                        // Functions are wrapped in a LuaFunctor whatever the target type is.
                        value = new LuaFunctor(L, index);
                        break;


                    // nil and any unlisted Lua type leave value null without setting the failure
                    // flag, so nothing is logged for them.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by any conversion above end here; the caller sees null rather
                // than an exception.
                Console.WriteLine("ReadObjectAsType failed: " + ex.ToString());
                Invaild = true;
                value = null;
            }

            if (Invaild)
            {
                // Logged once per failed read, whether the failure was an exception or an
                // unsupported target.
                ULDebug.LogError("ReadObjectAsType failed");
            }

            return value;
        }

        public static Object ReadObjectAsLuaType(ILuaState L, int index)
        {
            // Picks the natural C# type for the Lua value without a target type; ReadObjectAsType
            // uses it for object targets.
            object value = null;
            bool Invaild = false;

            try
            {
                switch (L.Type(index))
                {
                    case LuaType.LUA_TBOOLEAN:
                        value = L.ToBoolean(index);
                        break;
                    case LuaType.LUA_TNUMBER:
                        {
                            // Whole numbers within the int range are boxed as int and everything
                            // else as double, e.g. 5.0 gives int 5, while 5.5 and 3e10 give
                            // doubles.
                            var number = L.ToNumber(index);
                            //为了VM自动转换
                            if (number >= int.MinValue && number <= int.MaxValue && number == Math.Round(number))
                            {
                                value = (int)number;
                            }
                            else
                            {
                                value = number;
                            }
                        }
                        break;
                    case LuaType.LUA_TSTRING:
                        value = L.ToString(index);
                        break;

                    case LuaType.LUA_TUINT64:
                        value = L.ToUInt64(index);
                        break;

                    case LuaType.LUA_TUSERDATA:
                    case LuaType.LUA_TLIGHTUSERDATA:
                        value = L.ToUserData(index);
                        if (value.Equals(null))
                        {
                            value = null;
                        }
                        break;

                    case LuaType.LUA_TTABLE:
                        // Tables always become LuaTinker.Table here, never LuaTable.
                        value = new LuaTinker.Table(L, index);
                        break;

                    case LuaType.LUA_TFUNCTION:
                        value = new LuaFunctor(L, index);
                        break;


                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadObjectAsType failed: " + ex.ToString());
                Invaild = true;
                value = null;
            }

            if (Invaild)
            {
                ULDebug.LogError("ReadObjectAsType failed");
            }

            return value;
        }

        #endregion

        public static int GC(ILuaState L, LUA_GC type, int arg)
        {
            return 0;
        }

        #region Pop/Call

        public static T Pop<T>(ILuaState L, [Optional]T defaultVal)
        {
            // An empty stack returns defaultVal without popping; otherwise the top value is
            // converted through GRead<T>, and the finally block pops it even when the conversion
            // throws, so the stack shrinks by one in both cases.
            if (L.GetTop() > 0)
            {
                try
                {
                    return GRead<T>.Invoke(L, -1);
                }
                finally
                {
                    L.Pop(1);
                }
            }

            return defaultVal;
        }

        public static int PushObject<T>(ILuaState L, object obj) where T : class
        {
            // The as-cast turns an object that is not a T into null, which PushObject sends as
            // nil; one result is always reported.
            T target = obj as T;
            PushObject(L, (object)target);
            return 1;
        }

        public static int PopObject<T>(ILuaState L, object obj) where T : class
        {
            T target = obj as T;
            T value = Pop<T>(L, null);
            return 1;
        }

        /// <summary>
        /// Expects a table on top; looks the name up in it, and on success L_Ref pops the function
        /// into the registry and returns its reference, leaving the table for the caller to pop.
        /// </summary>
        public static int GetGlobalMethod(ILuaState L, string name)
        {
            L.GetField(-1, name);
            if (!L.IsFunction(-1))
            {
                ULDebug.LogError(string.Format("method {0} not found!", name));
                // On a miss the looked-up value is left on the stack above the table and 0 is
                // returned.
                return 0;
            }

            return L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
        }

        /// <summary>
        /// With tableName set, the named global table is fetched first and left on the stack in
        /// every outcome; without it the table must already be on top.
        /// </summary>
        public static int GetTableMethod(ILuaState L, string name, string tableName = null)
        {
            if (tableName != null)
            {
                L.GetGlobal(tableName);
                if (!L.IsTable(-1))
                {
                    ULDebug.LogError(string.Format("table {0} not found!", tableName));
                    return 0;
                }
            }

            L.GetField(-1, name);
            if (!L.IsFunction(-1))
            {
                ULDebug.LogError(string.Format("method {0} not found!", name));
                return 0;
            }

            return L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
        }

        /// <summary>
        /// Calls a global Lua function through PCall with OnError as handler. The handler sits
        /// below the function; SetTop drops it afterwards so the stack ends where it began.
        /// </summary>
        public static void VCall(ILuaState L, string name)
        {
            L.PushCSharpClosure(OnError, 0);
            // errfunc is the absolute slot of the handler, which PCall uses as the message
            // handler; e.g. with 4 values already on the stack the handler sits at 5 and the
            // function at 6.
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                // A failed call leaves one error value, popped here; the SetTop below would also
                // discard it.
                if (L.PCall(0, 0, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.Pop(1);
                }
            }
            else
            {
                // A global that is not a function is only logged; the value fetched stays until
                // SetTop removes it.
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            // Restores the height from before the handler was pushed, e.g. errfunc 5 gives
            // SetTop(4).
            L.SetTop(errfunc - 1);
        }

        public static void VCall<TArg>(ILuaState L, string name, TArg arg)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                // GPush chooses the push by the static type TArg; for a reference type with no
                // cached metatable it raises a Lua error at this point, before PCall runs.
                GPush<TArg>.Invoke(L, arg);

                if (L.PCall(1, 0, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.Pop(1);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            // Same cleanup as the parameterless overload: the stack returns to its height before
            // the call.
            L.SetTop(errfunc - 1);
        }

        public static void VCall<TArg1, TArg2>(ILuaState L, string name, TArg1 arg1, TArg2 arg2)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                GPush<TArg1>.Invoke(L, arg1);
                // Arguments are pushed left to right, so arg1 becomes the first Lua parameter.
                GPush<TArg2>.Invoke(L, arg2);

                if (L.PCall(2, 0, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.Pop(1);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            L.SetTop(errfunc - 1);
        }

        public static void VCall<TArg1, TArg2, TArg3>(ILuaState L, string name, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                GPush<TArg1>.Invoke(L, arg1);
                GPush<TArg2>.Invoke(L, arg2);
                // Three arguments go on the stack above the function, and PCall is told 3 of them.
                GPush<TArg3>.Invoke(L, arg3);

                if (L.PCall(3, 0, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.Pop(1);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            L.SetTop(errfunc - 1);
        }

        public static RVal RCall<RVal>(ILuaState L, string name)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                // One result is requested; on failure the stack is reset to its height before the
                // call and default(RVal) is returned.
                if (L.PCall(0, 1, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.SetTop(errfunc - 1);
                    return default(RVal);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            // Removes the handler sitting below the result so Pop reads the result and the stack
            // ends at its original height, e.g. from 4 values: handler 5, result 6, and after
            // Remove and Pop, 4 again.
            L.Remove(-2);

            return Pop<RVal>(L, default(RVal));
        }

        public static RVal RCall<RVal, TArg>(ILuaState L, string name, TArg arg)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                // The argument is pushed above the function before PCall, which is told one
                // argument and one result.
                GPush<TArg>.Invoke(L, arg);

                if (L.PCall(1, 1, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.SetTop(errfunc - 1);
                    return default(RVal);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            // Same handler removal as the parameterless RCall.
            L.Remove(-2);

            return Pop<RVal>(L, default(RVal));
        }

        public static RVal RCall<RVal, TArg1, TArg2>(ILuaState L, string name, TArg1 arg1, TArg2 arg2)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                GPush<TArg1>.Invoke(L, arg1);
                GPush<TArg2>.Invoke(L, arg2);

                if (L.PCall(2, 1, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.SetTop(errfunc - 1);
                    return default(RVal);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            // As in the other RCall overloads the handler is removed so Pop consumes the single
            // result.
            L.Remove(-2);

            return Pop<RVal>(L, default(RVal));
        }

        public static RVal RCall<RVal, TArg1, TArg2, TArg3>(ILuaState L, string name, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            L.PushCSharpClosure(OnError, 0);
            int errfunc = L.GetTop();

            L.GetGlobal(name);
            if (L.IsFunction(-1))
            {
                GPush<TArg1>.Invoke(L, arg1);
                GPush<TArg2>.Invoke(L, arg2);
                GPush<TArg3>.Invoke(L, arg3);

                if (L.PCall(3, 1, errfunc) != ThreadStatus.LUA_OK)
                {
                    L.SetTop(errfunc - 1);
                    return default(RVal);
                }
            }
            else
            {
                LogError("LuaCall() attempt to call global `{0}' (not a function)", name);
            }

            // Same handler removal before the result is popped and converted.
            L.Remove(-2);

            return Pop<RVal>(L, default(RVal));
        }

        #endregion

        #endregion

        #region GX Read/Push

        /// <summary>
        /// Per-type push cache: each closed GPush&lt;T&gt; keeps its own delegate, so dispatch
        /// costs one static field read instead of a type switch.
        /// </summary>
        public class GPush<T>
        {
            private static Action<ILuaState, T> _invoke = null;

            public static T _value = default(T);

            /// <summary>
            /// Each closed GPush&lt;X&gt; type runs this constructor once, on first use, and every
            /// run assigns the delegates for all listed types, so those entries are set before
            /// Invoke reads them.
            /// </summary>
            static GPush()
            {
                GPush<bool>._invoke = new Action<ILuaState, bool>((L, value) => { L.PushBoolean(value); });

                GPush<char>._invoke = new Action<ILuaState, char>((L, value) => { L.PushUnsigned((uint)value); });

                GPush<byte>._invoke = new Action<ILuaState, byte>((L, value) => { L.PushInteger((int)value); });

                GPush<sbyte>._invoke = new Action<ILuaState, sbyte>((L, value) => { L.PushInteger((int)value); });

                GPush<short>._invoke = new Action<ILuaState, short>((L, value) => { L.PushInteger((int)value); });

                GPush<ushort>._invoke = new Action<ILuaState, ushort>((L, value) => { L.PushUnsigned((uint)value); });

                GPush<int>._invoke = new Action<ILuaState, int>((L, value) => { L.PushInteger(value); });

                GPush<uint>._invoke = new Action<ILuaState, uint>((L, value) => { L.PushUnsigned(value); });

                GPush<long>._invoke = new Action<ILuaState, long>((L, value) => { L.PushUInt64((ulong)value); });

                GPush<ulong>._invoke = new Action<ILuaState, ulong>((L, value) => { L.PushUInt64((ulong)value); });

                GPush<string>._invoke = new Action<ILuaState, string>((L, value) => { L.PushString(value); });

                GPush<float>._invoke = new Action<ILuaState, float>((L, value) => { L.PushNumber(value); });

                GPush<double>._invoke = new Action<ILuaState, double>((L, value) => { L.PushNumber(value); });

                GPush<LuaTinker.Table>._invoke = new Action<ILuaState, LuaTinker.Table>((L, value) => { L.PushValue(value.index); });

                // C# functions are pushed as Lua functions, not as userdata.
                GPush<CSharpFunctionDelegate>._invoke = new Action<ILuaState, CSharpFunctionDelegate>((L, value) => { L.PushCSharpFunction(value); });

                GPush<LuaFunctor>._invoke = new Action<ILuaState, LuaFunctor>((L, value) => { value.PushToStack(); });

                GPush<LuaTable>._invoke = new Action<ILuaState, LuaTable>((L, value) => { value.PushToStack(); });
            }

            /// <summary>
            /// Falls back when no delegate is set: reference types become nil or light userdata
            /// with their cached metatable, enums become Int32, and other structs throw.
            /// </summary>
            public static void Invoke(ILuaState L, [Optional] T value)
            {
                if (_invoke != null)
                {
                    _invoke(L, value);
                }
                else
                {
                    Type tp = typeof(T);

                    if (!tp.IsValueType)
                    {
                        // A null reference pushes nil and returns before any metatable lookup.
                        if (value == null)
                        {
                            L.PushNil();
                            return;
                        }

                        // find base meta that already registered to lua
                        L.PushLightUserData(value);

                        // PushMeta pushes nothing on failure, so the message goes above the
                        // userdata, and L.Error raises the Lua error with it.
                        if (LuaTinker.PushMeta(L, value.GetType()) == false)
                        {
                            L.PushString("Push unknown object to lua: " + value.GetType().Name);
                            L.Error();
                        }

                        // Pops the metatable PushMeta left and attaches it to the userdata.
                        L.SetMetaTable(-2);
                    }
                    else if (tp.IsEnum)
                    {
                        // Enums are pushed as their Int32 value; Convert.ToInt32 throws for values
                        // out of range.
                        L.PushInteger(Convert.ToInt32(value));
                    }
                    else
                    {
                        L.PushNil();

                        throw new Exception("Not implement GPush for type: " + tp.Name);
                    }
                }
            }

            /// <summary>
            /// Registers a delegate for a type that has none yet; a second registration for the
            /// same type throws, and a type that already has a delegate from the static constructor
            /// also throws.
            /// </summary>
            public static void SetInvoker(Action<ILuaState, T> f)
            {
                if (_invoke == null)
                {
                    _invoke = f;
                }
                else
                {
                    throw new Exception("Can't init twice");
                }
            }
        }

        /// <summary>
        /// Per-type read cache mirroring GPush: one delegate per closed type, filled by the static
        /// constructor for the built-in types.
        /// </summary>
        public class GRead<T>
        {
            private static Func<ILuaState, int, T> _invoke = null;

            /// <summary>
            /// As in GPush, every closed GRead&lt;X&gt; type's first use runs this constructor,
            /// which assigns all listed delegates.
            /// </summary>
            static GRead()
            {
                GRead<bool>._invoke = new Func<ILuaState, int, bool>((L, index) =>
                    { return L.ToBoolean(index); });

                GRead<char>._invoke = new Func<ILuaState, int, char>((L, index) =>
                    { return (char)L.ToUnsigned(index); });

                GRead<byte>._invoke = new Func<ILuaState, int, byte>((L, index) =>
                    { return (byte)L.ToUnsigned(index); });

                GRead<sbyte>._invoke = new Func<ILuaState, int, sbyte>((L, index) =>
                    { return (sbyte)L.ToInteger(index); });

                GRead<short>._invoke = new Func<ILuaState, int, short>((L, index) =>
                    { return (short)L.ToInteger(index); });

                GRead<ushort>._invoke = new Func<ILuaState, int, ushort>((L, index) =>
                    { return (ushort)L.ToUnsigned(index); });

                GRead<int>._invoke = new Func<ILuaState, int, int>((L, index) =>
                    { return L.ToInteger(index); });

                GRead<uint>._invoke = new Func<ILuaState, int, uint>((L, index) =>
                    { return L.ToUnsigned(index); });

                GRead<long>._invoke = new Func<ILuaState, int, long>((L, index) =>
                    { return (long)L.ToUInt64(index); });

                GRead<ulong>._invoke = new Func<ILuaState, int, ulong>((L, index) =>
                    { return L.ToUInt64(index); });

                GRead<string>._invoke = new Func<ILuaState, int, string>((L, index) =>
                    { return L.ToString(index); });

                GRead<float>._invoke = new Func<ILuaState, int, float>((L, index) =>
                    { return (float)L.ToNumber(index); });

                GRead<double>._invoke = new Func<ILuaState, int, double>((L, index) =>
                    { return L.ToNumber(index); });

                GRead<LuaTinker.Table>._invoke = new Func<ILuaState, int, LuaTinker.Table>((L, index) =>
                    { return new LuaTinker.Table(L, index); });

                GRead<LuaTable>._invoke = new Func<ILuaState, int, LuaTable>((L, index) =>
                    { return new LuaTable(L, index); });

                GRead<LuaFunctor>._invoke = new Func<ILuaState, int, LuaFunctor>((L, index) =>
                    { return new LuaFunctor(L, index); });
            }

            /// <summary>
            /// Falls back when no delegate is set: reference types are read from light userdata,
            /// enums through an int, and other structs throw.
            /// </summary>
            public static T Invoke(ILuaState L, int index)
            {
                if (_invoke != null)
                {
                    return _invoke(L, index);
                }
                else
                {
                    Type tp = typeof(T);

                    if (!tp.IsValueType)
                    {
                        // A slot that is not light userdata raises a Lua error with the
                        // missing-':' hint.
                        if (L.Type(index) != LuaType.LUA_TLIGHTUSERDATA)
                        {
                            L.PushString("no class at first argument. (forgot ':' expression ?)");
                            L.Error();
                        }

                        // The stored object is cast directly, so one of another class throws
                        // InvalidCastException.
                        return (T)L.ToUserData(index);
                    }
                    else if (tp.IsEnum)
                    {
                        // Same unboxing rule as ReadGenericType: only enums whose underlying type
                        // is int unbox from the boxed int.
                        return (T)(object)L.ToInteger(index);
                    }
                    else
                    {
                        throw new Exception("Not implement GRead for type: " + tp.Name);
                    }
                }
            }

            /// <summary>
            /// Same rule as GPush.SetInvoker: only a type without a delegate can get one, and only
            /// once.
            /// </summary>
            public static void SetInvoker(Func<ILuaState, int, T> f)
            {
                if (_invoke == null)
                {
                    _invoke = f;
                }
                else
                {
                    throw new Exception("Can't init twice");
                }
            }
        }

        #endregion

        // table object on top of stack
        class TableObject
        {
            /// <summary>
            /// Remembers the slot and the table object found there, but only when the slot holds a
            /// table; otherwise the fields stay empty and Validate fails on every later call.
            /// </summary>
            public TableObject(UniLua.ILuaState L, int index)
            {
                if (L.IsTable(index))
                {
                    m_L = L;
                    m_index = index;
                    m_pointer = m_L.ToObject(index);
                }
            }

            public int index
            {
                get

                {
                    // Validate may move m_index to the table's current slot; the stored index is
                    // returned even when validation fails.
                    Validate();
                    return m_index;
                }
            }

            public UniLua.ILuaState L { get { return m_L; } }

            /// <summary>
            /// Confirms the remembered table is still at the remembered slot; if the stack shifted,
            /// scans slots 1..top for the same table object and adopts the lowest match, e.g. a
            /// table at 3 found at 2 after slot 2 was removed.
            /// </summary>
            public bool Validate()
            {
                if (m_pointer != null)
                {
                    if (m_pointer == m_L.ToObject(m_index))
                    {
                        return true;
                    }

                    int n = m_L.GetTop();
                    for (int i = 1; i <= n; ++i)
                    {
                        if (m_pointer == m_L.ToObject(i))
                        {
                            m_index = i;
                            return true;
                        }
                    }

                    // Once the table is no longer on the stack the wrapper stays invalid, and
                    // every later call returns false or the default.
                    m_pointer = null;
                    return false;
                }

                return false;
            }

            public void Set<T>(string name, T value)
            {
                if (Validate())
                {
                    GPush<T>.Invoke(m_L, value);
                    // SetField pops the pushed value and, unlike the raw integer setters below,
                    // can trigger __newindex.
                    m_L.SetField(m_index, name);
                }
            }

            public void Set<T>(int key, T value)
            {
                if (Validate())
                {
                    GPush<T>.Invoke(m_L, value);
                    // RawSetI pops the value and bypasses __newindex.
                    m_L.RawSetI(m_index, key);
                }
            }

            public void ArraySet<T>(int index, T value)
            {
                if (Validate())
                {
                    GPush<T>.Invoke(m_L, value);
                    // Shifts the 0-based C# index to Lua's 1-based array, e.g. ArraySet(0, x)
                    // writes t[1].
                    m_L.RawSetI(m_index, index + 1);
                }
            }

            /// <summary>
            /// Uses the key as given, without ArraySet's +1 shift.
            /// </summary>
            public Table GetSubTable(int index)
            {
                if (Validate())
                {
                    m_L.RawGetI(m_index, index);

                    if (m_L.IsTable(-1))
                    {
                        // The subtable stays on the stack, and the returned Table wraps that new
                        // top slot; the caller is responsible for removing it.
                        return new Table(m_L, m_L.GetTop());
                    }
                }
                else
                {
                    LogError("invalid table!");
                }

                return null;
            }

            public Table GetSubTable(string name)
            {
                if (Validate())
                {
                    // Unlike the integer overload this uses GetField, so metamethods on the parent
                    // table apply.
                    m_L.GetField(m_index, name);
                    if (m_L.IsTable(-1))
                    {
                        return new Table(m_L, m_L.GetTop());
                    }
                }
                else
                {
                    LogError("invalid table!");
                }

                return null;
            }

            public bool TryGet(string name, out string value, string defaultVal = null)
            {
                if (Validate())
                {
                    m_L.GetField(m_index, name);
                    // Only nil counts as missing; it is popped and the default is returned with
                    // false.
                    if (m_L.IsNil(-1))
                    {
                        m_L.Pop(1);
                        value = defaultVal;

                        return false;
                    }
                }
                else
                {
                    LogError("invalid table!");
                    value = defaultVal;
                    return false;
                }

                // A present non-string value is still converted through GRead<string> and reported
                // as found.
                value = LuaTinker.Pop<string>(m_L, defaultVal);

                return true;
            }

            /// <summary>
            /// Restricted to structs, unlike Get&lt;T&gt;, and reports whether the key existed.
            /// </summary>
            public bool TryGet<T>(string name, out T value, [Optional]T defaultVal) where T : struct
            {
                if (Validate())
                {
                    m_L.GetField(m_index, name);

                    if (m_L.IsNil(-1))
                    {
                        m_L.Pop(1);
                        value = defaultVal;

                        return false;
                    }
                }
                else
                {
                    LogError("invalid table!");
                    value = defaultVal;
                    return false;
                }

                value = LuaTinker.Pop<T>(m_L, defaultVal);

                return true;
            }

            /// <summary>
            /// A stored false or 0 is returned as is; only nil yields defaultVal.
            /// </summary>
            public T Get<T>(string name, [Optional]T defaultVal)
            {
                if (Validate())
                {
                    m_L.GetField(m_index, name);
                    if (m_L.IsNil(-1))
                    {
                        m_L.Pop(1);
                        return defaultVal;
                    }
                }
                else
                {
                    LogError("invalid table!");
                    return defaultVal;
                }

                return LuaTinker.Pop<T>(m_L, defaultVal);
            }

            public T Get<T>(int key, [Optional]T defaultVal)
            {
                if (Validate())
                {
                    // Raw integer lookup, bypassing __index.
                    m_L.RawGetI(m_index, key);
                    if (m_L.IsNil(-1))
                    {
                        m_L.Pop(1);
                        return defaultVal;
                    }
                }
                else
                {
                    LogError("invalid table!");
                    return defaultVal;
                }

                return LuaTinker.Pop<T>(m_L, defaultVal);
            }

            public T ArrayGet<T>(int index, [Optional]T defaultVal)
            {
                if (Validate())
                {
                    // Same 0-based to 1-based shift as ArraySet, e.g. ArrayGet(0) reads t[1].
                    m_L.RawGetI(m_index, index + 1);
                    if (m_L.IsNil(-1))
                    {
                        m_L.Pop(1);
                        return defaultVal;
                    }
                }
                else
                {
                    LogError("invalid table!");
                    return defaultVal;
                }

                return LuaTinker.Pop<T>(m_L, defaultVal);
            }

            /// <summary>
            /// Removes the wrapped slot, shifting values above it down by one; other wrappers above
            /// it find their table again through Validate's scan, while this one becomes invalid
            /// with index 0.
            /// </summary>
            public bool Remove()
            {
                if (Validate())
                {
                    m_L.Remove(m_index);
                    m_pointer = null;
                    m_index = 0;
                    return true;
                }

                return false;
            }

            public int Length
            {
                get
                {
                    if (Validate())
                    {
                        // RawLen ignores any __len metamethod.
                        return m_L.RawLen(m_index);
                    }

                    return 0;
                }
            }

            UniLua.ILuaState m_L = null;
            int m_index = 0;
            /// <summary>
            /// The table object identity used by Validate to find the slot again after the stack
            /// moves.
            /// </summary>
            object m_pointer = null;
        }

        // table object on top of stack
        public class Table
        {
            /// <summary>
            /// Creates a new table on top of the stack and wraps that slot; the table stays on the
            /// stack for the caller to remove.
            /// </summary>
            public Table(ILuaState L)
            {
                L.NewTable();
                m_obj = new TableObject(L, L.GetTop());
            }

            public Table(ILuaState L, int index)
            {
                // Converts a relative index to an absolute one, e.g. -2 with 7 values on the stack
                // becomes 6, so later pushes do not move the wrapped slot.
                if (index < 0)
                {
                    index = L.GetTop() + index + 1;
                }

                m_obj = new TableObject(L, index);
            }

            public Table(ILuaState L, string name)
            {
                // Fetches the named global; the result, or the replacement created below, stays on
                // top and is wrapped.
                L.GetGlobal(name);

                // create new table
                if (!L.IsTable(-1))
                {
                    // Any value under that name that is not a table, including nil, is replaced by
                    // a new empty table.
                    L.Pop(1);
                    L.NewTable();

                    // The copy is consumed by SetGlobal, so the original remains on the stack for
                    // the wrapper.
                    L.PushValue(-1);
                    L.SetGlobal(name);
                }

                m_obj = new TableObject(L, L.GetTop());
            }

            public void Set<T>(string key, T value)
            {
                m_obj.Set<T>(key, value);
            }

            public void Set<T>(int key, T value)
            {
                m_obj.Set<T>(key, value);
            }

            public void ArraySet<T>(int key, T value)
            {
                m_obj.ArraySet<T>(key, value);
            }

            public string Get(string key, string defaultVal = null)
            {
                // A missing or nil key gives an empty string rather than null when no default is
                // passed.
                return m_obj.Get<string>(key, defaultVal ?? string.Empty);
            }

            public T Get<T>(string key, [Optional]T defaultVal)
            {
                return m_obj.Get<T>(key, defaultVal);
            }

            public string Get(int key, string defaultVal = null)
            {
                // Same empty-string default for integer keys.
                return m_obj.Get<string>(key, defaultVal ?? string.Empty);
            }


            public T Get<T>(int key, [Optional]T defaultVal)
            {
                return m_obj.Get<T>(key, defaultVal);
            }

            public string ArrayGet(int index, string defaultVal = null)
            {
                // Same empty-string default; the index is 0-based as in TableObject.ArrayGet.
                return m_obj.ArrayGet<string>(index, defaultVal ?? string.Empty);
            }

            public T ArrayGet<T>(int index, [Optional]T defaultVal)
            {
                return m_obj.ArrayGet<T>(index, defaultVal);
            }

            public bool TryGet(string key, out string value, string defaultVal = null)
            {
                // Same empty-string default, returned together with false when the key is missing.
                return m_obj.TryGet(key, out value, defaultVal ?? string.Empty);
            }

            public bool TryGet<T>(string key, out T value, [Optional]T defaultVal) where T : struct
            {
                return m_obj.TryGet<T>(key, out value, defaultVal);
            }

            public LuaTinker.Table GetSubTable(string key)
            {
                // The subtable is pushed and left on the stack, as in TableObject.GetSubTable.
                return m_obj.GetSubTable(key);
            }

            public bool Remove()
            {
                return m_obj.Remove();
            }

            public int Length
            {
                get
                {
                    return m_obj.Length;
                }
            }


            public int index
            {
                // Returns 0 only when no TableObject exists; otherwise it returns the slot as
                // refreshed by Validate.
                get { return m_obj != null ? m_obj.index : 0; }
            }

            public ILuaState L { get { return m_obj.L; } }

            #region Private Member


            TableObject obj { get { return m_obj; } }

            private TableObject m_obj = null;

            #endregion
        }

        #region GX Register

        // Register Member
        abstract class MemberBase
        {
            /// <summary>
            /// Called by MetaGet and MetaSet with the accessed value in slot 1, the key in slot 2
            /// and, for Set, the new value in slot 3; Get must push exactly one value.
            /// </summary>
            public abstract void Get(ILuaState L);

            public abstract void Set(ILuaState L);

            protected MemberBase()
            {

            }
        }

        /// <summary>
        /// Holds the reflected field that the instance and static variants read and write.
        /// </summary>
        abstract class FieldBase : MemberBase
        {
            public FieldBase(FieldInfo fi)
            {
                m_fieldInfo = fi;
            }

            protected FieldInfo m_fieldInfo;
        }

        class InstanceField : FieldBase
        {
            public InstanceField(FieldInfo fi) : base(fi)
            {
            }

            /// <summary>
            /// Slot 1 must be light userdata, so accessing an instance field through the class's
            /// static table raises the Lua error from ReadObject.
            /// </summary>
            public override void Get(ILuaState L)
            {
                object obj = null;
                LuaTinker.ReadObject(L, 1, out obj);
                object val = null;

                // A null target, or one whose Equals reports null, yields nil instead of throwing.
                if (obj != null && !obj.Equals(null))
                {
                    val = m_fieldInfo.GetValue(obj);
                }

                LuaTinker.PushObject(L, val);
            }

            public override void Set(ILuaState L)
            {
                object obj = null;
                LuaTinker.ReadObject(L, 1, out obj);
                // The new value is taken from slot 3 and converted to the field type, so a failed
                // conversion writes null.
                object value = LuaTinker.ReadObjectAsType(L, m_fieldInfo.FieldType, 3);

                if (obj != null && !obj.Equals(null))
                {
                    // When the userdata holds a boxed struct, SetValue writes into that box, so
                    // later reads through the same userdata see the change.
                    m_fieldInfo.SetValue(obj, value);
                }
            }
        }

        class StaticField : FieldBase
        {
            public StaticField(FieldInfo fi) : base(fi)
            {
            }

            /// <summary>
            /// Ignores slot 1, so a static field reads the same through the class table or an
            /// instance.
            /// </summary>
            public override void Get(ILuaState L)
            {
                object val = null;

                val = m_fieldInfo.GetValue(null);

                LuaTinker.PushObject(L, val);
            }

            public override void Set(ILuaState L)
            {
                object value = null;

                // Converted from slot 3 like InstanceField.Set; failed conversions write null.
                value = LuaTinker.ReadObjectAsType(L, m_fieldInfo.FieldType, 3);

                m_fieldInfo.SetValue(null, value);
            }
        }

        /// <summary>
        /// Holds the reflected property for the instance and static variants below.
        /// </summary>
        abstract class PropertyBase : MemberBase
        {
            public PropertyBase(PropertyInfo pi)
            {
                m_propertyInfo = pi;
            }

            protected PropertyInfo m_propertyInfo;
        }

        class InstanceProperty : PropertyBase
        {
            public InstanceProperty(PropertyInfo pi) : base(pi)
            {
            }

            /// <summary>
            /// Same target checks as InstanceField.Get; exceptions from the getter leave nil as the
            /// result.
            /// </summary>
            public override void Get(ILuaState L)
            {
                object obj = null;
                object val = null;

                LuaTinker.ReadObject(L, 1, out obj);
                if (obj != null && !obj.Equals(null))
                {
                    try
                    {
                        val = m_propertyInfo.GetValue(obj, null);
                    }
                    catch (Exception)
                    {
                        //deal workaround,  for properties like transform.localPosition
                        //because it is overide in the derivated class but the base class has no set method
                        //when UnityEngine.Component.transform been invoked,  there will be a exception throwed out here
                    }
                    
                }

                LuaTinker.PushObject(L, val);
            }

            public override void Set(ILuaState L)
            {
                object obj = null;
                object val = null;

                LuaTinker.ReadObject(L, 1, out obj);
                object key = L.ToObject(2);

                val = LuaTinker.ReadObjectAsType(L, m_propertyInfo.PropertyType, 3);

                if (obj != null && !obj.Equals(null))
                {
                    // There is no CanWrite check here, so assigning a property without a setter
                    // lets the reflection exception escape from MetaSet.
                    m_propertyInfo.SetValue(obj, val, null);
                }
            }
        }

        class StaticProperty : PropertyBase
        {
            public StaticProperty(PropertyInfo pi) : base(pi)
            {
            }

            public override void Get(ILuaState L)
            {
                object val = null;

                // A property without a getter reads as nil instead of throwing.
                if (m_propertyInfo.CanRead)
                {
                    val = (object)m_propertyInfo.GetValue(null, null);

                    LuaTinker.PushObject(L, val);
                }
                else
                {
                    L.PushNil();
                }
            }

            public override void Set(ILuaState L)
            {
                object val = null;
                // A property without a setter silently ignores the assignment.
                if (m_propertyInfo.CanWrite)
                {
                    val = LuaTinker.ReadObjectAsType(L, m_propertyInfo.PropertyType, 3);

                    m_propertyInfo.SetValue(null, val, null);
                }
            }
        }

        /// <summary>
        /// Two-level alias map: namespace to (alias to real type name), plus a reverse cache from
        /// alias to the namespaces that hold it, used when an alias appears without a namespace.
        /// </summary>
        public class AliasBank
        {
            public AliasBank()
            {
            }

            public void Clear()
            {
                m_bank.Clear();
                m_nlist.Clear();
                m_aliasCache.Clear();
            }

            public bool IsAliasName(string name)
            {
                List<string> namespaceList;

                return m_aliasCache.TryGetValue(name, out namespaceList);
            }

            /// <summary>
            /// Files the alias under the given namespace, with null or empty meaning "_G", creating
            /// that namespace's map on first use.
            /// </summary>
            public bool Add(string name, string alias, string nameSpace)
            {
                if (string.IsNullOrEmpty(nameSpace))
                    nameSpace = __LUA_GLOBAL_TABLE_NAME__;

                int index = 0;
                AliasToRealName curBank = null;
                if (m_bank.TryGetValue(nameSpace, out index))
                {
                    curBank = m_nlist[index];
                }
                else
                {
                    // m_bank stores the position in m_nlist, so namespaces are numbered in order
                    // of first registration.
                    m_bank[nameSpace] = m_nlist.Count;
                    curBank = new AliasToRealName();
                    m_nlist.Add(curBank);
                }


                string realName;
                // The check looks up name among this namespace's keys; on a hit it logs and
                // returns false without changing anything.
                if (curBank.TryGetValue(name, out realName))
                {
                    ULDebug.LogError(string.Format("add alias \"{0}\" for \"{1}\" under namespace \"{2}\" failed!",
                        alias, name, nameSpace));
                    return false;
                }

                curBank[alias] = name;

                List<string> namespaceList;
                if (m_aliasCache.TryGetValue(alias, out namespaceList) == false)
                {
                    namespaceList = new List<string>();
                    m_aliasCache.Add(alias, namespaceList);
                }
                // The namespace is recorded for the alias so the search overload below can find it
                // without knowing the namespace.
                namespaceList.Add(nameSpace);


                return true;
            }

            /// <summary>
            /// Exact lookup; returns null when either the namespace or the alias is unknown.
            /// </summary>
            public string Get(string nameSpace, string alias)
            {
                if (string.IsNullOrEmpty(nameSpace))
                    nameSpace = __LUA_GLOBAL_TABLE_NAME__;

                int index = 0;
                if (m_bank.TryGetValue(nameSpace, out index))
                {
                    AliasToRealName curBank = m_nlist[index];
                    string realName;
                    if (curBank.TryGetValue(alias, out realName))
                    {
                        return realName;
                    }
                }

                return null;
            }

            /// <summary>
            /// Resolves an alias without a namespace: returns null at once if the alias was never
            /// added; otherwise it searches the given namespaces (or the recorded ones when none
            /// are given) in order, and the first hit supplies the real name and namespace.
            /// </summary>
            public string Get(string alias, out string nameSpace, List<string> namespaceList)
            {
                nameSpace = string.Empty;

                List<string> foundInNamespaceList;
                if (m_aliasCache.TryGetValue(alias, out foundInNamespaceList) == false)
                {
                    return null;
                }

                int firstFound = -1;
                int foundCount = 0;
                string realName = null;

                // select most match
                if (namespaceList != null)
                {
                    // A caller's list, e.g. the current using list, replaces the recorded
                    // namespaces, so only namespaces in use are searched.
                    foundInNamespaceList = namespaceList;
                }

                for (int i = 0; i < foundInNamespaceList.Count; i++)
                {
                    string temp = Get(foundInNamespaceList[i], alias);
                    if (!string.IsNullOrEmpty(temp))
                    {
                        if (firstFound == -1)
                        {
                            firstFound = i;
                            realName = temp;
                            nameSpace = foundInNamespaceList[i];
                        }

                        foundCount++;
                    }
                }

                // More than one hit, e.g. an alias filed under both A and B with both in use, is
                // logged and breaks into an attached debugger; the first hit is still returned.
                if (foundCount > 1)
                {
                    ULDebug.LogError(string.Format("alias: \"{0}\" is ambiguous, multi-alias found!", alias));
                    Debugger.Break();
                }

                return realName;
            }

            private class AliasToRealName : Dictionary<string, string>
            {
                public AliasToRealName()
                {
                }
            }

            private List<AliasToRealName> m_nlist = new List<AliasToRealName>();
            private Dictionary<string, int> m_bank = new Dictionary<string, int>();
            /// <summary>
            /// Maps each alias to every namespace it was added under.
            /// </summary>
            private Dictionary<string, List<string>> m_aliasCache = new Dictionary<string, List<string>>();

        }

        #endregion

        #region GX log

        /// <summary>
        /// The Conditional attributes remove calls, including argument evaluation, from builds
        /// where neither UNITY_EDITOR nor DEBUG is defined.
        /// </summary>
        [Conditional("UNITY_EDITOR"), Conditional("DEBUG")]
        public static void Assert(bool cond, string msg = null)
        {
        }

        /// <summary>
        /// print to in client console, if error or not in editor use Log instead
        /// </summary>
        /// <param name="format"></param>
        /// <param name="obj"></param>
        public static void Print(string format, params object[] obj)
        {
            UDebug.Print(format, obj);
        }

        /// <summary>
        /// print to in client console, if error or not in editor use Log instead
        /// </summary>
        /// <param name="format"></param>
        /// <param name="obj"></param>
        public static void Print(string s)
        {
            UDebug.Print(s);
        }

        [Conditional("UNITY_EDITOR"), Conditional("DEBUG")]
        public static void Log(object o)
        {
        }

        public static void LogError(object o)
        {
            ULDebug.LogError(o);
        }

        [Conditional("DEBUG"), Conditional("UNITY_EDITOR")]
        public static void Log(string format, params object[] args)
        {
        }

        public static void LogError(string format, params object[] args)
        {
            // With no arguments the text is logged verbatim, so a message containing braces, e.g.
            // "{x}", does not go through string.Format and cannot throw FormatException.
            ULDebug.LogError(args.Length == 0 ? format : string.Format(format, args));
        }

        #endregion debug

        #region error function


        // report compile error
        // return an reference for function format debug.traceback
        public static int ReportCompileError(ILuaState state)
        {
            // Reads the message at the top of the stack, logs it if non-empty and returns no
            // results.
            string message = state.ToString(-1);
            if (!string.IsNullOrEmpty(message))
            {
                LogError("Compile error: {0}\n", message);
            }
            return 0;
        }


        // report running time error
        // return an reference for function format debug.traceback
        public static int ReportRunTimeError(ILuaState state)
        {
            // Logs the frames through CallStack first and the message afterwards, and returns no
            // results.
            string errorMessage = state.ToString(-1);

            if (errorMessage != null)
            {
                string msg = string.Format("Running error: {0}\n", errorMessage);
                CallStack(state, 0);
                // The empty argument array makes LogError print msg verbatim, so braces in the Lua
                // error text are safe from string.Format.
                LogError(msg, new object[0]);
            }

            return 0;
        }

        /// <summary>
        /// Message-handler style: a string in slot 1 is returned as is; otherwise debug.traceback
        /// is called with slot 1 and level 2, and its result is returned; when debug or traceback
        /// is missing, the value then on top is returned.
        /// </summary>
        static int traceback(ILuaState L)
        {
            if (L.IsString(1))
            {
                return 1;
            }

            L.GetGlobal("debug");
            if (!L.IsTable(-1))
            {
                L.Pop(1);
                return 1;
            }

            L.GetField(-1, "traceback");
            if (!L.IsFunction(-1))
            {
                L.Pop(2);
                return 1;
            }

            L.PushValue(1);
            L.PushInteger(2);
            // Calls debug.traceback with slot 1 and level 2, replacing the function and arguments
            // with one result.
            L.Call(2, 1);

            return 1;
        }

        #endregion error function end

        #region help function


        public static string ROOT
        {
            get
            {
                return FileUtils.LUAFILE_LUA_ROOT;
            }
        }

        /// <summary>
        /// Package loader: resolves the module name through FixSourceFileName, preferring .luac
        /// over .lua, and returns the loaded chunk as its one result, or no results when neither
        /// file exists.
        /// </summary>
        public static int loader_Luac(ILuaState L)
        {
            string fileName = L.L_CheckString(1);

            bool fromBin = false;
            fileName = FixSourceFileName(fileName, out fromBin);
            if (!string.IsNullOrEmpty(fileName))
            {
                // A load failure raises a Lua error carrying the module name, the resolved file
                // and the loader's message.
                if (L.L_LoadFile(fileName) != ThreadStatus.LUA_OK)
                    L.L_Error("error loading module {0} from file {1} :\n\t{2}", L.ToString(1), fileName, L.ToString(-1));

                return 1;
            }

            return 0;
        }

        public static void PrintLuaStackTop(ILuaState L)
        {
            int stackTop = L.GetTop();
            if (stackTop > 0)
            {
                LuaType luaType = L.Type(-1);
                string luaString = L.L_ToString(-1);

                // restore stacktop
                L.SetTop(stackTop);
            }
        }

        public static void SetStackTop(int top, ILuaState L = null)
        {
            // A null state means the main thread that LuaTasker provides.
            L = L ?? LuaTasker.GetLuaMainThread();

            L.SetTop(top);
        }

        public static int GetStackTop(ILuaState L = null)
        {
            L = L ?? LuaTasker.GetLuaMainThread();

            return L.GetTop();
        }

        /// <summary>
        /// Used as the PCall message handler by VCall and RCall: prints the error at the top and
        /// logs the Lua frames starting at level 0, returning no results.
        /// </summary>
        public static int OnError(ILuaState L)
        {
            Print(L.ToString(-1));

            CallStack(L, 0);

            return 0;
        }

        /// <summary>
        /// Logs one frame per level by recursing from n until GetStack fails; level 0 is preceded
        /// by a header and marked with an arrow.
        /// </summary>
        public static void CallStack(ILuaState _L, int n)
        {
            LuaDebug dbg = new LuaDebug();

            if (_L.GetStack(n, dbg))
            {
                // GetInfo is called on the concrete LuaState, so the state passed in must be one.
                var L = _L as LuaState;
                L.GetInfo("nSlu", dbg);

                string indent = string.Empty;
                if (n == 0)
                {
                    indent = "->\t";
                    LogError("\t<call stack>");
                }
                else
                {
                    indent = "\t";
                }

                if (dbg.Name != null && dbg.Name.Length > 0)
                {
                    LogError("{0}{1}() : line {2} [{3} : line {4}]", indent, dbg.Name, dbg.CurrentLine, dbg.Source, dbg.LastLineDefined);
                }
                else
                {
                    LogError("{0}unknown : line {1} [{2} : line {3}]", indent, dbg.CurrentLine, dbg.Source, dbg.LastLineDefined);
                }

                CallStack(L, n + 1);
            }
        }

        /// <summary>
        /// Runs traceback directly on the current stack and returns the string left on top; that
        /// value stays on the stack.
        /// </summary>
        public static string GetCallStackInfo(ILuaState L, int n = 0)
        {
            LuaTinker.traceback(L);
            return L.ToString(-1);
        }

        /// <summary>
        /// Appends loader to package.loaders unless the same delegate is already there; returns
        /// true only after an insert, and the finally block restores the stack height in every
        /// outcome, including after a raised error.
        /// </summary>
        public static bool AddLoader(ILuaState L, CSharpFunctionDelegate loader)
        {
            bool bInserted = false;
            int top = L.GetTop();
            try
            {
                L.GetGlobal("package");
                if (L.IsTable(-1))
                {
                    L.GetField(-1, "loaders");
                    // << package top1
                    if (!L.IsTable(-1))
                    {
                        // L_Error raises a Lua error, so the return below it does not run.
                        L.L_Error("package.loaders must be a table");
                        return bInserted;
                    }
                    // L_Len honours a __len metamethod, unlike the raw accesses in the loop.
                    int len = L.L_Len(-1);

                    // check if the loader has been added, avoid duplicate
                    for (int i = 1; i <= len; i++)
                    {
                        L.RawGetI(-1, i);
                        // << section top2
                        if (L.IsFunction(-1))
                        {
                            // A loader counts as a duplicate only if it is a C# closure wrapping
                            // the same delegate.
                            LuaCsClosureValue cs = L.ToObject(-1) as LuaCsClosureValue;
                            if (cs != null && cs.F == loader)
                            {
                                L.L_Error("loader has been alreadly loaded!");
                                return bInserted;
                            }
                        }
                        L.Pop(1);
                        // >> section top1
                    }
                    // push loader
                    L.PushCSharpFunction(loader);
                    // Appends at the slot after the current length, e.g. 4 existing loaders put
                    // the new one at 5.
                    L.RawSetI(-2, len + 1);

                    // >> package top
                    L.Pop(1);

                    bInserted = true;
                }
                // >> nil
                L.Pop(1);
            }
            finally
            {
                // Restores the height even after L_Error raises, since the finally block runs as
                // the exception leaves.
                L.SetTop(top);
            }
            return bInserted;
        }

        /// <summary>
        /// Joins root (or ROOT when root is empty) with the file name and normalises separators,
        /// e.g. root "data\lua" and "a.lua" give "data/lua/a.lua"; a rooted file name replaces the
        /// root, as Path.Combine does.
        /// </summary>
        public static string GetFullPath(string filename, string root = null)
        {
            if (string.IsNullOrEmpty(root))
                filename = Path.Combine(ROOT, filename);
            else
                filename = Path.Combine(root, filename);
            filename = filename.Replace('\\', '/');
            return filename;
        }

        public static bool FileReadable(string filename, string root = null)
        {
            return File.Exists(GetFullPath(filename, root));
        }

        /// <summary>
        /// Strips any extension and tries name.luac, then name.lua, under root; e.g. "player.lua"
        /// becomes "player", then "player.luac" is checked before "player.lua". A name already
        /// ending in .luac is returned unchanged without any existence check.
        /// </summary>
        public static string FixSourceFileName(string fileName, out bool fromBin, string root = null)
        {
            int lastIndexOfDot = fileName.LastIndexOf('.');
            if (lastIndexOfDot != -1)
            {
                string extension = fileName.Substring(lastIndexOfDot + 1);
                // The comparison ignores case, so "X.LUAC" is also taken as binary.
                if (extension.Equals("luac", StringComparison.CurrentCultureIgnoreCase))
                {
                    fromBin = true;
                    return fileName;
                }

                // Everything after the last dot is dropped, whatever that text is.
                fileName = fileName.Substring(0, lastIndexOfDot);
            }

            // Capacity for the base name plus the five-character ".luac".
            StringBuilder fileNameWithExt = new StringBuilder(fileName.Length + 5);
            fileNameWithExt.Append(fileName);

            fromBin = true;
            fileNameWithExt.Append(__BinFileExt__);
            string luacFileName = fileNameWithExt.ToString();
            if (!FileReadable(luacFileName, root))
            {
                fileNameWithExt.Length = 0; //clear stringbuilder
                fileNameWithExt.Append(fileName);

                fromBin = false;
                fileNameWithExt.Append(__SourceFileExt__);
                luacFileName = fileNameWithExt.ToString();
                if (!FileReadable(luacFileName, root))
                    return string.Empty;
            }

            // Returns the path relative to root, not the full path that FileReadable checked.
            return luacFileName;
        }

        #endregion

        #region debug

        /// <summary>
        /// Prints every stack slot from the top down with its Lua type and value; types without a
        /// case, e.g. the uint64 type, produce no line, and the height is restored afterwards.
        /// </summary>
        public static void DumpStack(ILuaState L)
        {
            int top = L.GetTop();

            try
            {
                Print("LuaDumpStack: size = {0}", top);

                StringBuilder sb = new StringBuilder();
                for (int i = top; i >= 1; --i)
                {
                    LuaType t = L.Type(i);
                    switch (t)
                    {
                        case LuaType.LUA_TSTRING:
                            sb.AppendFormat("[{0}] = String, {1}\n", i,  L.ToString(i));
                            break;
                        case LuaType.LUA_TBOOLEAN:
                            sb.AppendFormat("[{0}] = Boolean: {1}\n", i, L.ToBoolean(i));
                            break;
                        case LuaType.LUA_TNUMBER:
                            sb.AppendFormat("[{0}] = Number: {1}\n", i, L.ToNumber(i));
                            break;
                        case LuaType.LUA_TTABLE:
                            sb.AppendFormat("[{0}] = Table: {1}\n", i, L.ToObject(i));
                            break;
                        case LuaType.LUA_TFUNCTION:
                            sb.AppendFormat("[{0}] = Function: {1}\n", i, L.ToObject(i));
                            break;
                        case LuaType.LUA_TUSERDATA:
                            sb.AppendFormat("[{0}] = UserData: {1}\n", i, L.ToObject(i));
                            break;
                        case LuaType.LUA_TTHREAD:
                            sb.AppendFormat("[{0}] = Thread: {1}\n", i, L.ToObject(i));
                            break;
                        case LuaType.LUA_TLIGHTUSERDATA:
                            sb.AppendFormat("[{0}] = LightUserData: {1}\n", i, L.ToUserData(i));
                            break;
                        case LuaType.LUA_TNIL:
                            sb.AppendFormat("[{0}] = nil\n", i);
                            break;
                    }
                }

                string s = sb.ToString();
                Print(s);
            }
            finally
            {
                L.SetTop(top);
            }
        }

        #endregion debug end

        #region cs type help

        public enum LUA_GC
        {
            Stop = 0,
            Restart = 1,
            Collect = 2,
            Count = 3,
            Countb = 4,
            Step = 5,
            Setpause = 6,
            Setstepmul = 7,
            Setmajorinc = 8,
            IsRunning = 9,
            Gen = 10,
            Inc = 11,
        };

        #endregion type help end

        #region CachedType

        /// <summary>
        /// Registry reference to the class cache table, kept in the per-state Context; it is
        /// LUA_NOREF until Context.Initialize creates the table, and lookups through it then find
        /// nothing.
        /// </summary>
        private static int _ClassTypeLuaTableRef
        {
            get
            {
                return LuaTasker.GetTinkerContext()._classTypeLuaTableRef;
            }

            set
            {
                LuaTasker.GetTinkerContext()._classTypeLuaTableRef = value;
            }
        }

        #endregion

        #region register

        private static void DebugCheckMetaTable(ILuaState L, int metaTable)
        {
            L.GetField(metaTable, __META_NAMEINLUA_KEY__);
            if (!L.IsNil(-1) && L.Type(-1) != LuaType.LUA_TSTRING)
            {
            }
            // Pops the looked-up value, leaving the stack as it was.
            L.Pop(1);
        }


        /// <summary>
        /// Installed by AddRegisterHelper into every class metatable, so Lua can chain definitions
        /// on the returned table, e.g. meta:field(...):prop(...):EndDefine(); each Reg* function
        /// returns the table again for the next call.
        /// </summary>
        static UniLua.NameFuncPair[] ClassRegisterHelperLib = new NameFuncPair[9] {
            new NameFuncPair("ctor", _RegCtor),
            new NameFuncPair("base", _BaseClass),
            new NameFuncPair("field", _RegField),
            new NameFuncPair("prop", _RegProp),
            new NameFuncPair("method", _RegMethod),
            new NameFuncPair("sfield", _RegSField),
            new NameFuncPair("sprop", _RegSProp),
            new NameFuncPair("smethod", _RegSMethod),
            new NameFuncPair("EndDefine", _UnRegisterHelper)
        };

        static Common.TypeHelper _CurrentTypeHelper
        {
            get
            {
                // Both accessors read the Context of the current state, so type lookups and
                // aliases are per state.
                return LuaTasker.GetTinkerContext()._typeHelper;
            }
        }

        static AliasBank _CurrentAliasBank
        {
            get
            {
                return LuaTasker.GetTinkerContext()._aliasBank;
            }
        }

        /// <summary>
        /// Stores the metatable at metaTable (an absolute index, since values are pushed above it)
        /// in the registry cache under the type's FullName; the stack height is restored in the
        /// finally block.
        /// </summary>
        private static bool CacheType(ILuaState L, Type type, int metaTable)
        {
            bool bRet = false;

            DebugCheckMetaTable(L, metaTable);

            int top = L.GetTop();

            try
            {
                // get global table
                L.RawGetI(LuaDef.LUA_REGISTRYINDEX, _ClassTypeLuaTableRef);

                // When the cache is not a table (e.g. before Initialize) nothing is stored.
                if (L.IsTable(-1))
                {
                    int globalTable = L.GetTop();

                    // push key
                    L.PushString(type.FullName);

                    // push value
                    L.PushValue(metaTable);

                    // save
                    L.RawSet(globalTable);
                }
            }
            finally
            {
                L.SetTop(top);
            }

            return bRet;
        }

        /// <summary>
        /// Returns the Type only when the cache holds a table for this FullName whose __fullname
        /// matches and whose __ctype is light userdata holding a Type; the stack is restored on
        /// every path.
        /// </summary>
        public static Type IsTypeCached(ILuaState L, Type type)
        {
            int top = L.GetTop();

            Type cstype = null;
            try
            {
                string n = type.FullName;

                L.RawGetI(LuaDef.LUA_REGISTRYINDEX, _ClassTypeLuaTableRef);
                if (L.IsTable(-1))
                {
                    L.GetField(-1, n);
                    if (L.IsTable(-1))
                    {
                        // double check
                        L.GetField(-1, __META_FULLNAMEINLUA_KEY__);
                        if (L.IsString(-1))
                        {
                            string checkFullName = L.ToString(-1);
                            if (checkFullName == type.FullName)
                            {
                                L.Pop(1);
                                L.GetField(-1, __META_CSTYPE_KEY__);

                                // sucessfully get cached 
                                if (L.Type(-1) == LuaType.LUA_TLIGHTUSERDATA)
                                {
                                    cstype = L.ToUserData(-1) as Type;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }

            return cstype;
        }

        private static bool TryPushNamespaceTable(ILuaState L, List<string> namespaces, out int tableIndex)
        {
            // Pushes a nil placeholder first, so tableIndex is never left unset; every outcome
            // grows the stack, and nothing is created or cleaned up here.
            L.PushNil(); //placeholder: global table
            tableIndex = L.GetTop();

            if (namespaces != null && namespaces.Count > 0)
            {
                L.GetGlobal(namespaces[0]);

                if (!L.IsTable(-1))
                {
                    // A missing namespace stops the walk with false, leaving the partial pushes on
                    // the stack.
                    return false;
                }

                int top = L.GetTop();

                for (int i = 1; i < namespaces.Count; i++)
                {
                    // Each level is fetched from the previous one, e.g. ["A","B"] pushes A and
                    // then A.B, and tableIndex ends at A.B's slot.
                    L.GetField(top, namespaces[i]);

                    if (!L.IsTable(-1))
                    {
                        return false;
                    }
                    top = L.GetTop();
                }

                tableIndex = top;
                return true;
            }
            else
            {
                // No namespace means the global table.
                L.GetGlobal(__LUA_GLOBAL_TABLE_NAME__);
                tableIndex = L.GetTop();
                return true;
            }
        }

        private static bool TryPushNamespaceTable(ILuaState L, string typeNameInLua, out int tableIndex)
        {
            // The type helper splits the type name into namespace parts.
            List<string> namespaces = _CurrentTypeHelper.GetNamespaceList(typeNameInLua);

            return TryPushNamespaceTable(L, namespaces, out tableIndex);
        }

        /// <summary>
        /// create if necessary
        /// </summary>
        /// <param name="L"></param>
        /// <param name="namespaces"></param>
        /// <returns></returns>
        private static int PushNamespaceTable(ILuaState L, string[] namespaces)
        {
            // Walks or creates the nested namespace tables, leaving one table per level on the
            // stack, and returns the slot of the innermost, e.g. ["Game","UI"] leaves Game and
            // Game.UI and returns Game.UI's slot.
            if (namespaces != null && namespaces.Length > 0)
            {
                L.GetGlobal(namespaces[0]);

                if (!L.IsTable(-1))
                {
                    // create new table
                    L.NewTable();

                    // set table to global
                    L.PushValue(-1);
                    // The copy is consumed by SetGlobal so the new table stays on the stack.
                    L.SetGlobal(namespaces[0]);
                }

                int top = L.GetTop();

                for (int i = 1; i < namespaces.Length; i++)
                {
                    L.GetField(top, namespaces[i]);

                    if (!L.IsTable(-1))
                    {
                        // create new table
                        L.NewTable();

                        // set field, table:  table(top) [ name ] = value(top+1)
                        L.PushString(namespaces[i]);
                        L.PushValue(-2);
                        // SetTable pops the key and the copy, leaving the new table on top for the
                        // next level.
                        L.SetTable(top);
                    }

                    top = L.GetTop();
                }

                if (L.IsTable(top))
                {
                    // set namespaces
                    L.PushString(Common.TypeHelper.LinkNamespace(namespaces));
                    // Tags the innermost table with its dotted namespace; _Using compares this tag
                    // with the requested name.
                    L.SetField(top, __NAMESPACE_FULLNAME__);
                }

                return top;
            }
            else
            {
                L.GetGlobal(__LUA_GLOBAL_TABLE_NAME__);

                //set namespaces
                L.PushString(__LUA_GLOBAL_TABLE_NAME__);
                // Tags the global table itself with "_G".
                L.SetField(-2, __NAMESPACE_FULLNAME__);

                return L.GetTop();
            }
        }

        /// <summary>
        /// Same walk-and-create as the array overload, but the parts come from the type and the tag
        /// is Type.Namespace.
        /// </summary>
        private static int PushNamespaceTable(ILuaState L, Type type)
        {
            string[] nameSpaces = Common.TypeHelper.GetNamespaceList(type);
            if (nameSpaces != null && nameSpaces.Length > 0)
            {
                L.GetGlobal(nameSpaces[0]);

                if (!L.IsTable(-1))
                {
                    // create new table
                    L.NewTable();

                    // set table to global
                    L.PushValue(-1);
                    L.SetGlobal(nameSpaces[0]);
                }

                int top = L.GetTop();

                for (int i = 1; i < nameSpaces.Length; i++)
                {
                    L.GetField(top, nameSpaces[i]);

                    if (!L.IsTable(-1))
                    {
                        // create new table
                        L.NewTable();

                        // set field, table:  table(top) [ name ] = value(top+1)
                        L.PushString(nameSpaces[i]);
                        L.PushValue(-2);
                        L.SetTable(top);
                    }

                    top = L.GetTop();
                }

                if (L.IsTable(top))
                {
                    // set namespaces
                    L.PushString(type.Namespace);
                    // Tags with Type.Namespace rather than re-joining the parts.
                    L.SetField(top, __NAMESPACE_FULLNAME__);
                }

                return top;
            }
            else
            {
                L.GetGlobal(__LUA_GLOBAL_TABLE_NAME__);

                //set namespaces
                L.PushString(__LUA_GLOBAL_TABLE_NAME__);
                L.SetField(-2, __NAMESPACE_FULLNAME__);

                return L.GetTop();
            }
        }

        public static bool PushMeta(ILuaState L, Type type)
        {
            // global table
            L.RawGetI(LuaDef.LUA_REGISTRYINDEX, _ClassTypeLuaTableRef);

            // Pushes exactly one value, the cached metatable, on success and nothing on failure;
            // PushObject, GPush and _BaseClass rely on that shape.
            if (L.IsTable(-1))
            {
                // The lookup is by exact FullName, so an instance of a derived type without its
                // own entry gets no metatable.
                L.GetField(-1, type.FullName);

                if (L.IsTable(-1))
                {
                    L.Remove(-2); // remove global table
                    return L.IsTable(-1); // return cached meta table
                }
                else
                {
                    L.Pop(2); // pop nil and global talbe
                    return false; // no built meta table
                }
            }
            else
            {
                L.Pop(1);
                return false; // no global table
            }
        }

        /// <summary>
        /// Searches the __parent chain of the table on top for the key in slot 2; it always leaves
        /// the last table searched plus the found value, or nil, on top, e.g. Derived lacks "Name"
        /// and Base has it, leaving [.., BaseMeta, member].
        /// </summary>
        static void InvokeParent(ILuaState L)
        {
            L.PushString(__LUA_PARENT_KEY__);
            L.RawGet(-2);

            if (L.IsTable(-1))
            {
                // Replaces the current table with its parent before looking the key up there.
                L.Remove(-2);

                L.PushValue(2);
                L.RawGet(-2);

                if (!L.IsNil(-1))
                {
                    // return founded result
                }
                else
                {
                    L.Remove(-1);

                    // not found, then find parent
                    InvokeParent(L);
                }
            }
            else
            {
                // Drops the non-table __parent value and pushes nil to report that the chain ended
                // without a hit.
                L.Remove(-1);
                L.PushNil();
            }
        }

        /// <summary>
        /// __index handler: looks the key up raw in the metatable of slot 1, then along __parent; a
        /// descriptor is asked for its value, while any other entry (method closure, helper
        /// function, __name) is returned as is.
        /// </summary>
        static int MetaGet(ILuaState L)
        {
            // Slot 1 is either an object's light userdata or a class's static table, whose
            // metatable is the class metatable itself.
            L.GetMetaTable(1);
            L.PushValue(2);
            L.RawGet(-2);

            if (L.IsNil(-1))
            {
                L.Remove(-1);
                InvokeParent(L);

                if (L.IsNil(-1))
                {
                    L.Pop(1);
                    LogError("can't find '{0}' class variable. (forgot registering class variable ?)", L.ToString(2));

                    // Returning no results makes the lookup yield nil in Lua after the error is
                    // logged.
                    return 0;
                }
            }

            if (L.Type(-1) == LuaType.LUA_TLIGHTUSERDATA)
            {
                MemberBase mem = L.ToUserData(-1) as MemberBase;
                if (mem != null)
                {
                    mem.Get(L);
                    // Removes the metatable below the value the descriptor pushed, so the one
                    // result is that value.
                    L.Remove(-2);
                    return 1;
                }
            }

            // Drops the metatable below a non-descriptor entry so that entry is the single result.
            L.Remove(-2);

            return 1;
        }

        /// <summary>
        /// __newindex handler: finds the key like MetaGet and hands slot 3 to a descriptor's Set;
        /// an unknown key is only logged, and nothing is ever stored raw on the object.
        /// </summary>
        static int MetaSet(ILuaState L)
        {
            L.GetMetaTable(1);
            L.PushValue(2);
            L.RawGet(-2);

            if (L.IsNil(-1))
            {
                L.Remove(-1);
                InvokeParent(L);

                if (L.IsNil(-1))
                {
                    L.Pop(1);
                    LogError("can't find '{0}' class variable. (forgot registering class variable ?)", L.ToString(2));

                    return 0;
                }
            }

            if (L.Type(-1) == LuaType.LUA_TLIGHTUSERDATA)
            {
                MemberBase mem = L.ToUserData(-1) as MemberBase;
                if (mem != null)
                {
                    // A key that maps to something other than a descriptor, e.g. a method closure,
                    // is ignored silently.
                    mem.Set(L);
                }
            }

            // Discards everything pushed during the lookup; no results are returned.
            L.SetTop(3);

            return 0;
        }

        static int PushClassMetaTable(ILuaState L, Type type, string aliasName)
        {
            // push a meta table as pseudo-metatable
            L.NewTable();
            // meta is absolute, so the RawSet calls below can use -3 while the stack above stays
            // balanced.
            int meta = L.GetTop();

            // fill the meta table 
            AddRegisterHelper(L, meta);

            // __fullname
            L.PushString(__META_FULLNAMEINLUA_KEY__);
            {
                // IsTypeCached checks this value against the requested type.
                L.PushString(type.FullName);
                L.RawSet(-3);
            }

            // __name
            L.PushString(__META_NAMEINLUA_KEY__);
            {
                L.PushString(GetNameInLua(type, aliasName));
                L.RawSet(-3);
            }

            // __ctype
            L.PushString(__META_CSTYPE_KEY__);
            {
                // The Type object itself is stored, so the Reg* functions can recover it with
                // ToUserData.
                L.PushLightUserData(type);
                L.RawSet(-3);
            }

            // __index
            L.PushString(__LUA_META_METHOD_GET__);
            // Member reads on objects and on the static table are routed through MetaGet.
            L.PushCSharpClosure(MetaGet, 0);
            L.RawSet(-3);

            // __newindex
            L.PushString(__LUA_META_METHOD_SET__);
            L.PushCSharpClosure(MetaSet, 0);
            L.RawSet(-3);

            // static instance table
            L.PushString(__LUA_META_STATIC_INSTANCE__);
            {
                // The static table is what DefineClass publishes under the class name; with meta
                // as its metatable, static members, constructors and helpers are reached through
                // MetaGet.
                L.NewTable();

                // also set the metatable for static
                L.PushValue(meta);
                // SetMetaTable pops the copy of meta; RawSet(-3) then stores the static table
                // under its key, leaving meta on top.
                L.SetMetaTable(-2);

                L.RawSet(-3);
            }

            return meta;
        }

        /// <summary>
        /// A non-empty alias wins; otherwise the name comes from the type helper's generic-aware
        /// string for the type.
        /// </summary>
        public static string GetNameInLua(Type type, string aliasName = null)
        {
            if (string.IsNullOrEmpty(aliasName))
            {
                return TypeHelper.ToGenericTypeString(type);
            }

            return aliasName;
        }

        /// <summary>
        /// Handles meta:prop(name[, alias]): resolves the property on the type stored under
        /// __ctype, stores a descriptor under the alias or member name, and returns the table for
        /// chaining; any failure returns no results, so a chained call on the result then errors in
        /// Lua.
        /// </summary>
        private static int RegProp(ILuaState L, BindingFlags bindFlags)
        {
            int table = 1;
            if (L.IsTable(table))
            {
                string propName = L.ToString(2);
                // The optional third argument is used only when it is a string; anything else
                // means no alias.
                string alias = (L.GetTop() > 2 && L.IsString(3)) ? L.ToString(3) : string.Empty;

                string signatureInType, memberInType;
                bool bHasSignature = _CurrentTypeHelper.ParseMemberSignature(propName, out signatureInType, out memberInType);

                // 不包含类型签名，整串都视为 MemberInType, Signature 为空串
                if (!bHasSignature)
                {
                    memberInType = propName.Trim();
                    signatureInType = string.Empty;
                }

                if (!string.IsNullOrEmpty(memberInType))
                {
                    // The __ctype value stays on the stack; the copy of the table pushed at the
                    // end is still the returned top value.
                    L.GetField(table, __META_CSTYPE_KEY__);
                    Type type = L.ToUserData(-1) as Type;

                    if (type != null)
                    {
                        // Several properties can share one name, e.g. indexers, so the signature
                        // is used to pick one by type.
                        MemberInfo[] propertys = type.GetMember(memberInType, MemberTypes.Property, bindFlags);

                        if (propertys != null && propertys.Length > 0)
                        {
                            //find property
                            MemberInfo pi = null;
                            PropertyInfo piTemp = null;

                            if (!string.IsNullOrEmpty(signatureInType))
                            {
                                if (propertys.Length > 0)
                                {
                                    // With a signature, the first property whose type equals the
                                    // resolved signature type is taken; none matching leaves pi
                                    // null and logs below.
                                    Type signatureType = _CurrentTypeHelper.FindType(signatureInType);
                                    for (int i = 0; i < propertys.Length; i++)
                                    {
                                        var prop = propertys[i];
                                        piTemp = prop as PropertyInfo;
                                        if (piTemp.PropertyType == signatureType)
                                        {
                                            pi = prop;
                                            break;
                                        }

                                        piTemp = null;
                                    }
                                }
                                else
                                {
                                    piTemp = propertys[0] as PropertyInfo;
                                    if (piTemp.PropertyType == _CurrentTypeHelper.FindType(signatureInType))
                                    {
                                        pi = propertys[0];
                                    }
                                }
                            }
                            else
                            {
                                pi = propertys[0];
                            }

                            if (pi != null)
                            {
                                if (piTemp == null)
                                {
                                    piTemp = pi as PropertyInfo;
                                }

                                // set member of property into meta table
                                if (string.IsNullOrEmpty(alias))
                                    L.PushString(memberInType);
                                else
                                    L.PushString(alias);

                                // The binding flags decide the descriptor kind, so the same entry
                                // point serves prop and sprop.
                                if ((bindFlags & BindingFlags.Static) != 0)
                                {
                                    // A new descriptor object is created per registration and
                                    // stored as light userdata in the metatable.
                                    L.PushLightUserData(new StaticProperty(piTemp));
                                }
                                else
                                {
                                    L.PushLightUserData(new InstanceProperty(piTemp));
                                }

                                L.RawSet(table);

                                //push a copy of table for chaining operation
                                L.PushValue(table);

                                // Returns the copy of the metatable as the one result, so another
                                // registration can be chained on it.
                                return 1;
                            }
                            else
                            {
                                LogError("There is no such property: {0} with type {1} in {2}", memberInType, signatureInType, type.FullName);
                            }

                        }
                        else
                        {
                            LogError("There is no such property: {0} in {1}", propName, type.FullName);
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Field counterpart of RegProp: same arguments, signature handling, descriptor storage and
        /// chaining result.
        /// </summary>
        private static int RegField(ILuaState L, BindingFlags bindFlags)
        {
            int table = 1;
            if (L.IsTable(table))
            {
                string fieldName = L.ToString(2);
                string alias = (L.GetTop() > 2 && L.IsString(3)) ? L.ToString(3) : string.Empty;

                string signatureInType, memberInType;
                bool bHasSignature = _CurrentTypeHelper.ParseMemberSignature(fieldName, out signatureInType, out memberInType);

                // 不包含类型签名，整串都视为 MemberInType, Signature 为空串
                if (!bHasSignature)
                {
                    memberInType = fieldName.Trim();
                    signatureInType = string.Empty;
                }

                if (!string.IsNullOrEmpty(memberInType))
                {
                    L.GetField(table, __META_CSTYPE_KEY__);
                    Type type = L.ToUserData(-1) as Type;

                    if (type != null)
                    {
                        // Field names are unique per type, but a static and an instance lookup
                        // differ by bindFlags.
                        MemberInfo[] fields = type.GetMember(memberInType, MemberTypes.Field, bindFlags);

                        if (fields != null && fields.Length > 0)
                        {
                            //find field
                            MemberInfo fi = null;
                            FieldInfo fiTemp = null;
                            if (!string.IsNullOrEmpty(signatureInType))
                            {
                                if (fields.Length > 0)
                                {
                                    // A field is chosen only if its declared type equals the
                                    // resolved signature type.
                                    Type signatureType = _CurrentTypeHelper.FindType(signatureInType);
                                    for (int i = 0; i < fields.Length; i++)
                                    {
                                        var field = fields[i];
                                        fiTemp = field as FieldInfo;
                                        if (fiTemp.FieldType == signatureType)
                                        {
                                            fi = field;
                                            break;
                                        }
                                        fiTemp = null;
                                    }
                                }
                                else
                                {
                                    fiTemp = fields[0] as FieldInfo;
                                    if (fiTemp.FieldType == _CurrentTypeHelper.FindType(signatureInType))
                                    {
                                        fi = fields[0];
                                    }
                                }
                            }
                            else
                            {
                                fi = fields[0];
                            }

                            if (fi != null)
                            {
                                if (fiTemp == null)
                                {
                                    fiTemp = fi as FieldInfo;
                                }

                                // set member of field into meta table
                                if (string.IsNullOrEmpty(alias))
                                    L.PushString(memberInType);
                                else
                                    L.PushString(alias);

                                // Static flags produce a StaticField descriptor, which ignores the
                                // object slot.
                                if ((bindFlags & BindingFlags.Static) != 0)
                                {
                                    L.PushLightUserData(new StaticField(fiTemp));
                                }
                                else
                                {
                                    L.PushLightUserData(new InstanceField(fiTemp));
                                }

                                L.RawSet(table);

                                //push a copy of table for chaining operation
                                L.PushValue(table);

                                // One result, the metatable copy, for chaining.
                                return 1;
                            }
                            else
                            {
                                LogError("There is no such field: {0} with type {1} in {2}", memberInType, signatureInType, type.FullName);
                            }

                        }
                        else
                        {
                            LogError("There is no such field: {0} in {1}", fieldName, type.FullName);
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Handles meta:method(signature[, alias]): the signature is parsed into return type, name
        /// and parameter types, the type helper picks the matching overload, and a closure carrying
        /// the MethodInfo is stored under the alias or name.
        /// </summary>
        private static int RegMethod(ILuaState L, BindingFlags bindFlags)
        {
            int table = 1;
            if (L.IsTable(table))
            {
                string methodSig = L.ToString(2);
                string alias = (L.GetTop() > 2 && L.IsString(3)) ? L.ToString(3) : string.Empty;

                string returnType, methodName;
                List<string> sigForParams, commentForParams;
                // Only the method name is checked afterwards; the parse result itself is not.
                bool ok = _CurrentTypeHelper.ParseMethodSignature(methodSig, out returnType, out methodName, out sigForParams, out commentForParams);

                if (!string.IsNullOrEmpty(methodName))
                {
                    L.GetField(table, __META_CSTYPE_KEY__);
                    Type type = L.ToUserData(-1) as Type;

                    if (type != null)
                    {
                        MethodInfo mi = null;
                        MethodInfo[] mbs = type.GetMember(methodName, MemberTypes.Method, bindFlags) as MethodInfo[];

                        if (mbs != null && mbs.Length > 0)
                        {
                            // Overload choice is left to the type helper; a null result registers
                            // nothing and returns no results without logging.
                            mi = _CurrentTypeHelper.SelectMethod(mbs, methodName, returnType, commentForParams, sigForParams);

                            if (mi != null)
                            {
                                if (string.IsNullOrEmpty(alias))
                                    L.PushString(methodName);
                                else
                                    L.PushString(alias);
                                // The MethodInfo becomes upvalue 1, so one invoker function serves
                                // every registered method.
                                L.PushLightUserData(mi);

                                if ((bindFlags & BindingFlags.Static) != 0)
                                {
                                    L.PushCSharpClosure(InvokeStaticMethod, 1);
                                }
                                else
                                {
                                    L.PushCSharpClosure(InvokeInstanceMethod, 1);
                                }

                                // MetaGet returns this closure unchanged, so Lua calls
                                // obj:Name(args) with the object in slot 1, or Class.Name(args)
                                // for static methods.
                                L.RawSet(table);

                                //push a copy of table for chaining operation
                                L.PushValue(table);

                                return 1;

                            }

                        }
                        else
                        {
                            LogError("There is no such method: {0} in {1}", methodSig, type.FullName);
                        }
                    }
                }
            }

            return 0;
        }

        #endregion

        #region static register function

        /// <summary>
        /// Handles meta:ctor([signature]): an optional comma-separated list of parameter type names
        /// selects the constructor; the parameterless case is stored as "new", others as "new_"
        /// plus the parameter count, and false is returned when nothing matches.
        /// </summary>
        static int _RegCtor(ILuaState L)
        {
            int table = 1;
            if (L.IsTable(table))
            {
                string signature = L.GetTop() > 1 ? L.ToString(2) : string.Empty;

                L.GetField(table, __META_CSTYPE_KEY__);
                Type type = L.ToUserData(-1) as Type;
                if (type != null)
                {
                    int typeOK = 0;
                    string[] sArays = null;
                    List<Type> ptypeList = null;
                    if (string.IsNullOrEmpty(signature) == false)
                    {
                        // E.g. "int, string" splits into two trimmed names resolved in order;
                        // resolution stops at the first unknown name.
                        sArays = signature.Split(',');
                        ptypeList = new List<Type>(sArays.Length);

                        for (int i = 0; i < sArays.Length; i++)
                        {
                            string typeString = sArays[i] = sArays[i].Trim();

                            var holder = _CurrentTypeHelper.ParseFullTypeName(typeString);
                            if (holder != null)
                            {
                                ptypeList.Add(holder.type);
                                typeOK++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // Every listed name must resolve; one failure leaves typeOK short of the
                    // count, so nothing is registered.
                    if (sArays == null || typeOK == sArays.Length)
                    {
                        ConstructorInfo constructor = null;

                        if (ptypeList != null && ptypeList.Count > 0)
                        {
                            // GetConstructor with the resolved types finds public instance
                            // constructors with exactly that parameter list.
                            constructor = type.GetConstructor(ptypeList.ToArray());
                        }
                        else
                        {
                            // Without a signature only a public parameterless constructor
                            // qualifies.
                            ConstructorInfo[] cis = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
                            if (cis != null)
                            {
                                for (int i = 0; i < cis.Length; i++)
                                {
                                    var ci = cis[i];
                                    if (ci.GetParameters().Length == 0)
                                    {
                                        constructor = cis[i];
                                    }
                                }
                            }
                        }

                        if (constructor != null)
                        {
                            if (typeOK == 0)
                            {
                                //change the new function, we add a _call on the lua object, named __call_metametable
                                L.PushString(__LUA_META_METHOD_NEW__);
                                L.PushLightUserData(constructor);
                                L.PushCSharpClosure(InvokeConstructor, 1);
                                L.RawSet(table);

                                L.NewTable();
                                L.PushString(__LUA_META_METHOD_CALL__);
                                L.PushLightUserData(constructor);
                                L.PushCSharpClosure(InvokeConstructor, 1);
                                L.RawSet(-3);
                                L.RawSet(table);
                            }
                            else
                            {
                                // E.g. a two-parameter constructor is stored as "new_2", so
                                // overloads with different counts can coexist while two with the
                                // same count overwrite each other.
                                L.PushString("new_" + typeOK);
                                L.PushLightUserData(constructor);
                                L.PushCSharpClosure(InvokeConstructor, 1);
                                L.RawSet(table);
                            }

                            // One result, the metatable copy, for chaining.
                            L.PushValue(table);
                            return 1;
                        }
                    }
                }
            }

            // A boolean result rather than nothing, so a chained call fails on false.
            L.PushBoolean(false);

            return 1;
        }

        /// <summary>
        /// static method
        /// </summary>
        /// <param name="L"></param>
        /// <returns></returns>
        static int _RegSMethod(ILuaState L)
        {
            // Public static members only; non-public methods are never found by either registrar.
            return RegMethod(L, BindingFlags.Public | BindingFlags.Static);
        }

        /// <summary>
        /// instance method
        /// </summary>
        /// <param name="L"></param>
        /// <returns></returns>
        static int _RegMethod(ILuaState L)
        {
            // Public instance methods; the invoker reads the object from slot 1.
            return RegMethod(L, BindingFlags.Public | BindingFlags.Instance);
        }

        #endregion


        #region Export functions

        /// <summary>
        /// Lua-facing: given a dotted namespace that the type helper knows, creates or fetches its
        /// tables, checks the tag, adds the namespace to the using list, and returns the innermost
        /// namespace table; any failure returns no results.
        /// </summary>
        static int _Using(ILuaState L)
        {
            if (L.IsString(1))
            {
                string nameSpace = L.ToString(1);
                if (!string.IsNullOrEmpty(nameSpace))
                {
                    if (TypeHelper.IsNamespaceExists(nameSpace))
                    {
                        // E.g. "Game.UI" becomes ["Game","UI"], giving tables Game and Game.UI.
                        string[] namespaces = nameSpace.Split('.');
                        PushNamespaceTable(L, namespaces);
                        if (L.IsTable(-1))
                        {
                            L.GetField(-1, __NAMESPACE_FULLNAME__);
                            string fullName = L.ToString(-1);
                            if (fullName != null && fullName == nameSpace)
                            {
                                // Pops the tag so the namespace table is the returned top value.
                                L.Pop(1);
                                _CurrentTypeHelper.AddNamespace(nameSpace);
                                return 1;
                            }
                        }
                    }
                    else
                    {
                        LogError("namespace: {0} doesn't exist!", nameSpace);
                    }
                }
            }

            return 0;
        }

        static int _ClearUsing(ILuaState L)
        {
            // Empties the using list in the current context, affecting later class-name
            // resolution.
            _CurrentTypeHelper.ClearNamespace();
            return 0;
        }

        /// <summary>
        /// Returns two values, true plus the class table or false plus nil, through
        /// TryGetClassMetaTable; a non-string argument gives a single false.
        /// </summary>
        static int _IsClassDefined(ILuaState L)
        {
            if (L.IsString(1))
            {
                string typeFullName = L.ToString(1);

                return TryGetClassMetaTable(L, typeFullName);
            }

            L.PushBoolean(false);

            return 1;
        }


        static int _GetClassMetaTable(ILuaState L)
        {
            // Only the top value is returned, i.e. the class table or nil (or false for a
            // non-string argument).
            _IsClassDefined(L);

            return 1;
        }

        /// <summary>
        /// Lua-facing DefineClass(name[, alias]): resolves the C# type, returns the existing class
        /// table if the type is cached and found, and otherwise builds the metatable, publishes it
        /// in the type's namespace table, caches it and returns it for the registration chain.
        /// </summary>
        static int _DefineClass(ILuaState L)
        {
            string className = L.ToString(1);
            string aliasName = string.Empty;
            if (L.Type(2) == LuaType.LUA_TSTRING)
            {
                aliasName = L.ToString(2);
            }

            TypeHelper.TypeHolder holder = _CurrentTypeHelper.ParseFullTypeName(className);
            if (holder == null)
            {
                LogError("class type not found: {0}", className);
                // Prints the using list to help see why the name did not resolve.
                _PrintUsingList(L);
                return 0;
            }

            Type type = holder.type;

            // 检查是否重复导出类，这里没区分 NameSpace 和全局NameSpace
            Type cachedType = IsTypeCached(L, type);

            // For a cached type the table found by name is returned; that is the static table
            // published under the class name, while a first definition returns the metatable
            // itself.
            if (cachedType != null)
            {
                TryGetClassMetaTable(L, className);

                // 全局命名空间也含有META_FULLNAMEINLUA_KEY__ 检查
                if (L.ToBoolean(-2))
                {
                    // remove global table
                    L.Remove(-2);
                    // Removing the boolean leaves the found table as the one result.
                    return 1; // already cached
                }

                // Drops the false/nil pair before building a fresh definition.
                L.Pop(2);
            }

            int table = PushNamespaceTable(L, type);
            if (L.IsTable(table))
            {
                // to avoid that only member functions exist.
                L.PushNil();

                // create meta table
                {
                    // meta is an absolute slot, so the pushes below do not move it.
                    int meta = PushClassMetaTable(L, type, aliasName);
                    if (L.IsTable(-1))
                    {
                        string classNameInLua = GetNameInLua(type, aliasName);

                        // Generic types need an alias, since the generic-aware name is not used as
                        // a Lua key without one; without it the error is logged and an attached
                        // debugger breaks.
                        if (type.IsGenericType && string.IsNullOrEmpty(aliasName))
                        {
                            ULDebug.LogError(string.Format("class: {0} should use alias in lua!", className));
                            Debugger.Break();
                        }

                        if (string.IsNullOrEmpty(aliasName) == false)
                        {
                            string typeName = TypeHelper.ToGenericTypeString(type);
                            // Records the alias under the type's namespace so TryGetClassMetaTable
                            // can map it back to the real type name.
                            _CurrentAliasBank.Add(typeName, aliasName, type.Namespace);
                        }

                        // set compatible string, only for idiom coding back-compatible
                        // make it  name -> abbreviate class name -> meta pair in global table
                        L.PushString(string.Format("@{0}", classNameInLua));
                        // Stores the metatable under "@" plus the Lua class name in the namespace
                        // table.
                        L.PushValue(meta);
                        L.RawSet(table); // table is namespace table

                        // The plain class name maps to the static table, so Lua code like
                        // Class.Member goes through MetaGet on the metatable.
                        L.PushString(classNameInLua);
                        L.PushString(__LUA_META_STATIC_INSTANCE__);
                        L.RawGet(meta);
                        L.RawSet(table);

                        // The value below meta at this point is the nil pushed before the
                        // metatable was built; removing it leaves meta on top.
                        L.Remove(-2); // remove namespace table
                        meta = L.GetTop();

                        // here we cached type into a global table, for fast access
                        CacheType(L, type, meta);

                        // Returns the metatable so the registration calls can be chained on it.
                        return 1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Handles meta:base(parent) where parent is a class table or a class name: checks that the
        /// type really derives from the parent type and stores the parent's cached metatable under
        /// __parent; the while(true) loop is a breakable block that runs once.
        /// </summary>
        static int _BaseClass(ILuaState L)
        {
            int top = L.GetTop();

            int table = 1;
            try
            {
                while (true)
                {
                    if (L.IsTable(table))
                    {
                        Type type = null;

                        L.GetField(table, __META_CSTYPE_KEY__);
                        if (L.Type(-1) == LuaType.LUA_TLIGHTUSERDATA)
                        {
                            type = L.ToUserData(-1) as Type;
                            if (type == null)
                            {
                                LogError("Set base class failed! no class's metatable specified!");
                                break;
                            }
                        }
                        L.Pop(1);

                        // Without a second argument nothing is changed.
                        if (top > 1)
                        {
                            if (L.IsTable(2))
                            {
                                Type parentType = null;

                                L.GetField(2, __META_CSTYPE_KEY__);
                                if (L.Type(-1) == LuaType.LUA_TLIGHTUSERDATA)
                                {
                                    parentType = L.ToUserData(-1) as Type;

                                    if (parentType == null)
                                    {
                                        break;
                                    }

                                    // Rejects a parent the type does not derive from, logging both
                                    // names.
                                    if (!TypeHelper.IsBaseOn(type, parentType))
                                    {
                                        LogError("\"{0}\" is not base on \"{1}\"!", type.FullName, parentType.FullName);
                                        break;
                                    }
                                }
                                L.Pop(1);

                                L.PushString(__LUA_PARENT_KEY__);
                                {
                                    // push metatable
                                    PushMeta(L, parentType);
                                    // The parent must already have a cached metatable from
                                    // DefineClass; PushMeta pushes nothing otherwise.
                                    L.RawSet(table);
                                }
                            }
                            else if (L.IsString(2))
                            {
                                string parentTypeName = L.ToString(2);
                                if (string.IsNullOrEmpty(parentTypeName))
                                {
                                    break;
                                }

                                // A string parent is resolved like IsClassDefined, giving the
                                // parent's static table; its __ctype is reached through MetaGet.
                                TryGetClassMetaTable(L, parentTypeName);
                                // global
                                if (L.ToBoolean(-2) && L.IsTable(-1))
                                {
                                    Type parentType = null;

                                    L.GetField(-1, __META_CSTYPE_KEY__);
                                    if (L.Type(-1) == LuaType.LUA_TLIGHTUSERDATA)
                                    {
                                        parentType = L.ToUserData(-1) as Type;

                                        if (parentType == null)
                                        {
                                            break;
                                        }

                                        if (!TypeHelper.IsBaseOn(type, parentType))
                                        {
                                            LogError("\"{0}\" is not base on \"{1}\"!", type.FullName, parentType.FullName);
                                            break;
                                        }
                                    }
                                    L.Pop(1);

                                    L.PushString(__LUA_PARENT_KEY__);
                                    {
                                        // push metatable
                                        PushMeta(L, parentType);
                                        L.RawSet(table);
                                    }
                                }
                            }
                            else
                            {
                                LogError("Invalid Argument: {0} !", L.L_ToString(2));
                                break;
                            }
                        }
                    }

                    break;
                }
            }
            finally
            {
                // Restores the original arguments, whatever was pushed or left half done above.
                L.SetTop(top);
            }

            // Returning top hands back all original arguments, so the first result is the class
            // table and the chain continues.
            return top;
        }

        static int _RegField(ILuaState L)
        {
            return RegField(L, BindingFlags.Public | BindingFlags.Instance);
        }

        static int _RegSField(ILuaState L)
        {
            return RegField(L, BindingFlags.Public | BindingFlags.Static);
        }

        static int _RegProp(ILuaState L)
        {
            return RegProp(L, BindingFlags.Public | BindingFlags.Instance);
        }

        static int _RegSProp(ILuaState L)
        {
            return RegProp(L, BindingFlags.Public | BindingFlags.Static);
        }

        /// <summary>
        /// Lua-facing DefineEnum(name[, alias]): builds a table of member name to integer value and
        /// stores it in the enum's namespace table under the name exactly as passed, or under the
        /// alias; nothing is returned to Lua.
        /// </summary>
        static int _DefineEnum(ILuaState L)
        {
            string typeFullName = L.ToString(1);
            string aliasName = string.Empty;
            if (L.Type(2) == LuaType.LUA_TSTRING)
            {
                aliasName = L.ToString(2);
            }

            Type type = _CurrentTypeHelper.FindType(typeFullName);
            if (type == null || !type.IsEnum)
            {
                LogError("enum type not found: {0}", typeFullName);
                _PrintUsingList(L);

                return 0;
            }

            int table = PushNamespaceTable(L, type);
            if (L.IsTable(table))
            {
                if (string.IsNullOrEmpty(aliasName))
                    L.PushString(typeFullName);
                else
                    L.PushString(aliasName);

                // The key pushed just above stays beneath this table until the RawSet below.
                L.NewTable();
                int enumTable = L.GetTop();

                // Enum.GetNames and Enum.GetValues list members in the same order, so index i
                // pairs a name with its value, e.g. enum { Red = 1, Blue = 4 } gives { Red = 1,
                // Blue = 4 }.
                string[] names = Enum.GetNames(type);
                Array values = Enum.GetValues(type);
                for (int i = 0; i < names.Length; i++)
                {
                    L.PushString(names[i]);
                    // PushObject sends each enum value through its int path.
                    PushObject(L, values.GetValue(i));
                    L.RawSet(enumTable);
                }

                // Pops the key and the enum table into the namespace table.
                L.RawSet(table);

                if (!string.IsNullOrEmpty(aliasName))
                {
                    // The alias is also registered with the type helper, for later type lookups by
                    // that alias.
                    TypeHelper.AddAlias(aliasName, type);
                }
            }

            return 0;
        }

        #endregion

        #region class register helper

        /// <summary>
        /// Adds one fresh closure per helper name to the class table, so the metatable itself
        /// carries ctor, base, field, prop, method, sfield, sprop, smethod and EndDefine.
        /// </summary>
        static void AddRegisterHelper(ILuaState L, int table)
        {
            if (L.IsTable(table))
            {
                for (int i = 0; i < ClassRegisterHelperLib.Length; i++)
                {
                    L.PushString(ClassRegisterHelperLib[i].Name);
                    L.PushCSharpClosure(ClassRegisterHelperLib[i].Func, 0);
                    L.RawSet(table);
                }
            }
        }

        /// <summary>
        /// EndDefine only validates that the table has a name and a C# type and prints the mapping;
        /// the helper entries stay in the metatable.
        /// </summary>
        static int _UnRegisterHelper(ILuaState L)
        {
            int table = 1;

            DebugCheckMetaTable(L, table);
            if (L.IsTable(table))
            {
                while (true)
                {
                    // name
                    L.GetField(table, __META_NAMEINLUA_KEY__);
                    string className = L.ToString(-1);
                    L.Pop(1);
                    if (string.IsNullOrEmpty(className))
                    {
                        LogError("Invalid EndDefine call!");
                        break;
                    }

                    // cstype
                    L.GetField(table, __META_CSTYPE_KEY__);
                    Type type = L.ToUserData(-1) as Type;
                    L.Pop(1);
                    if (type == null)
                    {
                        LogError("Invalid EndDefine call!");
                        break;
                    }

                    // Printed once per successful EndDefine call.
                    Print(string.Format("C#[\"{0}\"] => Lua[{1}]", type.FullName, className));
                    break;
                }
            }
            // Returns the value on top, which is the last argument passed.
            return 1;
        }

        #endregion register helper


        #region cs type operation

        /// <summary>
        /// Passes each argument to the type helper's CatchType and returns how many it accepted,
        /// e.g. three names with one unknown return 2.
        /// </summary>
        static int _CacheCSharpType(ILuaState L)
        {
            int top = L.GetTop();
            int cacheCount = 0;
            for (int i = 1; i <= top; ++i)
            {
                string typeName = L.ToString(i);
                cacheCount += TypeHelper.CatchType(typeName) ? 1 : 0;
            }
            L.PushInteger(cacheCount);
            return 1;
        }

        #endregion cs type operation

        #region invoke

        /// <summary>
        /// Called with '.', e.g. Class.new_2(a, b), so arguments start at slot 1; the
        /// ConstructorInfo comes from upvalue 1 set by _RegCtor.
        /// </summary>
        static int InvokeConstructor(ILuaState L)
        {
            ConstructorInfo mi = L.ToUserData(L.UpvalueIndex(1)) as ConstructorInfo;

            if (mi != null)
            {
                object ret = null;

                //get input parameter of method
                ParameterInfo[] args = mi.GetParameters();
                int argsCount = args.Length;

                if (argsCount > 0)
                {
                    object[] p = new object[argsCount];
                    // Reads no more arguments than were passed; missing ones stay null, which
                    // reflection turns into the default for value-type parameters.
                    for (int i = 0; i < argsCount && i < L.GetTop(); ++i)
                    {
                        p[i] = LuaTinker.ReadObjectAsType(L, args[i].ParameterType, i + 1);
                    }

                    ret = mi.Invoke(p);
                }
                else
                {
                    ret = mi.Invoke(null);
                }

                // The new object is pushed through PushObject, which attaches the cached metatable
                // when its exact type has been defined.
                if (ret != null)
                {
                    LuaTinker.PushObject(L, ret);
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Static methods take arguments from slot 1, so they are called with '.'; any exception,
        /// including one thrown inside the method, is swallowed and reported as no results.
        /// </summary>
        static int InvokeStaticMethod(ILuaState L)
        {
            MethodInfo mi = L.ToUserData(L.UpvalueIndex(1)) as MethodInfo;
            try
            {
                if (mi != null)
                {
                    object ret = null;

                    //get input parameter of method
                    ParameterInfo[] args = mi.GetParameters();
                    // Every declared parameter is read, even past the stack top, where the read
                    // yields null.
                    int argsCount = args.Length;

                    if (argsCount > 0)
                    {
                        object[] p = new object[argsCount];
                        for (int i = 0; i < argsCount; ++i)
                        {
                            p[i] = LuaTinker.ReadObjectAsType(L, args[i].ParameterType, i + 1);
                        }

                        ret = mi.Invoke(null, p);
                    }
                    else
                    {
                        ret = mi.Invoke(null, null);
                    }

                    // PushObject also runs for void methods, pushing nil, but the return count
                    // below reports 0 for them.
                    LuaTinker.PushObject(L, ret);
                }

                return (mi.ReturnType == typeof(void)) ? 0 : 1;
            }
            catch (Exception)
            {
            }

            return 0;
        }

        static int InvokeInstanceMethod(ILuaState L)
        {
            // Instance methods need the object in slot 1 and take arguments from slot 2, so Lua
            // uses ':'.
            MethodInfo mi = L.ToUserData(L.UpvalueIndex(1)) as MethodInfo;
            try
            {
                if (mi != null)
                {
                    object ret = null;

                    //get param 1

                    object obj = L.ToUserData(1);

                    //get left param from input
                    ParameterInfo[] args = mi.GetParameters();
                    // Parameter i is read from slot i + 2, after the object slot.
                    int argsCount = args.Length;

                    // A null target, or one whose Equals reports null, skips the call and pushes
                    // nil.
                    if (obj != null && !obj.Equals(null))
                    {
                        if (argsCount > 0)
                        {
                            object[] p = new object[argsCount];
                            for (int i = 0; i < argsCount; ++i)
                            {
                                p[i] = LuaTinker.ReadObjectAsType(L, args[i].ParameterType, i + 2);
                            }

                            ret = mi.Invoke(obj, p);
                        }
                        else
                        {
                            ret = mi.Invoke(obj, null);
                        }
                    }

                    // The result goes through PushObject, so a returned object of a defined class
                    // gets its metatable.
                    LuaTinker.PushObject(L, ret);
                }

                return (mi.ReturnType == typeof(void)) ? 0 : 1;
            }
            catch (System.Exception)
            {
            }

            return 0;
        }

        #endregion

        #region parse info

        // try get class type from types with full name
        static int TryGetClassMetaTable(ILuaState L, string className)
        {
            // Resolves a class name as Lua wrote it, possibly with namespace prefix or alias, to
            // the table DefineClass published; every path pushes exactly two values, a boolean and
            // the table or nil, and returns 2.
            List<string> namespaceList = null;
            string rawTypename = TypeHelper.RemoveNamespace(className, out namespaceList); //如果有nameSpace前缀先切掉
            TypeHelper.TypeHolder th = null;

            //切掉 namespace 前缀  namespaceInfo为切掉的nameSpace
            //如果有 alias 把类型名替换成绝对名 如果没有 nameSpace 尝试检查 using 空间
            //使用绝对名称解析类型        
            string typeNameAfterCorrection = className;
            // Aliases are mapped back to the real type name: with an explicit namespace by exact
            // lookup, otherwise by searching the current using list; an alias that does not
            // resolve fails at once.
            if (_CurrentAliasBank.IsAliasName(rawTypename))
            {
                string realTypeName = null;
                string realNameSpace = TypeHelper.LinkNamespace(namespaceList);
                if (string.IsNullOrEmpty(realNameSpace))
                {
                    realTypeName = _CurrentAliasBank.Get(rawTypename, out realNameSpace, _CurrentTypeHelper.namespaceList);
                }
                else
                {
                    realTypeName = _CurrentAliasBank.Get(realNameSpace, rawTypename);
                }

                if (string.IsNullOrEmpty(realTypeName))
                {
                    L.PushBoolean(false);
                    L.PushNil();
                    return 2;
                }

                if (!string.IsNullOrEmpty(realNameSpace))
                {
                    // Rebuilds the dotted name from the resolved namespace and real name for the
                    // type parser.
                    typeNameAfterCorrection = StringExtensions.Join(".", realNameSpace, realTypeName);
                }
                else
                {
                    typeNameAfterCorrection = realTypeName;
                }
            }

            th = _CurrentTypeHelper.ParseFullTypeName(typeNameAfterCorrection);
            if (th != null)
            {
                Type type = th.type;
                string trueFullName = type.FullName;

                string[] namespaceArray = TypeHelper.GetNamespaceList(type);

                //为了支持同类型 alias 且 using ,带上 namespace 区分
                var namespaceGeted = true;
                // When the written namespace has as many parts as the type's namespace they must
                // match one by one, e.g. "A.B.Foo" for a type in A.B passes; lists of different
                // lengths are not compared and leave the flag true.
                if (namespaceList != null && namespaceArray != null && namespaceList.Count == namespaceArray.Length)
                {
                    for (int i = 0; i < namespaceArray.Length; i++)
                    {
                        if (namespaceArray[i] != namespaceList[i])
                        {
                            namespaceGeted = false;
                            break;
                        }
                    }
                }
                else if (namespaceList != null && namespaceArray == null)
                {
                    namespaceGeted = false;
                }

                if (namespaceGeted)
                {
                    int tableIndex = 0;
                    // The namespace tables are only looked up, never created; they stay on the
                    // stack below the two results.
                    if (TryPushNamespaceTable(L, namespaceArray != null ? namespaceArray.ToList() : null, out tableIndex) && L.IsTable(tableIndex))
                    {
                        // Looks up the name as written; under that key DefineClass stored the
                        // static table, so __name below is read through MetaGet from the
                        // metatable.
                        L.GetField(tableIndex, rawTypename);
                        if (L.IsTable(-1))
                        {
                            int meta = L.GetTop();

                            //check name
                            L.GetField(-1, __META_NAMEINLUA_KEY__);
                            if (L.IsString(-1))
                            {
                                string temp = L.ToString(-1);
                                // The stored Lua name must equal the name as written, so a type
                                // defined under an alias is found only by that alias.
                                if (!string.IsNullOrEmpty(temp) && temp == rawTypename)
                                {
                                    L.PushBoolean(true);
                                    // Returns the static table found above as the class table.
                                    L.PushValue(meta);
                                    return 2;
                                }
                            }
                        }
                    }
                }
            }

            L.PushBoolean(false);
            L.PushNil();
            return 2;
        }

        static int _PrintUsingList(ILuaState L)
        {
            // Logs the current using list between separator lines; no results.
            ULDebug.Log("--------------------------------------------------------------------");
            ULDebug.Log(string.Format("Using list: {0}", _CurrentTypeHelper.namespaceList.Count));

            for (int i = 0; i < _CurrentTypeHelper.namespaceList.Count; i++)
            {
                ULDebug.Log(_CurrentTypeHelper.namespaceList[i]);
            }

            ULDebug.Log("--------------------------------------------------------------------");
            return 0;
        }

        #endregion

        #region Open Libs

        static int OpenLib(ILuaState lua)
        {
            // These are the names visible to Lua under the library table; the per-class helpers
            // live in each metatable instead.
            NameFuncPair[] LuaApis = new[]
            {
                new NameFuncPair("Using", _Using),
                new NameFuncPair("CacheCSharpType", _CacheCSharpType),
                new NameFuncPair("ClearUsing", _ClearUsing),
                new NameFuncPair("PrintUsingList", _PrintUsingList), //test function for debug
                new NameFuncPair("DefineEnum", _DefineEnum),
                new NameFuncPair("DefineClass", _DefineClass),
                new NameFuncPair("BaseClass", _BaseClass), //set special base class
                new NameFuncPair("IsClassDefined", _IsClassDefined), //check class type and meta table
                new NameFuncPair("GetClassMetaTable", _GetClassMetaTable), //get class meta
                new NameFuncPair("RegSField", _RegSField), //field and property register
                new NameFuncPair("RegSProp", _RegSProp),
                new NameFuncPair("RegField", _RegField),
                new NameFuncPair("RegProp", _RegProp),
                new NameFuncPair("RegCtor", _RegCtor), //constructor register
                new NameFuncPair("RegSMethod", _RegSMethod), // static method register
                new NameFuncPair("RegMethod", _RegMethod), // instance method  register
            };

            // L_NewLib pushes a new table holding these functions, and it becomes the module
            // value.
            lua.L_NewLib(LuaApis);

            return 1;
        }

        /// <summary>
        /// Per-state registration data: the type helper with its using list, the alias bank and the
        /// registry reference to the class cache; Initialize must run before DefineClass or any
        /// metatable lookup on that state.
        /// </summary>
        public class Context
        {
            public Context()
            {
            }

            static int counter = 3;
            public void Close(ILuaState L)
            {
                if (L != null)
                {
                    // Frees the registry slot so the cache table can be collected; LUA_NOREF makes
                    // later cache lookups find nothing.
                    L.L_Unref(LuaDef.LUA_REGISTRYINDEX, _classTypeLuaTableRef);
                    _classTypeLuaTableRef = LuaConstants.LUA_NOREF;
                }

                _isInited = false;
            }

            /// <summary>
            /// Creates the class cache first, then opens the library, since DefineClass caches into
            /// that table; an exception is logged and leaves isInitialized false.
            /// </summary>
            public void Initialize(ILuaState L)
            {
                try
                {
                    L.NewTable();
                    // L_Ref pops the new table and stores it in the registry, returning the
                    // reference used by every cache lookup.
                    _classTypeLuaTableRef = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);

                    // With the global flag set the library becomes a global named LuaTinker as
                    // well as a loaded module.
                    L.L_RequireF(LIB_NAME, OpenLib, true);

                    _isInited = true;
                }
                catch (Exception exp)
                {
                    Common.ULogFile.sharedInstance.Log(exp.ToString());
                }
            }

            public bool isInitialized
            {
                get
                {
                    return _isInited;
                }
            }

            internal bool _isInited = false;
            internal Common.TypeHelper _typeHelper = new Common.TypeHelper();
            internal LuaTinker.AliasBank _aliasBank = new LuaTinker.AliasBank();
            internal int _classTypeLuaTableRef = LuaConstants.LUA_NOREF;
        }


        #endregion

    }

}
