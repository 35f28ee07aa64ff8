using Common;
using UnityEngine;

// An item's icon cell (view UI/Item/GoodGrid): icon, count, bind mark and an optional effect;
// a click shows the item's tips.
public class GoodGrid : MonoBehaviour
{
    public const string ViewPath = "UI/Item/GoodGrid";

    public Database.Item m_data;
    public int m_count;
    private GameObject m_effect;

    public static GoodGrid Create(Database.Item data, int count)
    {
        GameObject view = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(ViewPath);
        GameObject go = (GameObject)Object.Instantiate(view);
        go.SetActive(true);
        GoodGrid grid = go.RequireComponent<GoodGrid>();
        grid.Set(data, count);
        return grid;
    }

    public void Set(Database.Item data, int count)
    {
        m_data = data;
        m_count = count;
        Transform icon = transform.Find("Icon");
        UIResourPath.SetAllIcon(ResourceType.Item, icon != null ? icon.GetComponent<UISprite>() : null, data != null ? data.iconPath.ToString() : string.Empty);
        SetNumber(count.ToString(), Color.white);
        UIEventListener.Get(gameObject).onClick = OnClick;
    }

    public void SetNumber(string text, Color color)
    {
        Transform num = transform.Find("Num");
        UILabel label = num != null ? num.GetComponent<UILabel>() : null;
        if (label != null)
        {
            label.text = text;
            label.color = color;
        }
    }

    public void SetBind(bool isBind)
    {
        Transform bind = transform.Find("Bind");
        if (bind != null)
        {
            bind.gameObject.SetActive(isBind);
        }
    }

    // The effect prefab at path over the cell; an empty path takes the effect away.
    public void SetEffect(string path)
    {
        if (m_effect != null)
        {
            Destroy(m_effect);
            m_effect = null;
        }
        if (!string.IsNullOrEmpty(path))
        {
            m_effect = NGUITools.AddChild(gameObject, ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(path));
        }
    }

    void OnClick(GameObject go)
    {
        if (m_data != null)
        {
            Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(m_data.id, go);
        }
    }
}
