// Stand-in for NGUI's ActiveAnimation: plays a clip of an Animation and, when it ends, runs onFinished and may disable the object.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class ActiveAnimation : MonoBehaviour
{
    public static ActiveAnimation current;

    public List<EventDelegate> onFinished = new List<EventDelegate>();

    Animation mAnim;
    Direction mLastDirection = Direction.Toggle;
    Direction mDisableDirection = Direction.Toggle;
    bool mNotify = false;

    public bool isPlaying { get { return mAnim != null && mAnim.isPlaying; } }

    void Update()
    {
        if (!mNotify || isPlaying)
        {
            return;
        }
        mNotify = false;
        current = this;
        EventDelegate.Execute(onFinished);
        current = null;
        if (mDisableDirection != Direction.Toggle && mLastDirection == mDisableDirection)
        {
            gameObject.SetActive(false);
        }
    }

    void Play(string clipName, Direction playDirection)
    {
        if (playDirection == Direction.Toggle)
        {
            playDirection = mLastDirection != Direction.Forward ? Direction.Forward : Direction.Reverse;
        }
        mLastDirection = playDirection;
        // Here the clip always restarts and plays forward, even for Reverse, which only sets
        // mLastDirection; NGUI's ActiveAnimation instead plays a Reverse by giving the clip's
        // state a negative speed, starting from its end.
        mAnim.Stop();
        mAnim.Play(clipName);
        mNotify = true;
    }

    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection, EnableCondition enableBeforePlay, DisableCondition disableCondition)
    {
        if (!anim.gameObject.activeInHierarchy)
        {
            if (enableBeforePlay != EnableCondition.EnableThenPlay)
            {
                return null;
            }
            anim.gameObject.SetActive(true);
        }
        ActiveAnimation aa = NGUITools.AddMissingComponent<ActiveAnimation>(anim.gameObject);
        aa.mAnim = anim;
        aa.mDisableDirection = (Direction)(int)disableCondition;
        aa.onFinished.Clear();
        aa.Play(clipName, playDirection);
        return aa;
    }
}
