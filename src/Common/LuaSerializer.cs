/*
 * Converts primitives, enums, Unity value types, and arrays or lists of them to and from Lua
 * tables held on a Lua state's stack. Types in a fixed primitive set are stored as they are and
 * enums as their names. Any other type goes through a per-type serializer: a typed delegate in a
 * generic static holder, which the static constructor fills for the Unity types, or else a boxed
 * delegate registered at run time in a dictionary. Reads push a nested LuaTable reference onto the
 * stack with TableToStack, convert it, then Remove the stack table in a finally block. Each
 * temporary table built for a write is removed as soon as it has been stored in its parent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;
using Table = UniLuax.LuaTinker.Table;
using LuaTable = UniLuax.LuaTable;

namespace Common
{
    public static class LuaSerializer
    {
        /// <summary>
        /// Types whose values go straight to Table.Get/Set/ArrayGet/ArraySet. Types outside this
        /// set, such as long, decimal or any struct, take the serializer path unless they are
        /// enums.
        /// </summary>
        private static HashSet<Type> m_buildInTypes = new HashSet<Type>();
        /// <summary>
        /// Fallback serializers keyed by type and filled by RegisterUserDataSerializer. They are
        /// used only when UserDataSerializer&lt;T&gt; has no typed delegate, so they cannot replace
        /// the Unity types set up in the static constructor.
        /// </summary>
        private static Dictionary<Type, Func<ILuaState, object, Table>> m_userDataSers = new Dictionary<Type, Func<ILuaState, object, Table>>();
        /// <summary>
        /// Fallback deserializers keyed by type and filled by RegisterUserDataDeserializer;
        /// UserDataDeserializer&lt;T&gt;.Invoke casts the boxed result back to T.
        /// </summary>
        private static Dictionary<Type, Func<Table, object>> m_userDataDers = new Dictionary<Type, Func<Table, object>>();

        /// <summary>
        /// Each Unity struct is written as an array-style table of its components, in a fixed order
        /// from slot 0 upward. The matching deserializer below reads the same order, so a change on
        /// one side needs the same change on the other.
        /// </summary>
        private static Func<ILuaState, Vector2, Table> m_vector2Serializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.x);
            temp.ArraySet(1, value.y);
            return temp;
        };

        private static Func<ILuaState, Vector3, Table> m_vector3Serializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.x);
            temp.ArraySet(1, value.y);
            temp.ArraySet(2, value.z);
            return temp;
        };
        private static Func<ILuaState, Vector4, Table> m_vector4Serializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.x);
            temp.ArraySet(1, value.y);
            temp.ArraySet(2, value.z);
            temp.ArraySet(3, value.w);
            return temp;
        };
        /// <summary>
        /// Stored as the raw x, y, z, w components rather than as angles, and read back the same
        /// way.
        /// </summary>
        private static Func<ILuaState, Quaternion, Table> m_quaternionSerializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.x);
            temp.ArraySet(1, value.y);
            temp.ArraySet(2, value.z);
            temp.ArraySet(3, value.w);
            return temp;
        };
        
        private static Func<ILuaState, Color, Table> m_colorSerializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.r);
            temp.ArraySet(1, value.g);
            temp.ArraySet(2, value.b);
            temp.ArraySet(3, value.a);
            return temp;
        };

        /// <summary>
        /// Stores the origin plus the size rather than both corners, which matches the Rect(x, y,
        /// width, height) constructor used on reading. A rect from (1,2) to (4,6) gives the slots
        /// 1, 2, 3, 4.
        /// </summary>
        private static Func<ILuaState, Rect, Table> m_rectSerializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.xMin);
            temp.ArraySet(1, value.yMin);
            temp.ArraySet(2, value.width);
            temp.ArraySet(3, value.height);
            return temp;
        };
        /// <summary>
        /// tangentMode is cast to int so the slot holds a number; it is read back with an int
        /// default of 0.
        /// </summary>
        private static Func<ILuaState, Keyframe, Table> m_keyframeSerializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.ArraySet(0, value.time);
            temp.ArraySet(1, value.value);
            temp.ArraySet(2, (int)value.tangentMode);
            temp.ArraySet(3, value.inTangent);
            temp.ArraySet(4, value.outTangent);
            return temp;
        };
        /// <summary>
        /// Unlike the other types, this one uses named keys. SetTableValues sends each Keyframe
        /// back through UserDataSerializer&lt;Keyframe&gt;, which gives a nested table of five-slot
        /// tables. A curve with no keys writes no "keys" entry at all.
        /// </summary>
        private static Func<ILuaState, AnimationCurve, Table> m_animationCurveSerializer = (L, value) =>
        {
            Table temp = new Table(L);
            temp.Set("postWrapMode", value.postWrapMode);
            temp.Set("preWrapMode", value.preWrapMode);
            SetTableValues(temp, "keys", value.keys);
            return temp;
        };

        /// <summary>
        /// Missing slots fall back to 0. A two-slot table read as a Vector3 gives z = 0, and an
        /// empty table read as a Quaternion gives (0,0,0,0).
        /// </summary>
        private static Func<Table, Vector2> m_vector2Deserializer = (table) =>
        {
            return new Vector2(table.ArrayGet(0, 0f), table.ArrayGet(1, 0f));
        };
        private static Func<Table, Vector3> m_vector3Deserializer = (table) =>
        {
            return new Vector3(table.ArrayGet(0, 0f), table.ArrayGet(1, 0f), table.ArrayGet(2, 0f));
        };
        private static Func<Table, Vector4> m_vector4Deserializer = (table) =>
        {
            return new Vector4(table.ArrayGet(0, 0f), table.ArrayGet(1, 0f), table.ArrayGet(2, 0f), table.ArrayGet(3, 0f));
        };
        private static Func<Table, Quaternion> m_quaternionDeserializer = (table) =>
        {
            return new Quaternion(table.ArrayGet(0, 0f), table.ArrayGet(1, 0f), table.ArrayGet(2, 0f), table.ArrayGet(3, 0f));
        };
        private static Func<Table, Color> m_colorDeserializer = (table) =>
        {
            return new Color(table.ArrayGet(0, 0f), table.ArrayGet(1, 0f), table.ArrayGet(2, 0f), table.ArrayGet(3, 0f));
        };
        private static Func<Table, Rect> m_rectDeserializer = (table) =>
        {
            return new Rect(table.ArrayGet(0, 0f), table.ArrayGet(1, 0f), table.ArrayGet(2, 0f), table.ArrayGet(3, 0f));
        };
        private static Func<Table, Keyframe> m_keyframeDeserializer = (table) =>
        {
            return new Keyframe
            {
                time = table.ArrayGet(0, 0f),
                value = table.ArrayGet(1, 0f),
                tangentMode = table.ArrayGet(2, 0),
                inTangent = table.ArrayGet(3, 0f),
                outTangent = table.ArrayGet(4, 0f),
            };
        };
        /// <summary>
        /// Wrap modes default to WrapMode.Default when absent. Keys are read with ReadTableValues,
        /// which returns null when the "keys" entry is missing.
        /// </summary>
        private static Func<Table, AnimationCurve> m_animationCurveDeserializer = (table) =>
        {
            return new AnimationCurve
            {
                postWrapMode = table.Get("postWrapMode", WrapMode.Default),
                preWrapMode = table.Get("preWrapMode", WrapMode.Default),
                keys = ReadTableValues<Keyframe>(table, "keys"),
            };
        };

        /// <summary>
        /// Static field initializers run before this body, so the lambdas assigned here are already
        /// set. Because the typed holders are filled here, these types never reach the dictionary
        /// lookup.
        /// </summary>
        static LuaSerializer()
        {
            // build-in type
            m_buildInTypes.Add(typeof(byte));
            m_buildInTypes.Add(typeof(sbyte));
            m_buildInTypes.Add(typeof(short));
            m_buildInTypes.Add(typeof(ushort));
            m_buildInTypes.Add(typeof(int));
            m_buildInTypes.Add(typeof(uint));
            m_buildInTypes.Add(typeof(float));
            m_buildInTypes.Add(typeof(double));
            m_buildInTypes.Add(typeof(string));
            m_buildInTypes.Add(typeof(bool));
            m_buildInTypes.Add(typeof(char));
            m_buildInTypes.Add(typeof(Table));
            m_buildInTypes.Add(typeof(LuaTable));

            // Vector2
            UserDataSerializer<Vector2>._invoke = m_vector2Serializer;
            // Vector3
            UserDataSerializer<Vector3>._invoke = m_vector3Serializer;
            // Vector4
            UserDataSerializer<Vector4>._invoke = m_vector4Serializer;
            // Quaternion
            UserDataSerializer<Quaternion>._invoke = m_quaternionSerializer;
            // Color
            UserDataSerializer<Color>._invoke = m_colorSerializer;
            // Rect
            UserDataSerializer<Rect>._invoke = m_rectSerializer;
            // Keyframe
            UserDataSerializer<Keyframe>._invoke = m_keyframeSerializer;
            // AnimationCurve
            UserDataSerializer<AnimationCurve>._invoke = m_animationCurveSerializer;

            UserDataDeserializer<Vector2>._invoke = m_vector2Deserializer;
            UserDataDeserializer<Vector3>._invoke = m_vector3Deserializer;
            UserDataDeserializer<Vector4>._invoke = m_vector4Deserializer;
            UserDataDeserializer<Quaternion>._invoke = m_quaternionDeserializer;
            UserDataDeserializer<Color>._invoke = m_colorDeserializer;
            UserDataDeserializer<Rect>._invoke = m_rectDeserializer;
            UserDataDeserializer<Keyframe>._invoke = m_keyframeDeserializer;
            UserDataDeserializer<AnimationCurve>._invoke = m_animationCurveDeserializer;
        }

        /// <summary>
        /// Takes ownership of the LuaTable reference and disposes it in every case, so the caller
        /// must not use it afterwards. On success the pushed value stays on the stack and is
        /// wrapped at index -1, and the caller must Remove the returned Table.
        /// </summary>
        public static Table TableToStack(LuaTable table)
        {
            // Missing or invalid references return null, which the readers treat as no value.
            if (table == null || !table.valid) return null;

            ILuaState L = table.L;
            int top = L.GetTop();
            try
            {
                if (table.PushToStack())
                {
                    // Raising the saved top by one lets SetTop in the finally block keep the
                    // pushed table while dropping anything else above it. For a stack of 5, the
                    // push makes 6 and SetTop(6) leaves the table in place. If the push fails, top
                    // is unchanged and the stack goes back to its original height.
                    top = top + 1;
                    return new Table(table.L, -1);
                }
                return null;
            }
            finally
            {
                table.Dispose();
                L.SetTop(top);
            }
        }

        #region serialize fields

        /// <summary>
        /// Per-type holder: each closed generic type has its own static field, so reading _invoke
        /// needs no dictionary lookup and no boxing.
        /// </summary>
        public class UserDataSerializer<T>
        {
            internal static Func<ILuaState, T, Table> _invoke = null;
            public static Table Invoke(ILuaState L, T value)
            {
                // The typed delegate takes precedence over any registered delegate for the same
                // type.
                if (_invoke != null)
                {
                    return _invoke(L, value);
                }
                else
                {
                    var type = typeof(T);
                    Func<ILuaState, object, Table> func = null;
                    if (m_userDataSers.TryGetValue(type, out func))
                    {
                        // The value is boxed to object for the registered delegate.
                        return func(L, value);
                    }
                }
                // Null means T has no serializer; callers then skip the value instead of writing
                // anything.
                return null;
            }
        }

        /// <summary>
        /// Builds a fresh table of the elements and stores it at an array slot when index &gt;= 0,
        /// otherwise under name. A null or empty input writes nothing and leaves any existing entry
        /// as it was.
        /// </summary>
        public static void SetTableValues<T>(Table table, string name, T[] values, int index = -1)
        {
            if (values == null || values.Length == 0) return;
            var newTable = new Table(table.L);
            var type = typeof(T);
            if (m_buildInTypes.Contains(type))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    newTable.ArraySet(i, values[i]);
                }
            }
            else if (type.IsEnum)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Enums are stored by name, so a member named Red becomes "Red"; the readers
                    // parse it back ignoring case.
                    newTable.ArraySet(i, values[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < values.Length; i++)
                {
                    var temp = UserDataSerializer<T>.Invoke(newTable.L, values[i]);
                    // When the element type has no serializer, slot i stays empty, so the stored
                    // array can have gaps.
                    if (temp != null)
                    {
                        newTable.ArraySet(i, temp);
                        // Once the element is stored in newTable its stack slot is no longer
                        // needed; releasing it keeps the stack balanced across the loop.
                        temp.Remove();
                    }
                }
            }

            if (index >= 0)
            {
                // This array overload stores by index with ArraySet, as the List overload does.
                table.ArraySet(index, newTable);
            }
            else
            {
                table.Set(name, newTable);
            }
            // Released after being stored in the parent, as the element tables are.
            newTable.Remove();
        }
        /// <summary>
        /// Same layout and rules as the array overload, applied to a list.
        /// </summary>
        public static void SetTableValues<T>(Table table, string name, List<T> values, int index = -1)
        {
            if (values == null || values.Count == 0) return;
            var newTable = new Table(table.L);
            var type = typeof(T);
            if (m_buildInTypes.Contains(type))
            {
                for (int i = 0; i < values.Count; i++)
                {
                    newTable.ArraySet(i, values[i]);
                }
            }
            else if (type.IsEnum)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    newTable.ArraySet(i, values[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < values.Count; i++)
                {
                    var temp = UserDataSerializer<T>.Invoke(newTable.L, values[i]);
                    if (temp != null)
                    {
                        newTable.ArraySet(i, temp);
                        temp.Remove();
                    }
                }
            }

            if (index >= 0)
            {
                table.ArraySet(index, newTable);
            }
            else
            {
                table.Set(name, newTable);
            }
            newTable.Remove();
        }

        /// <summary>
        /// Finds the nested table by name when name is non-empty, otherwise by index. Returns an
        /// empty list, never null, when the entry is missing or is not a table.
        /// </summary>
        public static List<T> ReadTableValueList<T>(Table table, string name, int index = -1)
        {
            var type = typeof(T);
            List<T> list = null;
            Table temp = null;
            if (!string.IsNullOrEmpty(name))
            {
                temp = TableToStack(table.Get(name, default(LuaTable)));
            }
            else
            {
                temp = TableToStack(table.ArrayGet(index, default(LuaTable)));
            }
            if (temp != null)
            {
                try
                {
                    // Length sets the loop count, so elements are read from slot 0 to Length - 1.
                    var len = temp.Length;
                    list = new List<T>(len);
                    if (m_buildInTypes.Contains(type))
                    {
                        for (int i = 0; i < len; i++)
                        {
                            list.Add(temp.ArrayGet(i, default(T)));
                        }
                    }
                    else if (type.IsEnum)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            string val = temp.ArrayGet(i, (string)null);
                            // Empty, missing or unparseable names are dropped rather than added.
                            // The list can then be shorter than the table, with later items moved
                            // to lower positions.
                            if (!string.IsNullOrEmpty(val))
                            {
                                try
                                {
                                    var result = Enum.Parse(type, val, true);
                                    list.Add((T)result);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < len; i++)
                        {
                            // Elements that are not tables are skipped, and so are any whose
                            // deserializer throws.
                            Table subTemp = TableToStack(temp.ArrayGet(i, default(LuaTable)));
                            if (subTemp != null)
                            {
                                try
                                {
                                    var result = UserDataDeserializer<T>.Invoke(subTemp);
                                    list.Add(result);
                                }
                                catch (Exception)
                                {
                                    // continue still runs the finally block, so the element's
                                    // stack slot is released on either path.
                                    continue;
                                }
                                finally
                                {
                                    subTemp.Remove();
                                }
                            }
                        }
                    }
                    return list;
                }
                finally
                {
                    // Runs on every path, including an exception from a built-in read, so the
                    // nested table never stays on the stack.
                    temp.Remove();
                }
            }

            return new List<T>();
        }
        /// <summary>
        /// Uses the same lookup as ReadTableValueList, but returns null when the entry is missing
        /// and keeps one array slot for each table slot.
        /// </summary>
        public static T[] ReadTableValues<T>(Table table, string name, int index = -1)
        {
            var type = typeof(T);
            T[] values = null;
            Table temp = null;
            if (!string.IsNullOrEmpty(name))
            {
                temp = TableToStack(table.Get(name, default(LuaTable)));
            }
            else
            {
                temp = TableToStack(table.ArrayGet(index, default(LuaTable)));
            }
            if (temp != null)
            {
                try
                {
                    var len = temp.Length;
                    values = new T[len];
                    if (m_buildInTypes.Contains(type))
                    {
                        for (int i = 0; i < len; i++)
                        {
                            values[i] = temp.ArrayGet(i, default(T));
                        }
                    }
                    else if (type.IsEnum)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            string val = temp.ArrayGet(i, (string)null);
                            // Bad or missing names leave values[i] at default(T), which for an
                            // enum is its zero value. Positions therefore stay aligned with the
                            // table, unlike in the list reader.
                            if (!string.IsNullOrEmpty(val))
                            {
                                try
                                {
                                    var result = Enum.Parse(type, val, true);
                                    values[i] = (T)result;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < len; i++)
                        {
                            // Elements that are not tables, or that fail to deserialize, likewise
                            // leave default(T) in their slot.
                            Table subTemp = TableToStack(temp.ArrayGet(i, default(LuaTable)));
                            if (subTemp != null)
                            {
                                try
                                {
                                    var result = UserDataDeserializer<T>.Invoke(subTemp);
                                    values[i] = result;
                                }
                                catch (Exception)
                                {
                                    continue;
                                }
                                finally
                                {
                                    subTemp.Remove();
                                }
                            }
                        }
                    }
                    return values;
                }
                finally
                {
                    temp.Remove();
                }
            }

            return null;
        }
        /// <summary>
        /// Reads one value. Built-in and enum types use name when it is non-empty and otherwise
        /// index; other types use index when it is &gt;= 0 and otherwise name. With name "pos" and
        /// index 2, an int is read from "pos" but a Vector3 from slot 2.
        /// </summary>
        public static T ReadTableValue<T>(Table table, string name, int index = -1)
        {
            var type = typeof(T);
            if (m_buildInTypes.Contains(type))
            {
                if (!string.IsNullOrEmpty(name))
                {
                    return table.Get(name, default(T));
                }
                return table.ArrayGet(index, default(T));
            }
            else if (type.IsEnum)
            {
                string val = string.Empty;
                if (!string.IsNullOrEmpty(name))
                {
                    val = table.Get(name, (string)null);
                }
                else
                {
                    // Reads the enum from its array slot with ArrayGet.
                    val = table.ArrayGet(index, (string)null);
                }
                if (!string.IsNullOrEmpty(val))
                {
                    object result = null;
                    try
                    {
                        // Parsing ignores case; a failure falls through to the final return of
                        // default(T).
                        result = Enum.Parse(type, val, true);

                        return (T)result;
                    }
                    catch (Exception)
                    {
                        // no handle,result = null
                    }
                }
            }
            else
            {
                Table temp = null;
                try
                {
                    if (index >= 0)
                    {
                        temp = TableToStack(table.ArrayGet(index, default(LuaTable)));
                    }
                    else
                    {
                        temp = TableToStack(table.Get(name, default(LuaTable)));
                    }
                    if (temp != null)
                    {
                        // The return value is computed before finally runs, so the stack table is
                        // removed only after deserializing.
                        return UserDataDeserializer<T>.Invoke(temp);
                    }
                }
                finally
                {
                    if (temp != null)
                    {
                        temp.Remove();
                    }
                }
            }

            // Reached for missing values, for unparseable enum names, and for types with no
            // deserializer.
            return default(T);
        }

        /// <summary>
        /// Writes one value at slot index when index &gt;= 0, otherwise under name. A null value
        /// writes nothing; for non-nullable value types this check never matches.
        /// </summary>
        public static void SetTableValue<T>(Table table, string name, T value, int index = -1)
        {
            if (value == null) return;
            var type = typeof(T);
            if (m_buildInTypes.Contains(type))
            {
                if (type == typeof(string))
                {
                    string val = value as string;
                    // Empty strings are not written, so an existing entry at that key or slot is
                    // left unchanged rather than cleared.
                    if (string.IsNullOrEmpty(val))
                    {
                        return;
                    }
                }
                if (index >= 0)
                {
                    table.ArraySet(index, value);
                }
                else
                {
                    table.Set(name, value);
                }
            }
            else if (type.IsEnum)
            {
                if (index >= 0)
                {
                    table.ArraySet(index, value.ToString());
                }
                else
                {
                    table.Set(name, value.ToString());
                }
            }
            else
            {
                // A null result, meaning T has no serializer, writes nothing.
                var temp = UserDataSerializer<T>.Invoke(table.L, value);
                if (temp != null)
                {
                    if (index >= 0)
                    {
                        table.ArraySet(index, temp);
                    }
                    else
                    {
                        table.Set(name, temp);
                    }
                    temp.Remove();
                }
            }
        }

        #endregion

        #region serilaize class with attributes

        /// <summary>
        /// Adds or replaces the fallback serializer for T, so the last registration wins. It has no
        /// effect for types that already have a typed serializer from the static constructor.
        /// </summary>
        public static void RegisterUserDataSerializer<T>(Func<ILuaState, object, Table> func)
        {
            if (!m_userDataSers.ContainsKey(typeof(T)))
            {
                m_userDataSers.Add(typeof(T), func);
            }
            else
            {
                m_userDataSers[typeof(T)] = func;
            }
        }
        /// <summary>
        /// Adds or replaces the fallback deserializer for T, with the same precedence rule as for
        /// serializers.
        /// </summary>
        public static void RegisterUserDataDeserializer<T>(Func<Table, object> func)
        {
            if (!m_userDataDers.ContainsKey(typeof(T)))
            {
                m_userDataDers.Add(typeof(T), func);
            }
            else
            {
                m_userDataDers[typeof(T)] = func;
            }
        }
        /// <summary>
        /// Per-type holder that mirrors UserDataSerializer&lt;T&gt;: the typed delegate first, then
        /// the registered dictionary entry.
        /// </summary>
        public class UserDataDeserializer<T>
        {
            internal static Func<Table, T> _invoke = null;
            public static T Invoke(Table table)
            {
                if (_invoke != null)
                {
                    return _invoke(table);
                }
                var type = typeof(T);
                Func<Table, object> func = null;
                if (m_userDataDers.TryGetValue(type, out func))
                {
                    // The boxed result is cast to T. A result of another type throws
                    // InvalidCastException, which the collection readers catch before skipping the
                    // element.
                    return (T)func(table);
                }
                // With no deserializer, default(T) is returned, which is null for reference types.
                return default(T);
            }
        }

        #endregion
    }
}
