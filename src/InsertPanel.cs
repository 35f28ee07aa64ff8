/*
 * Builds a tabbed chat-insert panel with three kinds of content: emoticon icons made from the
 * expression atlas, a list of common phrases from ChatCommon, and backpack pages for items,
 * equipment, jewels and souls filled from BackpackInfoManager. Awake caches the page containers
 * and wires the tab and category buttons. Start creates the face and phrase rows and fills the
 * item page, and OnEnable refills the current page each time the panel is shown again. Clicks are
 * not handled here but forwarded to delegates set through the public properties: one for faces,
 * one for phrases, and one per goods page kept in m_delegate. Closing only deactivates the object,
 * so reopening reaches OnEnable and refills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Goods;
using Database;

public class InsertPanel : MonoBehaviour
{
    /// <summary>
    /// Fewest goods cells a page shows; empty cells make up the rest when the backpack holds fewer
    /// goods.
    /// </summary>
    private const int KMinGridNr = 24;

    /// <summary>
    /// Values 0 to 3 index m_delegate, m_trans, m_toggleItems and m_itemsGO. End is their length,
    /// and None sits below the valid range.
    /// </summary>
    enum TItemPageType
    {
        None = -1,
        Item,
        Equipment,
        Soul,
        Jewel,
        End
    }

    /// <summary>
    /// Carried as the click parameter of the category buttons; Face also indexes slot 0 of
    /// m_facesGO.
    /// </summary>
    enum TPageType
    {
        Face,
        History,
        Item,
        Common
    }

    private UIEventListener.VoidDelegate _voidDelegateFace;
    /// <summary>
    /// Indexed by TItemPageType. UpdateCurPage hands the current page's entry to every filled goods
    /// cell as its click handler.
    /// </summary>
    private UIEventListener.VoidDelegate[] m_delegate = new UIEventListener.VoidDelegate[4];

    public UIEventListener.VoidDelegate voidDelegateFace
    {
        set { _voidDelegateFace = value; }
        get { return _voidDelegateFace; }
    }

    public UIEventListener.VoidDelegate voidDelegateItem
    {
        set { m_delegate[(int)TItemPageType.Item] = value; }
        get { return m_delegate[(int)TItemPageType.Item]; }
    }

    public UIEventListener.VoidDelegate voidDelegateEqui
    {
        set { m_delegate[(int)TItemPageType.Equipment] = value; }
        get { return m_delegate[(int)TItemPageType.Equipment]; }
    }

    public UIEventListener.VoidDelegate voidDelegateJewel
    {
        set { m_delegate[(int)TItemPageType.Jewel] = value; }
        get { return m_delegate[(int)TItemPageType.Jewel]; }
    }

    public UIEventListener.VoidDelegate voidDelegateSoul
    {
        set { m_delegate[(int)TItemPageType.Soul] = value; }
        get { return m_delegate[(int)TItemPageType.Soul]; }
    }

    private UIEventListener.VoidDelegate _voidDelegateUseful;
    public UIEventListener.VoidDelegate voidDelegateUseful
    {
        set { _voidDelegateUseful = value; }
        get { return _voidDelegateUseful; }
    }

    /// <summary>
    /// Starts at End so that the first OnEnable, which Unity calls before Start, finds no page and
    /// builds nothing. Start then selects Item.
    /// </summary>
    private TItemPageType m_curPage = TItemPageType.End;
    private Transform[] m_trans = new Transform[(int)TItemPageType.End];

    private UIToggle[] m_toggleItems = new UIToggle[(int)TItemPageType.End];
    private GameObject[] m_itemsGO = new GameObject[(int)TItemPageType.End];

    /// <summary>
    /// Three face sub-pages in the order FacePanel, FaceLoopFrames, FaceFrames, matched by index
    /// with m_facesGO.
    /// </summary>
    private UIToggle[] m_toggleFaces = new UIToggle[3];
    private GameObject[] m_facesGO = new GameObject[3];

    private Transform m_frame;
    private Transform m_frameL;

    void Awake()
    {
        m_trans[(int)TItemPageType.Equipment] = transform.Find("Anchor/EquipmentPanel/Child");
        m_trans[(int)TItemPageType.Item] = transform.Find("Anchor/ItemsPanel/Child");
        m_trans[(int)TItemPageType.Soul] = transform.Find("Anchor/SoulPanel/Child");
        m_trans[(int)TItemPageType.Jewel] = transform.Find("Anchor/JewelPanel/Child");

        GameObject go = transform.FindChild("Anchor/FrameSprite").gameObject;
        UIEventListener.Get(go).onClick = OnCloseInsertPanel;

        InitEvent();
    }

    void Start()
    {
        SetFaceDelegate();
        SetCommondDelegate();

        m_curPage = TItemPageType.Item;
        UpdateCurPage();
    }
	void OnDestroy () {
	
	}
	void OnEnable ()
    {
        UpdateCurPage();
    }

    void InitEvent()
    {
        // Each goods tab stores its page type as the click parameter, which OnClickTab reads back
        // to switch pages.
        GameObject tmpObj = transform.FindChild("Anchor/RightItemsGrid/Equipment").gameObject;
        if (tmpObj)
        {
            UIEventListener listenner = UIEventListener.Get(tmpObj);
            listenner.onClick = OnClickTab;
            listenner.parameter = TItemPageType.Equipment;

            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleItems[(int)TItemPageType.Equipment] = toggle;
        }
        m_itemsGO[(int)TItemPageType.Equipment] = transform.FindChild("Anchor/EquipmentPanel").gameObject;

        tmpObj = transform.FindChild("Anchor/RightItemsGrid/Items").gameObject;
        if (tmpObj)
        {
            UIEventListener listenner = UIEventListener.Get(tmpObj);
            listenner.onClick = OnClickTab;
            listenner.parameter = TItemPageType.Item;

            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleItems[(int)TItemPageType.Item] = toggle;
        }
        m_itemsGO[(int)TItemPageType.Item] = transform.FindChild("Anchor/ItemsPanel").gameObject;

        tmpObj = transform.FindChild("Anchor/RightItemsGrid/Jewel").gameObject;
        if (tmpObj)
        {
            UIEventListener listenner = UIEventListener.Get(tmpObj);
            listenner.onClick = OnClickTab;
            listenner.parameter = TItemPageType.Jewel;

            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleItems[(int)TItemPageType.Jewel] = toggle;
        }
        m_itemsGO[(int)TItemPageType.Jewel] = transform.FindChild("Anchor/JewelPanel").gameObject;

        tmpObj = transform.FindChild("Anchor/RightItemsGrid/Soul").gameObject;
        if (tmpObj)
        {
            UIEventListener listenner = UIEventListener.Get(tmpObj);
            listenner.onClick = OnClickTab;
            listenner.parameter = TItemPageType.Soul;

            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleItems[(int)TItemPageType.Soul] = toggle;
        }
        m_itemsGO[(int)TItemPageType.Soul] = transform.FindChild("Anchor/SoulPanel").gameObject;

        m_facesGO[(int)TPageType.Face] = transform.FindChild("Anchor/FacePanel").gameObject;

        tmpObj = transform.FindChild("Anchor/FacePages/Frame").gameObject;
        if (tmpObj)
        {
            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleFaces[0] = toggle;
        }

        m_facesGO[1] = transform.FindChild("Anchor/FaceLoopFrames").gameObject;

        tmpObj = transform.FindChild("Anchor/FacePages/LoopFrames").gameObject;
        if (tmpObj)
        {
            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleFaces[1] = toggle;
        }

        m_facesGO[2] = transform.FindChild("Anchor/FaceFrames").gameObject;

        tmpObj = transform.FindChild("Anchor/FacePages/Frames").gameObject;
        if (tmpObj)
        {
            UIToggle toggle = tmpObj.GetComponent<UIToggle>();
            m_toggleFaces[2] = toggle;
        }

        // Items and Face get their toggle handler by assignment here, before OnChangePage is added
        // with +=. Reversing the order would make the assignment drop OnChangePage.
        tmpObj = transform.FindChild("Anchor/TypeGrid/Items").gameObject;
        if (tmpObj)
        {
            UIEventListener listener = UIEventListener.Get(tmpObj);
            listener.onClick = OnToggleItemChanged;
        }

        tmpObj = transform.FindChild("Anchor/TypeGrid/Face").gameObject;
        if (tmpObj)
        {
            UIEventListener listener = UIEventListener.Get(tmpObj);
            listener.onClick = OnToggleFaceChanged;
        }

        Transform trans = transform.FindChild("Anchor/TypeGrid/Face");
        if (trans)
        {
            UIEventListener listenner = UIEventListener.Get(trans.gameObject);
            listenner.onClick += OnChangePage;
            listenner.parameter = TPageType.Face;

            // Run once now so the background frames start in the Face layout.
            OnChangePage(trans.gameObject);
        }

        trans = transform.FindChild("Anchor/TypeGrid/Items");
        if (trans)
        {
            UIEventListener listenner = UIEventListener.Get(trans.gameObject);
            listenner.onClick += OnChangePage;
            listenner.parameter = TPageType.Item;
        }

        trans = transform.FindChild("Anchor/TypeGrid/Useful");
        if (trans)
        {
            UIEventListener listenner = UIEventListener.Get(trans.gameObject);
            listenner.onClick += OnChangePage;
            listenner.parameter = TPageType.Common;
        }

        trans = transform.FindChild("Anchor/TypeGrid/History");
        if (trans)
        {
            UIEventListener listenner = UIEventListener.Get(trans.gameObject);
            listenner.onClick += OnChangePage;
            listenner.parameter = TPageType.History;
        }
    }

    void SetFaceDelegate()
    {
        // Indexed by the HTMLUtilities face type of each sprite, so this order must follow that
        // type's values.
        Transform[] trans = new Transform[3] { transform.Find("Anchor/FacePanel/Child"), transform.Find("Anchor/FaceLoopFrames/Child"), transform.Find("Anchor/FaceFrames/Child") };

        UIAtlas atlas = UIResourPath.expression;
        BetterList<String> names = atlas.GetListOfSprites();
        List<String> names1 = new List<string>();

        Dictionary<char, HTMLUtilities.TFaceType> prefixFlag = HTMLUtilities.prefixFlag;
        Dictionary<String, List<String>> prefixSprs = HTMLUtilities.prefixSprs;

        // Each sprite whose prefix starts with a character in prefixFlag yields one icon. Later
        // sprites with a prefix already seen are skipped, so a prefix shared by several sprites
        // gives a single icon named after the first of them.
        for (int i = 0; i < names.size; i++)
        {
            String prefix = HTMLUtilities.Prefix(ref names.buffer[i]);
            HTMLUtilities.TFaceType type = HTMLUtilities.TFaceType.End;
            if (!prefixFlag.TryGetValue(prefix[0], out type)) continue;
            if (names1.Contains(prefix)) continue;

            names1.Add(prefix);

            Transform parent = trans[(int)type];
            UIGrid grid = parent.GetComponent<UIGrid>();

            GameObject obj = NGUITools.AddChild(parent.gameObject);
            obj.name = names.buffer[i];

            UISprite spr = obj.AddComponent<UISprite>();
            spr.atlas = atlas;
            spr.spriteName = names.buffer[i];
            spr.width = 64;
            spr.height = 64;

            // Non-frame types get a looping animation over the prefix's sprite list at 5 frames
            // per second. If prefixSprs has no entry for the prefix, the animation is added
            // without a sprite list.
            if (type != HTMLUtilities.TFaceType.Frame)
            {
                UISpriteAnimation ua = obj.AddComponent<UISpriteAnimation>();
                List<String> sprs = null;
                if (prefixSprs.TryGetValue(prefix, out sprs))
                {
                    ua.SetSprites(sprs);
                }
                ua.snap = false;
                ua.isLoop = true;
                ua.framesPerSecond = ua.isLoop ? 5 : 5;
            }

            BoxCollider collider = obj.AddComponent<BoxCollider>();
            collider.size = new Vector3(grid.cellWidth, grid.cellHeight, 0);

            obj.AddComponent<TweenColor>();
            obj.AddComponent<UIDragScrollView>();

            // The Select child, sized to the grid cell, is the toggle's active sprite. Group 23
            // makes the face icons mutually exclusive, so only the last one clicked shows it.
            GameObject selObj = NGUITools.AddChild(obj);
            selObj.name = "Select";
            UISprite tempSpr = selObj.AddComponent<UISprite>();
            UIResourPath.SetAllSprite(ResourceType.Public, tempSpr, "Select");
            tempSpr.width = (int)grid.cellWidth;
            tempSpr.height = (int)grid.cellHeight;

            UIToggle toggle = obj.AddComponent<UIToggle>();
            toggle.group = 23;
            toggle.activeSprite = tempSpr;

            UIEventListener listener = UIEventListener.Get(obj);
            listener.onClick += OnFaceIconClick;
            // The listener parameter carries the face type along with the object that
            // _voidDelegateFace receives.
            listener.parameter = type;
        }
    }

    void SetCommondDelegate()
    {
        Transform parent = transform.Find("Anchor/CommonPanel/Child");

        UIGrid grid = parent != null ? parent.GetComponent<UIGrid>() : null;

        // One row per ChatCommon key, named with three digits for its position in the key list, so
        // index 7 gives "007".
        List<Int32> keys = ChatCommon.GetKeys();
        for (Int32 i = 0; i < keys.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(parent.gameObject);
            obj.name = i.ToString("000");

            obj.AddComponent<TweenColor>();
            obj.AddComponent<UIDragScrollView>();

            UISprite spr = obj.AddComponent<UISprite>();
            UIResourPath.SetAllSprite(ResourceType.Public, spr, "List_panel_2");
            spr.width = (int)grid.cellWidth;
            // The row is two pixels shorter than the cell to leave a gap between rows. Label depth
            // 20 is above sprite depth 11, so the text draws over the background.
            spr.height = (int)grid.cellHeight - 2;
            spr.depth = 11;
            spr.type = UIBasicSprite.Type.Sliced;

            BoxCollider collider = obj.AddComponent<BoxCollider>();
            collider.size = new Vector3(grid.cellWidth, grid.cellHeight, 0);

            UIEventListener listener = UIEventListener.Get(obj);
            // Assigned rather than added, so OnSendCommond is the row's only click handler. The
            // phrase delegate receives the row object, whose name holds its key index.
            listener.onClick = OnSendCommond;

            GameObject textObj = NGUITools.AddChild(obj);
            textObj.name = "Label";

            UILabel lb = textObj.AddComponent<UILabel>();
            lb.width = spr.width;
            lb.height = spr.height;
            lb.depth = 20;
            UIResourPath.SetNormalFont(lb);
            lb.text = ChatCommon.Get(keys[i]).sentence;
        }
    }

    /// <summary>
    /// Reuses existing cells by index and only creates new ones, so the grid never shrinks between
    /// refreshes.
    /// </summary>
    void RefresGoods(Transform parentTrans, List<GoodsInfoBase> goods, UIEventListener.VoidDelegate eventDelegate)
    {
        if (parentTrans == null || goods == null)
            return;

        UIGrid grid = parentTrans.GetComponent<UIGrid>();
        if (grid)
        {
            // The cell count is at least KMinGridNr, rounded up to a full row, and never below the
            // current child count. With maxPerLine 5, 10 goods give 24, plus 1 to reach 25, while
            // 30 goods stay at 30. Cells past the goods list are cleared below.
            int goodsCount = goods.Count >= KMinGridNr ? goods.Count : KMinGridNr;
            int overValue = goodsCount % grid.maxPerLine;
            if (overValue > 0)
            {
                goodsCount += grid.maxPerLine - overValue;
            }

            goodsCount = goodsCount >= parentTrans.childCount ? goodsCount : parentTrans.childCount;

            for (int i = 0; i < goodsCount; i++)
            {
                GoodGrid gGrid = null;
                // Indices past the existing children get a new empty cell parented to the grid,
                // with an identity local transform and the grid's layer.
                Transform gTran = i >= parentTrans.childCount ? null : parentTrans.GetChild(i);
                if (gTran == null)
                {
                    gGrid = GoodGrid.CreateEmpty();
                    Transform t = gGrid.transform;
                    t.parent = grid.transform;
                    t.localPosition = Vector3.zero;
                    t.localRotation = Quaternion.identity;
                    t.localScale = Vector3.one;
                    gGrid.gameObject.layer = grid.gameObject.layer;
                }
                else
                {
                    gGrid = gTran.GetComponent<GoodGrid>();
                }
                if (i < goods.Count)
                {
                    // Only objects whose type is exactly EquipInfo are named by m_uid; all other
                    // goods use m_id.
                    if (goods[i].GetType() == typeof(EquipInfo))
                    {
                        gGrid.gameObject.name = goods[i].m_uid.ToString();
                    }
                    else
                    {
                        gGrid.gameObject.name = goods[i].m_id.ToString();
                    }

                    gGrid.Set(goods[i], 0);

                    gGrid.OnClick = eventDelegate;
                }
                else
                {
                    gGrid.SetEmpty();
                    gGrid.gameObject.name = "Empty_" + i;
                }
            }

            grid.repositionNow = true;
            // The scroll view of the page's parent is reset only when its object is active.
            UIScrollView sv = parentTrans.parent.GetComponent<UIScrollView>();
            if (sv != null && sv.gameObject.activeSelf)
            {
                sv.ResetPosition();
            }
        }
    }

    void UpdateCurPage()
    {
        // None and End fall outside this range, so no out-of-range index reaches m_trans or
        // m_delegate.
        if (m_curPage > TItemPageType.None && m_curPage < TItemPageType.End)
        {
            List<GoodsInfoBase> goods = new List<GoodsInfoBase>();
            switch (m_curPage)
            {
                case TItemPageType.Item:
                    {
                        List<ItemInfo> list = BackpackInfoManager.Instance.GetItemList();

                        for (int i = 0; i < list.Count; i++ )
                        {
                            goods.Add(list[i]);
                        }
                    }
                    break;
                case TItemPageType.Equipment:
                    {
                        List<EquipInfo> list = BackpackInfoManager.Instance.GetEquipList(true);

                        for (int i = 0; i < list.Count; i++)
                        {
                            goods.Add(list[i]);
                        }
                    }
                    break;
                // Soul gathers no goods, so its page shows only empty cells.
                case TItemPageType.Soul:
                    break;
                case TItemPageType.Jewel:
                    {
                        List<GoodsInfoBase> list = BackpackInfoManager.Instance.GetBaseInfo(ContainerType.Item_Location_Gem_Bag);

                        for (int i = 0; i < list.Count; i++)
                        {
                            goods.Add(list[i]);
                        }
                    }
                    break;
            }

            RefresGoods(m_trans[(int)m_curPage], goods, m_delegate[(int)m_curPage]);
        }
    }

    /// <summary>
    /// Changes only which background frame is active and resets scroll positions; it shows or hides
    /// no page.
    /// </summary>
    void OnChangePage(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener)
        {
            TPageType type = (TPageType)listener.parameter;

            m_frame = transform.FindChild("Anchor/BGSprite");
            m_frameL = transform.FindChild("Anchor/BGSpriteL");

            // History and Common show the BGSpriteL background, while Item and Face show BGSprite.
            bool bL = type != TPageType.Item && type != TPageType.Face;
            if (m_frame)
            {
                m_frame.gameObject.SetActive(!bL);
            }
            if (m_frameL)
            {
                m_frameL.gameObject.SetActive(bL);
            }

            // Only History and Common have their scroll view reset when chosen.
            UIScrollView sv = null;
            if (type == TPageType.History)
            {
                sv = transform.FindChild("Anchor/HistoryPanel").GetComponent<UIScrollView>();
            }
            else if (type == TPageType.Common)
            {
                sv = transform.FindChild("Anchor/CommonPanel").GetComponent<UIScrollView>();
            }
            if (sv)
            {
                sv.ResetPosition();
            }
        }
    }

    void OnSendCommond(GameObject go)
    {
        if (_voidDelegateUseful != null)
        {
            _voidDelegateUseful(go);
        }
    }

    void OnFaceIconClick(GameObject go)
    {
        if (_voidDelegateFace != null)
        {
            _voidDelegateFace(go);
        }
    }

    void OnClickTab(GameObject go)
    {
        // The parameter is the boxed TItemPageType set in InitEvent. Clicking the page already
        // shown does nothing.
        UIEventListener listener = null == go ? null : go.GetComponent<UIEventListener>();
        if (listener != null)
        {
            TItemPageType page = (TItemPageType)(int)listener.parameter;
            if (page != m_curPage)
            {
                m_curPage = page;
                UpdateCurPage();
            }
        }
    }

    void OnToggleItemChanged(GameObject go)
    {
        // Shows each goods panel whose tab toggle is on and hides the others. Slots with no toggle
        // or panel are left as they are.
        for (int i = 0; i < (int)TItemPageType.End; i++)
        {
            if (m_toggleItems[i] != null && m_itemsGO[i])
            {
                m_itemsGO[i].SetActive(m_toggleItems[i].value);
            }
        }
    }

    void OnToggleFaceChanged(GameObject go)
    {
        // Same rule for the three face sub-pages, paired by index with their toggles.
        for (int i = 0; i < 3; i++)
        {
            if (m_toggleFaces[i] != null && m_facesGO[i] != null)
            {
                m_facesGO[i].SetActive(m_toggleFaces[i].value);
            }
        }
    }

    void OnCloseInsertPanel(GameObject go)
    {
        // Deactivating rather than destroying keeps the built rows, and the next activation
        // refreshes the current page through OnEnable.
        gameObject.SetActive(false);
    }

}
