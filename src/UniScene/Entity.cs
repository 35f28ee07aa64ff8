using UnityEngine;
using PelnoTra;

namespace UniScene
{
    // Anything that lives in a scene, known there by its code.
    public class Entity
    {
        public uint code;
        public GameObject gameObject;
        // the model under gameObject (null while it has none)
        public Transform body;
        public RolePropertyComponent props;
        public AnimationPlayer animation;

        public Transform transform { get { return gameObject != null ? gameObject.transform : null; } }

        // True for what the local player owns.
        public virtual bool IsLocal()
        {
            return false;
        }

        public void Play(string clip, WrapMode mode, bool crossFade, float fadeLength, float speed, float startTime)
        {
            if (animation != null)
            {
                animation.Play(clip, mode, crossFade, fadeLength, speed, startTime);
            }
        }
    }
}
