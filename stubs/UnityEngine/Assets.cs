// Stand-in for Unity's asset types: plain holders of the fields the tree reads and writes.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        Texture2D() { }     // a texture loaded from Resources: blank
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public sealed class Shader : Object
    {
        /// <summary>
        /// Any name yields a new Shader in this stub, unlike Unity, which returns null when no
        /// shader of that name exists.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public sealed class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; name = source.name; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
    }

    public sealed class AudioClip : Object { }

    public sealed class AssetBundle : Object
    {
        /// <summary>
        /// The argument is ignored; in Unity, true also unloads the objects loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { DestroyImmediate(this); }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
        public Texture2D lightmapNear { get; set; }
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.SendToScript("Awake");
            so.SendToScript("OnEnable");
            return so;
        }
    }
}
