// Stand-in for NGUI's UISpriteAnimation (with this project's SetSprites): cycles the sprite's name through a list.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] int mFPS = 30;
    [SerializeField] bool mLoop = true;
    [SerializeField] bool mSnap = true;

    List<string> mSpriteNames = new List<string>();
    int mIndex = 0;
    float mDelta = 0f;
    bool mActive = true;

    public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }
    public bool isLoop { get { return mLoop; } set { mLoop = value; } }
    public bool snap { get { return mSnap; } set { mSnap = value; } }

    public void SetSprites(List<string> sprites)
    {
        mSpriteNames = new List<string>(sprites);
        mIndex = 0;
        mDelta = 0f;
        mActive = true;
        Show();
    }

    void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || mFPS <= 0)
        {
            return;
        }
        mDelta += Time.deltaTime;
        float rate = 1f / mFPS;
        while (mActive && rate < mDelta)
        {
            mDelta -= rate;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                mActive = mLoop;
            }
            if (mActive)
            {
                Show();
            }
        }
    }

    void Show()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null && mIndex < mSpriteNames.Count)
        {
            sprite.spriteName = mSpriteNames[mIndex];
            if (mSnap)
            {
                sprite.MakePixelPerfect();
            }
        }
    }
}
