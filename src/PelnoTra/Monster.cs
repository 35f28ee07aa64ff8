using UnityEngine;

namespace PelnoTra
{
    public class Monster : Character
    {
        // Made ready once loaded: monsters animate off screen too.
        public static void PostLoadModelInit(GameObject model, object userData)
        {
            Animation anim = model.GetComponent<Animation>();
            if (anim != null)
            {
                anim.cullingType = AnimationCullingType.AlwaysAnimate;
            }
        }
    }
}
