// Stand-in for NGUI's UIButton: runs its onClick list when clicked.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (current == null && enabled)
        {
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }
}
