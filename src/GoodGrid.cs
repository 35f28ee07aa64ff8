using UnityEngine;

/// <summary>
/// A bag cell: the icon and count of one goods, or empty, with a bind mark and an optional effect.
/// A click on a filled cell goes to OnClick with the cell's object.
/// </summary>
public class GoodGrid : MonoBehaviour
{
    const int CellSize = 80;

    private UISprite m_icon;
    private UILabel m_num;
    private GameObject m_bind;
    private GameObject m_effect;
    private Goods.GoodsInfoBase m_goods;

    public UIEventListener.VoidDelegate OnClick
    {
        get { return UIEventListener.Get(gameObject).onClick; }
        set { UIEventListener.Get(gameObject).onClick = value; }
    }

    public static GoodGrid CreateEmpty()
    {
        GameObject go = new GameObject("GoodGrid");
        go.AddComponent<BoxCollider>().size = new Vector3(CellSize, CellSize, 0);
        go.AddComponent<UIDragScrollView>();
        GoodGrid grid = go.AddComponent<GoodGrid>();
        grid.SetEmpty();
        return grid;
    }

    void Awake()
    {
        UIResourPath.SetAllSprite(ResourceType.Public, gameObject.AddComponent<UISprite>(), "grid_bg");
        GameObject icon = NGUITools.AddChild(gameObject);
        icon.name = "Icon";
        m_icon = icon.AddComponent<UISprite>();
        m_icon.width = CellSize;
        m_icon.height = CellSize;
        GameObject num = NGUITools.AddChild(gameObject);
        num.name = "Num";
        m_num = num.AddComponent<UILabel>();
        m_bind = NGUITools.AddChild(gameObject);
        m_bind.name = "Bind";
        UIResourPath.SetAllSprite(ResourceType.Public, m_bind.AddComponent<UISprite>(), "Bind");
        m_bind.SetActive(false);
    }

    // A cell of an item row showing count; a click shows the item's tips.
    public static GoodGrid Create(Database.Item data, int count)
    {
        GoodGrid grid = CreateEmpty();
        grid.Set(data, count);
        return grid;
    }

    // num above 0 is the count shown; 0 shows the goods' own count. Counts of 1 are not shown.
    public void Set(Goods.GoodsInfoBase goods, int num)
    {
        m_goods = goods;
        Database.Item item = Database.Item.Get((int)goods.m_id);
        UIResourPath.SetAllIcon(ResourceType.Item, m_icon, item != null ? item.iconPath.ToString() : goods.m_id.ToString());
        m_icon.gameObject.SetActive(true);
        int count = num > 0 ? num : goods.m_count;
        m_num.text = count > 1 ? count.ToString() : string.Empty;
    }

    public void Set(Database.Item data, int count)
    {
        m_goods = null;
        UIResourPath.SetAllIcon(ResourceType.Item, m_icon, data != null ? data.iconPath.ToString() : string.Empty);
        m_icon.gameObject.SetActive(true);
        SetNumber(count.ToString(), Color.white);
        OnClick = go =>
        {
            if (data != null)
            {
                Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(data.id, go);
            }
        };
    }

    public void SetNumber(string text, Color color)
    {
        m_num.text = text;
        m_num.color = color;
    }

    public void SetBind(bool isBind)
    {
        m_bind.SetActive(isBind);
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

    public void SetEmpty()
    {
        m_goods = null;
        m_icon.gameObject.SetActive(false);
        m_num.text = string.Empty;
    }
}
