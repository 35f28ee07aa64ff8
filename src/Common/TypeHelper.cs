/*
 * Resolves type names written in scripts to CLR types, and splits signature strings into names and
 * type lists for picking methods by reflection. FindType looks in the shared static cache first,
 * then in every loaded assembly by exact name, then under each namespace from namespaceList in
 * order, and caches what it finds under the type's full name. ParseFullTypeName builds generic
 * types by resolving the open definition and each argument through FindType. ParseMethodSignature
 * produces the return type, name and parameter types that SelectMethod matches against a
 * MethodInfo array. The cache is static and shared, while namespaceList belongs to each instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Common
{
    /// <summary>
    /// Finds C# types by the names scripts use and parses the member signatures of the LuaTinker
    /// registration calls:
    ///   member "float x" (type then name) or "x";
    ///   method "void Log(object message)", "Log(object)" or "Log" (any overload).
    /// Types resolve from C# keywords, cached types and aliases, full names (nested with '+'),
    /// the namespaces added by Using, and generic names such as "List&lt;int&gt;".
    /// </summary>
    public class TypeHelper
    {
        /// <summary>
        /// Wraps a found type; ParseFullTypeName returns null, never a holder with a null type.
        /// </summary>
        public class TypeHolder
        {
            public Type type;

            public TypeHolder(Type type)
            {
                this.type = type;
            }
        }

        /// <summary>
        /// Shared by every instance and only ever added to. Keys are C# keywords, full names stored
        /// by CatchType, and aliases.
        /// </summary>
        private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>()
        {
            { "void", typeof(void) }, { "bool", typeof(bool) }, { "byte", typeof(byte) }, { "sbyte", typeof(sbyte) },
            { "char", typeof(char) }, { "short", typeof(short) }, { "ushort", typeof(ushort) }, { "int", typeof(int) },
            { "uint", typeof(uint) }, { "long", typeof(long) }, { "ulong", typeof(ulong) }, { "float", typeof(float) },
            { "double", typeof(double) }, { "decimal", typeof(decimal) }, { "string", typeof(string) }, { "object", typeof(object) },
        };

        /// <summary>
        /// Remembers only namespaces found to exist, so asking for a missing one rescans all
        /// assemblies each time.
        /// </summary>
        private static readonly HashSet<string> s_namespaces = new HashSet<string>();

        /// <summary>
        /// Namespaces added by Using, searched for names given without one.
        /// </summary>
        public List<string> namespaceList = new List<string>();

        #region static

        /// <summary>
        /// Returns false only for null. Otherwise it stores the type under its FullName, replacing
        /// any entry with that key. A constructed generic such as List&lt;int&gt; is stored under
        /// its CLR name with the backtick arity, not under "List&lt;int&gt;".
        /// </summary>
        public static bool CatchType(Type type)
        {
            if (type == null)
            {
                return false;
            }
            s_types[type.FullName] = type;
            return true;
        }

        public static bool CatchType(string typeName)
        {
            // Only an exact CLR full name resolves here (nested types joined with '+'). Keywords,
            // aliases and namespaceList are not consulted.
            return !string.IsNullOrEmpty(typeName) && CatchType(FindInAssemblies(typeName));
        }

        public static void AddAlias(string alias, Type type)
        {
            // Overwrites any existing key, including a keyword such as "int".
            s_types[alias] = type;
        }

        public static bool IsBaseOn(Type type, Type parentType)
        {
            // Starts at the base type, so a type is never based on itself and interfaces never
            // match; a null type gives false.
            for (Type t = type != null ? type.BaseType : null; t != null; t = t.BaseType)
            {
                if (t == parentType)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsNamespaceExists(string nameSpace)
        {
            if (s_namespaces.Contains(nameSpace))
            {
                return true;
            }

            // The trailing dot makes "Unity" match the namespace "Unity.Foo" but not
            // "UnityEngine". A namespace that holds only nested namespaces still counts:
            // "UnityEngine" exists if only UnityEngine.UI types are loaded.
            string prefix = nameSpace + ".";
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // An assembly that cannot load fully still lists the types it could; the
                    // failed entries are null, hence the null test below.
                    types = e.Types;
                }

                foreach (Type t in types)
                {
                    if (t != null && t.Namespace != null && (t.Namespace == nameSpace || t.Namespace.StartsWith(prefix)))
                    {
                        s_namespaces.Add(nameSpace);
                        return true;
                    }
                }
            }
            return false;
        }

        public static string LinkNamespace(IEnumerable<string> namespaces)
        {
            // ["A", "B"] gives "A.B"; null gives "".
            return namespaces == null ? string.Empty : string.Join(".", namespaces);
        }

        /// <summary>
        /// The parts of the type's namespace, or null when it has none.
        /// </summary>
        public static string[] GetNamespaceList(Type type)
        {
            // "System.Collections.Generic" gives ["System", "Collections", "Generic"].
            return string.IsNullOrEmpty(type.Namespace) ? null : type.Namespace.Split('.');
        }

        /// <summary>
        /// "A.B.Name" gives "Name" with namespaceList [A, B]; a name without namespace gives a null list.
        /// Dots inside generic arguments are kept.
        /// </summary>
        public static string RemoveNamespace(string className, out List<string> namespaceList)
        {
            // "A.B.List<C.D>" splits to ["A", "B", "List<C.D>"], so it returns "List<C.D>" with
            // the list [A, B].
            List<string> parts = SplitTopLevel(className, '.');
            namespaceList = null;
            if (parts.Count > 1)
            {
                namespaceList = parts.GetRange(0, parts.Count - 1);
            }
            return parts[parts.Count - 1];
        }

        /// <summary>
        /// The name scripts see: "Vector3", or "Dictionary&lt;String,Int32&gt;" for a generic type.
        /// </summary>
        public static string ToGenericTypeString(Type type)
        {
            if (!type.IsGenericType)
            {
                return type.Name;
            }

            // Name carries the arity after a backtick, as in "Dictionary`2", so only the part
            // before it is kept. Arguments use their short names: Dictionary<string, List<int>>
            // gives "Dictionary<String,List<Int32>>".
            StringBuilder sb = new StringBuilder(type.Name.Substring(0, type.Name.IndexOf('`')));
            sb.Append('<');
            Type[] args = type.GetGenericArguments();
            for (int i = 0; i < args.Length; ++i)
            {
                if (i > 0)
                {
                    sb.Append(',');
                }
                sb.Append(ToGenericTypeString(args[i]));
            }
            sb.Append('>');
            return sb.ToString();
        }

        private static Type FindInAssemblies(string name)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Assembly.GetType needs the full name. The first loaded assembly that has it
                // wins, and the result is null when none has it.
                Type t = asm.GetType(name, false);
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }

        // Splits on separator outside generic brackets.
        private static List<string> SplitTopLevel(string s, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            // depth counts open generic brackets, so "List<int>, Dictionary<a,b>" split on ','
            // gives ["List<int>", "Dictionary<a,b>"]. Each part is trimmed, and empty input gives
            // one empty part.
            for (int i = 0; i < s.Length; ++i)
            {
                if (s[i] == '<')
                {
                    ++depth;
                }
                else if (s[i] == '>')
                {
                    --depth;
                }
                else if (s[i] == separator && depth == 0)
                {
                    parts.Add(s.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start).Trim());
            return parts;
        }

        // "type name" -> ("type", "name"); false when there is a single word.
        private static bool SplitTypeAndName(string s, out string typeName, out string name)
        {
            s = s.Trim();
            // Splitting at the last blank keeps a spaced generic type whole: "Dictionary<string,
            // int> map" gives ("Dictionary<string, int>", "map").
            int space = s.LastIndexOfAny(new char[] { ' ', '\t', '\r', '\n' });
            if (space < 0)
            {
                typeName = string.Empty;
                name = s;
                return false;
            }
            typeName = s.Substring(0, space).Trim();
            name = s.Substring(space + 1);
            return true;
        }

        #endregion

        #region instance

        public void AddNamespace(string nameSpace)
        {
            // Duplicates are ignored; the order of adding is the order in which FindType tries the
            // namespaces.
            if (!namespaceList.Contains(nameSpace))
            {
                namespaceList.Add(nameSpace);
            }
        }

        public void ClearNamespace()
        {
            namespaceList.Clear();
        }

        public Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            name = name.Trim();
            Type type;
            // Cached names come first, so an alias hides any assembly type with the same name.
            if (s_types.TryGetValue(name, out type))
            {
                return type;
            }

            // An exact full name found in an assembly wins over namespaceList.
            type = FindInAssemblies(name);
            // Stops at the first namespace that resolves. With [UnityEngine, System], "Random"
            // gives UnityEngine.Random when both exist.
            for (int i = 0; type == null && i < namespaceList.Count; ++i)
            {
                string fullName = namespaceList[i] + "." + name;
                if (!s_types.TryGetValue(fullName, out type))
                {
                    type = FindInAssemblies(fullName);
                }
            }

            // The type is cached under its FullName, not under the name asked for, so a short name
            // goes through the assembly scan again on the next call; null is not cached.
            CatchType(type);
            return type;
        }

        /// <summary>
        /// Namespace parts of the type a script names, or null when it is unknown or has none.
        /// </summary>
        public List<string> GetNamespaceList(string typeNameInLua)
        {
            // Goes through ParseFullTypeName, so generic names such as "List<int>" work too.
            TypeHolder holder = ParseFullTypeName(typeNameInLua);
            string[] parts = holder != null ? GetNamespaceList(holder.type) : null;
            return parts != null ? new List<string>(parts) : null;
        }

        public TypeHolder ParseFullTypeName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            name = name.Trim();
            int open = name.IndexOf('<');
            if (open < 0)
            {
                Type type = FindType(name);
                return type != null ? new TypeHolder(type) : null;
            }

            // Generic: "Dictionary<string, int>" -> Dictionary`2 made with [string, int]
            List<string> argNames = SplitTopLevel(name.Substring(open + 1, name.LastIndexOf('>') - open - 1), ',');
            // The open definition's CLR name carries the arity. "Dictionary<string, int>" looks up
            // "Dictionary`2", which also goes through the cache and namespaceList.
            Type definition = FindType(name.Substring(0, open) + "`" + argNames.Count);
            if (definition == null)
            {
                return null;
            }

            Type[] args = new Type[argNames.Count];
            for (int i = 0; i < args.Length; ++i)
            {
                // Each argument is parsed again through this method, so nested generics work; any
                // unknown argument fails the whole name.
                TypeHolder arg = ParseFullTypeName(argNames[i]);
                if (arg == null)
                {
                    return null;
                }
                args[i] = arg.type;
            }
            return new TypeHolder(definition.MakeGenericType(args));
        }

        public bool ParseMemberSignature(string member, out string signatureInType, out string memberInType)
        {
            // "float x" gives ("float", "x") and true; "x" gives ("", "x") and false.
            return SplitTypeAndName(member, out signatureInType, out memberInType);
        }

        /// <summary>
        /// Without parentheses the parameter lists are null, which lets SelectMethod take any
        /// overload; "()" gives empty lists.
        /// </summary>
        public bool ParseMethodSignature(string methodSig, out string returnType, out string methodName,
            out List<string> sigForParams, out List<string> commentForParams)
        {
            // These stay null when the signature has no '(', which SelectMethod reads as "any
            // overload".
            sigForParams = null;
            commentForParams = null;

            int open = methodSig.IndexOf('(');
            // Only the text before '(' holds the return type and name: "void Log(object message)"
            // gives ("void", "Log").
            SplitTypeAndName(open >= 0 ? methodSig.Substring(0, open) : methodSig, out returnType, out methodName);

            if (open >= 0)
            {
                sigForParams = new List<string>();
                commentForParams = new List<string>();

                int close = methodSig.LastIndexOf(')');
                // Without a closing ')' after '(', the rest of the string is taken as the
                // parameter text.
                string inner = methodSig.Substring(open + 1, (close > open ? close : methodSig.Length) - open - 1);
                // Keeps "()" and "( )" as empty lists; SplitTopLevel would otherwise yield one
                // empty parameter.
                if (inner.Trim().Length > 0)
                {
                    foreach (string param in SplitTopLevel(inner, ','))
                    {
                        string typeName, paramName;
                        // "object message" adds type "object" and comment "message"; a bare
                        // "object" adds type "object" with an empty comment.
                        if (SplitTypeAndName(param, out typeName, out paramName))
                        {
                            sigForParams.Add(typeName);
                            commentForParams.Add(paramName);
                        }
                        else
                        {
                            sigForParams.Add(paramName);
                            commentForParams.Add(string.Empty);
                        }
                    }
                }
            }

            // False only when no name was found, as for "" or "(int)".
            return !string.IsNullOrEmpty(methodName);
        }

        /// <summary>
        /// The overload whose return type (when given) and parameter types (when given) match; the
        /// first one by that name when no parameter list was given.
        /// </summary>
        public MethodInfo SelectMethod(MethodInfo[] methods, string methodName, string returnType,
            List<string> commentForParams, List<string> sigForParams)
        {
            // An empty return type matches any return type, and one that does not resolve does the
            // same.
            Type ret = string.IsNullOrEmpty(returnType) ? null : FindType(returnType);

            foreach (MethodInfo mi in methods)
            {
                // The return type must be exactly equal; a derived type does not match.
                if (mi.Name != methodName || (ret != null && mi.ReturnType != ret))
                {
                    continue;
                }

                if (sigForParams == null)
                {
                    return mi;
                }

                ParameterInfo[] ps = mi.GetParameters();
                // The count must match exactly; optional and params parameters count as declared.
                if (ps.Length != sigForParams.Count)
                {
                    continue;
                }

                bool match = true;
                for (int i = 0; match && i < ps.Length; ++i)
                {
                    // Parameter names are ignored. Each type is resolved again for every candidate
                    // overload, and one that does not resolve rejects that overload.
                    TypeHolder holder = ParseFullTypeName(sigForParams[i]);
                    match = holder != null && holder.type == ps[i].ParameterType;
                }

                if (match)
                {
                    return mi;
                }
            }
            // Null when no method by that name passes every check.
            return null;
        }

        #endregion
    }
}
