using PelnoTra;
using UnityEngine;

// The player's attributes on the main screen.
public class MainRoleAttribute : MonoBehaviour
{
    // Shows the world level the server last sent.
    public void UpdateWorldExp()
    {
        Transform world = transform.Find("WorldLevel");
        UILabel label = world != null ? world.GetComponent<UILabel>() : null;
        if (label != null)
        {
            label.text = LPersistentData.worldLevel.ToString();
        }
    }
}
