using Common;
using UnityEngine;

// Holds any data a UI object stands for, so a shared handler can read it back from the clicked object.
public class UICustomDataHolder : MonoBehaviour
{
    public object data;

    public static UICustomDataHolder Get(GameObject go)
    {
        return go.RequireComponent<UICustomDataHolder>();
    }
}
