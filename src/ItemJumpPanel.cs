using Common;
using UnityEngine;

/// <summary>
/// Where to get an item: opened when a screen is short of it. The screens below stay shown, so
/// closing it goes back to them; from names them but is not read.
/// </summary>
public class ItemJumpPanel : UIScene
{
    public const string Path = "UI/Panel/Common/ItemJumpPanel";

    public static ItemJumpPanel ItemJump(int itemId, params UIPanelName[] from)
    {
        ItemJumpPanel panel = UIManager.Instance.OpenScene<ItemJumpPanel>(Path, true, true);
        panel.Show(itemId);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(GetChild("Anchor/Close")).onClick = delegate(GameObject go)
        {
            UIManager.Instance.CloseScene(this);
        };
    }

    void Show(int itemId)
    {
        Database.Item item = Database.Item.Get(itemId);
        GetChildComponent<UILabel>("Anchor/Name").text = item != null ? item.name : itemId.ToString();
        UIResourPath.SetAllIcon(ResourceType.Item, GetChildComponent<UISprite>("Anchor/Icon"), item != null ? item.iconPath.ToString() : string.Empty);
    }
}
