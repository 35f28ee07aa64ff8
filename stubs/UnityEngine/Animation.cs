// Stand-in for Unity's legacy animation: Animation holds named clips and plays them against Time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }

    public sealed class AnimationClip : Object
    {
        /// <summary>
        /// Unity's AnimationClip.length is read-only and comes from the clip's own data; in this
        /// stub it is a plain settable value, and isPlaying compares elapsed Time.time against it.
        /// </summary>
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> m_clips = new Dictionary<string, AnimationClip>();
        AnimationClip m_playing;
        float m_playStart;

        public WrapMode wrapMode { get; set; }
        public bool playAutomatically { get; set; } = true;
        public AnimationCullingType cullingType { get; set; }
        public AnimationClip clip { get; set; }

        public AnimationClip GetClip(string name) { return m_clips.TryGetValue(name, out var c) ? c : null; }
        public void AddClip(AnimationClip clip, string newName) { m_clips[newName] = clip; }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string animation)
        {
            AnimationClip c = GetClip(animation);
            if (c == null) return false;
            m_playing = c;
            m_playStart = Time.time;
            return true;
        }
        public void Stop() { m_playing = null; }

        // A clip plays for its length unless it loops.
        public bool isPlaying
        {
            get
            {
                if (m_playing == null) return false;
                WrapMode mode = m_playing.wrapMode != WrapMode.Default ? m_playing.wrapMode : wrapMode;
                if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever) return true;
                return Time.time - m_playStart < m_playing.length;
            }
        }
        public bool IsPlaying(string name) { return isPlaying && m_playing.name == name; }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public int tangentMode;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; tangentMode = 0; }
    }

    public sealed class AnimationCurve
    {
        public Keyframe[] keys { get; set; } = new Keyframe[0];
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }
    }
}
