/*
 * Wraps a model's Animation component, which is fetched again on each use. A model without one
 * makes every query report no clip and Play return false. Play records the clip name and an
 * effective speed, the requested speed times baseSpeed, which callers read through currentSpeed.
 */
using UnityEngine;

namespace UniScene
{
    // Plays the clips of a model's Animation. A model without one (art not shipped) has no clips.
    public class AnimationPlayer
    {
        private GameObject m_model;
        private float m_baseSpeed = 1f;
        private float m_currentSpeed = 1f;
        private string m_currentClip;

        public AnimationPlayer(GameObject model)
        {
            m_model = model;
        }

        // the model's own rate, which every clip is played at times its speed
        public float baseSpeed { get { return m_baseSpeed; } set { m_baseSpeed = value; } }
        public float currentSpeed { get { return m_currentSpeed; } }
        public string currentClip { get { return m_currentClip; } }

        /// <summary>
        /// Looked up on every access rather than stored, so an Animation that is added or removed
        /// later is picked up.
        /// </summary>
        private Animation animation { get { return m_model != null ? m_model.GetComponent<Animation>() : null; } }

        public bool HasClip(string name)
        {
            Animation anim = animation;
            return anim != null && anim.GetClip(name) != null;
        }

        public float GetClipLength(string name)
        {
            Animation anim = animation;
            AnimationClip clip = anim != null ? anim.GetClip(name) : null;
            // A missing Animation or an unknown clip both give a length of 0.
            return clip != null ? clip.length : 0f;
        }

        public void SetCurrentSpeed(float speed)
        {
            // Stores the speed as given, without the baseSpeed factor that Play applies.
            m_currentSpeed = speed;
        }

        public bool Play(string name, WrapMode mode, bool crossFade, float fadeLength, float speed, float startTime)
        {
            Animation anim = animation;
            AnimationClip clip = anim != null ? anim.GetClip(name) : null;
            if (clip == null)
            {
                return false;
            }
            // The wrap mode is set on the clip object itself, so it stays for later plays of that
            // clip.
            clip.wrapMode = mode;
            anim.Play(name);
            m_currentClip = name;
            // For example, speed 1.5 with baseSpeed 2 stores 3.
            m_currentSpeed = speed * m_baseSpeed;
            return true;
        }
    }
}
