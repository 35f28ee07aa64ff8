// Stand-in for NGUI's UISlider: a 0..1 fill value.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    [SerializeField] float mValue = 1f;

    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}
