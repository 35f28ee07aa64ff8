using UnityEngine;

// The character screen's equipment part: the worn equipment, or the fashion while in fashion mode.
public class RoleEquipPanel : MonoBehaviour
{
    public bool m_fashionMode;

    public void QuitFashion()
    {
        m_fashionMode = false;
    }
}
