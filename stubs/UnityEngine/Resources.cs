// Stand-in for UnityEngine.Resources: prefabs shipped as JSON views under Assets/Resources, blank placeholders otherwise.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();
        static readonly JsonSerializerOptions s_json = new JsonSerializerOptions { IncludeFields = true };

        public static Object Load(string path) { return LoadPrefab(path); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object)) return LoadPrefab(path);
            if (typeof(Component).IsAssignableFrom(systemTypeInstance)) return LoadPrefab(path).GetComponent(systemTypeInstance);
            // Any other type always gets a new blank instance here, even when nothing exists at
            // that path; Unity's Resources.Load returns null when no asset is found.
            var asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
            asset.name = Path.GetFileName(path);
            return asset;
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // A loaded prefab is a template: it runs no lifecycle and Instantiate clones it into the scene.
        static GameObject LoadPrefab(string path)
        {
            if (s_prefabs.TryGetValue(path, out var go) && go) return go;
            string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".json");
            if (File.Exists(file))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    var refs = new List<Action>();
                    go = Build(doc.RootElement, refs);
                    foreach (Action resolve in refs) resolve();
                }
            }
            else
            {
                // A missing file gives an empty template GameObject here, where Unity returns null
                // for a path with no asset, so a null check never catches a wrong path.
                go = new GameObject(Path.GetFileName(path), false);
                go.m_template = true;
            }
            s_prefabs[path] = go;
            return go;
        }

        // {"name":"X","active":true,"layer":0,"components":[{"type":"UILabel","fields":{"text":"hi"}}],"children":[...]}
        static GameObject Build(JsonElement node, List<Action> refs)
        {
            var go = new GameObject(node.TryGetProperty("name", out var n) ? n.GetString() : "GameObject", false);
            go.m_template = true;
            if (node.TryGetProperty("active", out var a)) go.m_activeSelf = a.GetBoolean();
            if (node.TryGetProperty("layer", out var l)) go.layer = l.GetInt32();
            if (node.TryGetProperty("children", out var children))
                foreach (JsonElement c in children.EnumerateArray())
                {
                    Transform child = Build(c, refs).transform;
                    child.m_parent = go.transform;
                    go.transform.m_children.Add(child);
                }
            if (node.TryGetProperty("components", out var comps))
                foreach (JsonElement c in comps.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = FindType(typeName) ?? throw new InvalidOperationException("View component type not found: " + typeName);
                    Component comp = type == typeof(Transform) ? go.transform : go.GetComponent(type) ?? go.CreateComponent(type);
                    if (c.TryGetProperty("fields", out var fields))
                        foreach (JsonProperty f in fields.EnumerateObject()) SetMember(go, comp, f.Name, f.Value, refs);
                }
            return go;
        }

        static void SetMember(GameObject root, Component comp, string name, JsonElement value, List<Action> refs)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Type type = comp.GetType();
            FieldInfo field = null;
            PropertyInfo prop = null;
            for (Type t = type; t != null && field == null && prop == null; t = t.BaseType)
            {
                field = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (field == null) prop = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
            }
            Type memberType = field?.FieldType ?? prop?.PropertyType ?? throw new InvalidOperationException("View field not found: " + type.Name + "." + name);
            Action<object> set = v => { if (field != null) field.SetValue(comp, v); else prop.SetValue(comp, v); };
            if (typeof(Object).IsAssignableFrom(memberType))
            {
                // a reference into the view: a path from the view's root ("" = the root itself)
                string path = value.GetString();
                refs.Add(() =>
                {
                    Transform top = comp.transform;
                    while (top.m_parent != null) top = top.m_parent;
                    Transform t = path == "" ? top : top.Find(path);
                    if (t == null) throw new InvalidOperationException("View reference not found: " + path);
                    set(memberType == typeof(GameObject) ? t.gameObject : memberType == typeof(Transform) ? t : (object)t.gameObject.GetComponent(memberType));
                });
                return;
            }
            set(Convert(value, memberType));
        }

        static object Convert(JsonElement v, Type type)
        {
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
            if (v.ValueKind == JsonValueKind.Array && (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Vector4) || type == typeof(Color) || type == typeof(Rect) || type == typeof(Quaternion)))
            {
                var f = new float[4];
                int i = 0;
                foreach (JsonElement e in v.EnumerateArray()) if (i < 4) f[i++] = e.GetSingle();
                if (type == typeof(Vector2)) return new Vector2(f[0], f[1]);
                if (type == typeof(Vector3)) return new Vector3(f[0], f[1], f[2]);
                if (type == typeof(Vector4)) return new Vector4(f[0], f[1], f[2], f[3]);
                if (type == typeof(Color)) return new Color(f[0], f[1], f[2], i > 3 ? f[3] : 1f);
                if (type == typeof(Rect)) return new Rect(f[0], f[1], f[2], f[3]);
                return new Quaternion(f[0], f[1], f[2], f[3]);
            }
            return v.Deserialize(type, s_json);
        }

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        internal static Type FindType(string name)
        {
            if (s_types.TryGetValue(name, out var found)) return found;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (Type t in types)
                    if (t != null && typeof(Component).IsAssignableFrom(t) && (t.FullName == name || t.Name == name)) { found = t; break; }
                if (found != null) break;
            }
            s_types[name] = found;
            return found;
        }
    }
}
