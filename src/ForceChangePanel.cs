using UnityEngine;

// Shows how much a character's attribute (such as its battle power) has changed.
public class ForceChangePanel : UIScene
{
    public void PlayForceChange(PelnoTra.Character character, RolebaseAttribute attribute, ulong value)
    {
        gameObject.SetActive(true);
        UILabel label = GetChildComponent<UILabel>("Anchor/Value");
        if (label != null)
        {
            label.text = value.ToString();
        }
    }
}
