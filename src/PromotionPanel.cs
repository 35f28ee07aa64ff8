/*
 * Shows a promotion panel that lays item frames out across the panel's frame sprite, with a close
 * button and a "don't show again" toggle. Awake caches child transforms and components by
 * hierarchy path and sets the toggle from the stored player setting; Start then wires the close
 * button and toggle handlers and fills the label texts, so both depend on Awake's lookups.
 * CreateOrGetItemFrame asks CaculateFrameOffset for one size and position slot per requested item,
 * reuses or clones a frame per item ID, and configures it through ItemFrame.SetItemFrameInfo. Each
 * frame stores itself on its buy button, which lets OnClick_BuyButton recover the clicked item.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Network;
using Common;
using Common.Xml;
using Network.Messages;
using PelnoTra;
using Locale;
using DGame;

public class PromotionPanel : UIScene
{
    /// <summary>
    /// Toggle on the checkbox's Switch node. If that node or its UIToggle is missing, this stays
    /// null and neither the initial value nor the change handler is set.
    /// </summary>
    UIToggle myToggle;
    #region 变量申明
    //自动保持的对象挂节点路径
    private GameObject m_PromotionPanel_GameObject;
    /// <summary>
    /// Cached node references, filled once by InitPanelObj; any of them is null when its path is
    /// absent from the hierarchy, which is why every use checks for null first.
    /// </summary>
    private Transform m_PromotionPanel_Transform;
    private GameObject m_PromotionPanel_CenterAnchor_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Transform;
    private GameObject m_PromotionPanel_frame_sprite_GameObject;
    private Transform m_PromotionPanel_frame_sprite_Transform;
    private UISprite m_PromotionPanel_frame_sprite_UISprite;
    private GameObject m_PromotionPanel_background_GameObject;
    private Transform m_PromotionPanel_background_Transform;
    private UISprite m_PromotionPanel_background_UISprite;
    /// <summary>
    /// Holds the template nodes; its ItemFrame child is the source cloned for each item.
    /// </summary>
    private GameObject m_PromotionPanel_SamplePrefavs_GameObject;
    private Transform m_PromotionPanel_SamplePrefavs_Transform;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Transform;
    private GameObject m_PromotionPanel_CenterAnchor_TipsLabel_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_TipsLabel_Transform;
    private UILabel m_PromotionPanel_CenterAnchor_TipsLabel_UILabel;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Close_Button_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Close_Button_Transform;
    private UISprite m_PromotionPanel_CenterAnchor_Buttons_Close_Button_UISprite;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Transform;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_Transform;
    private UISprite m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_UISprite;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Transform;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_Transform;
    private UISprite m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_UISprite;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_Transform;
    private UISprite m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_UISprite;
    private GameObject m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_Transform;
    private UILabel m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_UILabel;
    private GameObject m_PromotionPanel_SamplePrefavs_ItemFrame_GameObject;
    private Transform m_PromotionPanel_SamplePrefavs_ItemFrame_Transform;
    private UISprite m_PromotionPanel_SamplePrefavs_ItemFrame_UISprite;
    private GameObject m_PromotionPanel_CenterAnchor_Items_GameObject;
    private Transform m_PromotionPanel_CenterAnchor_Items_Transform;
    //以上是自动保持的对象挂节点路径
    //自定义变量处
    //-----------数据结构定义
    public class ItemFrame
    {
        /// <summary>
        /// Item ID shown by this frame, set by SetItemFrameInfo and read back by OnClick_BuyButton;
        /// stays -1 until the frame is configured.
        /// </summary>
        public int id = -1;
        /// <summary>
        /// Looks up BG, BuyButton, BuyButton/Label and ItemShow beneath the given root; a missing
        /// child leaves its fields null and later steps skip it. The root is assumed non-null,
        /// which Create checks before calling.
        /// </summary>
        public ItemFrame(GameObject itemFrameRootGameObject)
        {
            #region 变量初始化
            //自动初始化
            Transform rootTransform = itemFrameRootGameObject.transform;
            m_ItemFrame_Transform = rootTransform;
            if (m_ItemFrame_Transform != null)
            {
                m_ItemFrame_GameObject = m_ItemFrame_Transform.gameObject;
                m_ItemFrame_UISprite = m_ItemFrame_Transform.GetComponent<UISprite>();
            }
            m_ItemFrame_BG_Transform = rootTransform.FindChild("BG");
            if (m_ItemFrame_BG_Transform != null)
            {
                m_ItemFrame_BG_GameObject = m_ItemFrame_BG_Transform.gameObject;
                m_ItemFrame_BG_UISprite = m_ItemFrame_BG_Transform.GetComponent<UISprite>();
            }
            m_ItemFrame_BuyButton_Transform = rootTransform.FindChild("BuyButton");
            if (m_ItemFrame_BuyButton_Transform != null)
            {
                m_ItemFrame_BuyButton_GameObject = m_ItemFrame_BuyButton_Transform.gameObject;
                m_ItemFrame_BuyButton_UISprite = m_ItemFrame_BuyButton_Transform.GetComponent<UISprite>();
            }
            m_ItemFrame_BuyButton_Label_Transform = rootTransform.FindChild("BuyButton/Label");
            if (m_ItemFrame_BuyButton_Label_Transform != null)
            {
                m_ItemFrame_BuyButton_Label_GameObject = m_ItemFrame_BuyButton_Label_Transform.gameObject;
                m_ItemFrame_BuyButton_Label_UILabel = m_ItemFrame_BuyButton_Label_Transform.GetComponent<UILabel>();
            }
            m_ItemFrame_ItemShow_Transform = rootTransform.FindChild("ItemShow");
            if (m_ItemFrame_ItemShow_Transform != null)
            {
                m_ItemFrame_ItemShow_GameObject = m_ItemFrame_ItemShow_Transform.gameObject;
                // The scale ItemShow had when cloned is kept so SetItemFrameInfo can scale
                // relative to it rather than to whatever scale the last call left.
                m_ItemShowBaseScale = m_ItemFrame_ItemShow_Transform.localScale;
            }
            //手写代码部分
            if (m_ItemFrame_BuyButton_Label_UILabel != null)
            {
                m_ItemFrame_BuyButton_Label_UILabel.text = TextManager.GetText_S(TextDef.PromotionPanel_Button_Buy_Label);
            }
            #endregion //----变量初始化

        }
        #region 变量申明
        //自动保持的对象挂节点路径
        private GameObject m_ItemFrame_GameObject;
        private Transform m_ItemFrame_Transform;
        private UISprite m_ItemFrame_UISprite;
        private GameObject m_ItemFrame_BG_GameObject;
        private Transform m_ItemFrame_BG_Transform;
        private UISprite m_ItemFrame_BG_UISprite;
        private GameObject m_ItemFrame_BuyButton_GameObject;
        private Transform m_ItemFrame_BuyButton_Transform;
        private UISprite m_ItemFrame_BuyButton_UISprite;
        private GameObject m_ItemFrame_BuyButton_Label_GameObject;
        private Transform m_ItemFrame_BuyButton_Label_Transform;
        private UILabel m_ItemFrame_BuyButton_Label_UILabel;
        private GameObject m_ItemFrame_ItemShow_GameObject;
        private Transform m_ItemFrame_ItemShow_Transform;
        //以上是自动保持的对象挂节点路径
        //自定义变量处
        //-----------------------
        private UIWidget[] baseUIW;
        /// <summary>
        /// Stays Vector3.one when the frame has no ItemShow child.
        /// </summary>
        private Vector3 m_ItemShowBaseScale = Vector3.one;
        #endregion

        /// <summary>
        /// sizeOffset packs the slot as x = width, y = height, z and w = local position, matching
        /// what CaculateFrameOffset produces. The frame is moved, its background resized, the item
        /// attached, and the frame and icon scaled to fit the slot; finally the buy button is bound
        /// to clickFunc.
        /// </summary>
        public void SetItemFrameInfo(Vector4 sizeOffset, int itemID, int itemCount, UIEventListener.VoidDelegate clickFunc)
        {
            this.id = itemID;
            if (m_ItemFrame_Transform != null)
            {
                m_ItemFrame_Transform.localPosition = new Vector3(sizeOffset.z, sizeOffset.w, 0);
            }
            if (m_ItemFrame_BG_UISprite != null)
            {
                m_ItemFrame_BG_UISprite.width = (int)sizeOffset.x;
                m_ItemFrame_BG_UISprite.height = (int)sizeOffset.y;
            }
            if (m_ItemFrame_BuyButton_UISprite != null)
            {
                // The buy button is only narrowed to the slot width, never widened; a 300-wide
                // button in a 240-wide slot becomes 240, a 200-wide one stays 200.
                if (m_ItemFrame_BuyButton_UISprite.width > (int)sizeOffset.x)
                {
                    m_ItemFrame_BuyButton_UISprite.width = (int)sizeOffset.x;
                }
            }
            // The attach result decides which visual shows: the frame's own sprite is hidden when
            // an item was attached and shown when attaching failed.
            bool bRes = CommonHelper.UIHelps.AttachItemToContainer(m_ItemFrame_ItemShow_Transform, itemID, itemCount, true, "Inventory");
            if (m_ItemFrame_UISprite != null)
            {
                m_ItemFrame_UISprite.enabled = !bRes;
                // The frame sprite is fitted inside the slot while keeping its aspect ratio.
                // Example: a 200x100 sprite in a 240x225 slot gives ratioX 1.2 and ratioY 2.25, so
                // ratio 1.2 and a 240x120 sprite. The sprite's current size is the base, so a
                // later call starts from the size the last call set.
                float ratioX = sizeOffset.x / m_ItemFrame_UISprite.width;
                float ratioY = sizeOffset.y / m_ItemFrame_UISprite.height;
                float ratio = Mathf.Min(ratioX, ratioY);
                m_ItemFrame_UISprite.width = (int)(m_ItemFrame_UISprite.width * ratio);
                m_ItemFrame_UISprite.height = (int)(m_ItemFrame_UISprite.height * ratio);
            }
            if (bRes && m_ItemFrame_ItemShow_Transform != null)
            {
                // The reference sprite sits under the same "Inventory" name passed to
                // AttachItemToContainer; its size, not the frame's, sets the icon scale.
                Transform trans = m_ItemFrame_ItemShow_Transform.FindChild("Inventory/BG");
                if (trans != null)
                {
                    UISprite s = trans.GetComponent<UISprite>();
                    if (s != null)
                    {
                        float ratioX = sizeOffset.x / s.width;
                        float ratioY = sizeOffset.y / s.height;
                        // The item icon is scaled to 80% of the fitted size so it sits inside the
                        // frame with a margin. The scale multiplies the scale the frame was created
                        // with, so calling this again on one frame does not compound the shrink.
                        float ratio = Mathf.Min(ratioX, ratioY) * 0.8f;
                        Vector3 preScale = m_ItemShowBaseScale;
                        m_ItemFrame_ItemShow_Transform.localScale = preScale * ratio;
                    }
                }
            }
            if (m_ItemFrame_BuyButton_GameObject != null)
            {
                // Storing the frame on the button is what lets the shared click handler tell
                // frames apart, since every frame gets the same clickFunc.
                UICustomDataHolder.Get(m_ItemFrame_BuyButton_GameObject).data = this;
                CommonHelper.UIHelps.SetUIEventVoidDelegate(m_ItemFrame_BuyButton_GameObject, clickFunc);
            }
        }
        /// <summary>
        /// Adds minLevel to the depth of every widget under ItemShow. The shift accumulates: two
        /// calls with 10 raise each depth by 20 over the original. Widgets added under ItemShow
        /// since the last call are included because the array is fetched again each time.
        /// </summary>
        public void ImproveUILevel(int minLevel)
        {
            if (m_ItemFrame_ItemShow_Transform != null)
            {
                baseUIW = m_ItemFrame_ItemShow_Transform.GetComponentsInChildren<UIWidget>();
            }
            if (baseUIW != null)
            {
                for (int i = 0; i < baseUIW.Length; ++i)
                {
                    UIWidget w = baseUIW[i];
                    if (w != null)
                    {
                        w.depth += minLevel;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null root, so callers must check the result before use.
        /// </summary>
        public static ItemFrame Create(GameObject itemFrameRootGameObject)
        {
            if (itemFrameRootGameObject != null)
            {
                ItemFrame itemFrameObj = new ItemFrame(itemFrameRootGameObject);
                return itemFrameObj;
            }
            return null;
        }
    }
    //-------------------
    Dictionary<int, ItemFrame> items = new Dictionary<int, ItemFrame>();
    #endregion //----变量申明
    #region 继承函数
    /// <summary>
    /// Node lookups run in Awake so the cached references exist before Start wires handlers.
    /// </summary>
    void Awake()
    {
        InitPanelObj();
    }
    /// <summary>
    /// The toggle's value was already set in Awake, before ToggleChanged is added here, so that
    /// initial assignment does not save the setting back.
    /// </summary>
    void Start()
    {
        InitPanelFunc();
        InitPanelObjFont();
        RunTestCode();
    }
    void Update()
    {
        //可以把每帧更新的调用处放在这里
    }
    protected override void OnPreDestroy()
    {

    }
    #endregion //----继承函数
    #region 手写函数
    /// <summary>
    /// Every path is resolved from the panel root, and each result is checked before reading its
    /// GameObject or components.
    /// </summary>
    private void InitPanelObj()
    {
        //自动初始化
        Transform rootTransform = this.transform;
        m_PromotionPanel_Transform = rootTransform;
        if (m_PromotionPanel_Transform != null)
        {
            m_PromotionPanel_GameObject = m_PromotionPanel_Transform.gameObject;
        }
        m_PromotionPanel_CenterAnchor_Transform = rootTransform.FindChild("CenterAnchor");
        if (m_PromotionPanel_CenterAnchor_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_GameObject = m_PromotionPanel_CenterAnchor_Transform.gameObject;
        }
        m_PromotionPanel_frame_sprite_Transform = rootTransform.FindChild("frame_sprite");
        if (m_PromotionPanel_frame_sprite_Transform != null)
        {
            m_PromotionPanel_frame_sprite_GameObject = m_PromotionPanel_frame_sprite_Transform.gameObject;
            m_PromotionPanel_frame_sprite_UISprite = m_PromotionPanel_frame_sprite_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_background_Transform = rootTransform.FindChild("background");
        if (m_PromotionPanel_background_Transform != null)
        {
            m_PromotionPanel_background_GameObject = m_PromotionPanel_background_Transform.gameObject;
            m_PromotionPanel_background_UISprite = m_PromotionPanel_background_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_SamplePrefavs_Transform = rootTransform.FindChild("SamplePrefavs");
        if (m_PromotionPanel_SamplePrefavs_Transform != null)
        {
            m_PromotionPanel_SamplePrefavs_GameObject = m_PromotionPanel_SamplePrefavs_Transform.gameObject;
        }
        m_PromotionPanel_CenterAnchor_Buttons_Transform = rootTransform.FindChild("CenterAnchor/Buttons");
        if (m_PromotionPanel_CenterAnchor_Buttons_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Transform.gameObject;
        }
        m_PromotionPanel_CenterAnchor_TipsLabel_Transform = rootTransform.FindChild("CenterAnchor/TipsLabel");
        if (m_PromotionPanel_CenterAnchor_TipsLabel_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_TipsLabel_GameObject = m_PromotionPanel_CenterAnchor_TipsLabel_Transform.gameObject;
            m_PromotionPanel_CenterAnchor_TipsLabel_UILabel = m_PromotionPanel_CenterAnchor_TipsLabel_Transform.GetComponent<UILabel>();
        }
        m_PromotionPanel_CenterAnchor_Buttons_Close_Button_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Close_Button");
        if (m_PromotionPanel_CenterAnchor_Buttons_Close_Button_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Close_Button_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Close_Button_Transform.gameObject;
            m_PromotionPanel_CenterAnchor_Buttons_Close_Button_UISprite = m_PromotionPanel_CenterAnchor_Buttons_Close_Button_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Promition_CheckBox");
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Transform.gameObject;
        }
        m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Promition_CheckBox/Switch");
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_Transform.gameObject;
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_UISprite = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Promition_CheckBox/Detail");
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Transform.gameObject;
        }
        m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Promition_CheckBox/BG");
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_Transform.gameObject;
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_UISprite = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_BG_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Promition_CheckBox/Switch/selected");
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_Transform.gameObject;
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_UISprite = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_selected_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_Transform = rootTransform.FindChild("CenterAnchor/Buttons/Promition_CheckBox/Detail/Label_Font");
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_GameObject = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_Transform.gameObject;
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_UILabel = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_Transform.GetComponent<UILabel>();
        }

        m_PromotionPanel_SamplePrefavs_ItemFrame_Transform = rootTransform.FindChild("SamplePrefavs/ItemFrame");
        if (m_PromotionPanel_SamplePrefavs_ItemFrame_Transform != null)
        {
            m_PromotionPanel_SamplePrefavs_ItemFrame_GameObject = m_PromotionPanel_SamplePrefavs_ItemFrame_Transform.gameObject;
            m_PromotionPanel_SamplePrefavs_ItemFrame_UISprite = m_PromotionPanel_SamplePrefavs_ItemFrame_Transform.GetComponent<UISprite>();
        }
        m_PromotionPanel_CenterAnchor_Items_Transform = rootTransform.FindChild("CenterAnchor/Items");
        if (m_PromotionPanel_CenterAnchor_Items_Transform != null)
        {
            m_PromotionPanel_CenterAnchor_Items_GameObject = m_PromotionPanel_CenterAnchor_Items_Transform.gameObject;
        }
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_GameObject != null)
        {
            myToggle = m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Switch_GameObject.GetComponent<UIToggle>();
            if (myToggle != null)
            {
                // The setting stores 1 for "don't show again", which the toggle shows checked, as
                // ToggleChanged saves it.
                bool isCheck = PlayerSetting.GetPlayerSettings_int(GamePlayerSettings.Player_enterWorld_Promotion) == 1;
                myToggle.value = isCheck;
            }
        }
    }
    /// <summary>
    /// The close button gets a click delegate, while the toggle reports changes through its
    /// onChange list.
    /// </summary>
    private void InitPanelFunc()
    {
        if (m_PromotionPanel_CenterAnchor_Buttons_Close_Button_GameObject != null)
        {
            CommonHelper.UIHelps.SetUIEventVoidDelegate(m_PromotionPanel_CenterAnchor_Buttons_Close_Button_GameObject, this.OnClick_CloseBtn);
        }
        if (myToggle != null)
        {
            myToggle.onChange.Add(new EventDelegate(ToggleChanged));
        }
    }
    /// <summary>
    /// Label texts come from the localized text table and are set only for labels that were found.
    /// </summary>
    private void InitPanelObjFont()
    {
        if (m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_UILabel != null)
        {
            m_PromotionPanel_CenterAnchor_Buttons_Promition_CheckBox_Detail_Label_Font_UILabel.text = TextManager.GetText_S(TextDef.PromotionPanel_Tips_1);
        }
        if (m_PromotionPanel_CenterAnchor_TipsLabel_UILabel != null)
        {
            m_PromotionPanel_CenterAnchor_TipsLabel_UILabel.text = TextManager.GetText_S(TextDef.PromotionPanel_Tips_2);
        }
    }
    /// <summary>
    /// Returns one configured frame per entry of indexes, in order, or null when indexes is null or
    /// empty. A frame already stored in items under that item ID is reused; otherwise the sample
    /// ItemFrame is cloned under Items. A duplicate ID reuses one frame, which is moved to the
    /// later slot and appears twice in the returned list. Frames from earlier calls whose IDs are
    /// not requested stay where they were.
    /// </summary>
    private List<ItemFrame> CreateOrGetItemFrame(int[] indexes)
    {
        if (indexes != null && indexes.Length > 0)
        {
            Vector4[] offset = CaculateFrameOffset(indexes.Length);
            List<ItemFrame> itemFrames = new List<ItemFrame>(indexes.Length);
            for (int i = 0; i < indexes.Length; i++)
            {
                int itemIndex = indexes[i];
                ItemFrame temItemFrame = null;
                // A key stored with a null value is handled like a missing key, so a new frame is
                // created for it.
                if (!items.TryGetValue(itemIndex, out temItemFrame) || temItemFrame == null)
                {

                    if (m_PromotionPanel_SamplePrefavs_ItemFrame_GameObject != null && m_PromotionPanel_CenterAnchor_Items_GameObject != null)
                    {
                        // NGUITools.AddChild clones the sample as a child of Items, so each new
                        // frame is positioned in Items' local space.
                        GameObject obj = NGUITools.AddChild(m_PromotionPanel_CenterAnchor_Items_GameObject, m_PromotionPanel_SamplePrefavs_ItemFrame_GameObject);
                        temItemFrame = ItemFrame.Create(obj);
                    }
                }
                if (temItemFrame != null)
                {
                    if (offset != null && offset.Length > i)
                    {
                        temItemFrame.SetItemFrameInfo(offset[i], indexes[i], UnityEngine.Random.Range(1, 10), this.OnClick_BuyButton);
                    }
                    // Frames that failed to create are neither stored nor returned, so the list
                    // can be shorter than indexes.
                    items[itemIndex] = temItemFrame;
                    itemFrames.Add(temItemFrame);
                }
            }
            return itemFrames;
        }
        return null;
    }
    /// <summary>
    /// Splits the frame sprite's width into equal columns, at most three wide, centred on x = 0.
    /// Example with an 800x250 frame and 2 items: width = 400, startX = (400 - 800) &gt;&gt; 1 =
    /// -200, slots at x = -200 and 200, each 360x225. With 5 items: width = 266, startX = -267,
    /// slots at -267, -1, 265, 531 and 797, so items past the third extend beyond the right edge.
    /// Returns null when maxCount is zero or negative.
    /// </summary>
    private Vector4[] CaculateFrameOffset(int maxCount)
    {
        if (maxCount > 0)
        {
            Vector4[] offset = new Vector4[maxCount];
            // 800*250
            int sizeX = 800;
            int sizeY = 250;
            if (m_PromotionPanel_frame_sprite_UISprite != null)
            {
                sizeX = m_PromotionPanel_frame_sprite_UISprite.width;
                sizeY = m_PromotionPanel_frame_sprite_UISprite.height;
            }
            int width = sizeX / Math.Min(3, maxCount);
            // The shift halves the value, rounding toward negative infinity: -534 >> 1 gives -267.
            int startX = (width - sizeX) >> 1;
            for (int i = 0; i < offset.Length; i++)
            {
                float posX = startX + i * width;
                // Each slot is 90% of the column width and frame height, leaving a gap between
                // neighbours; y is always 0.
                offset[i] = new Vector4(width * 0.9f, sizeY * 0.9f, posX, 0.0f);
            }
            return offset;
        }
        return null;
    }
    private void OnClick_CloseBtn(GameObject go)
    {
        UIManager.Instance.CloseScene(this);
    }

    /// <summary>
    /// Saves 1 when checked and 0 otherwise, the same encoding InitPanelObj reads back on the next
    /// open.
    /// </summary>
    private void ToggleChanged()
    {
        if (myToggle != null)
        {
            bool isCheck = myToggle.value;
            int enumValue = (int)GamePlayerSettings.Player_enterWorld_Promotion;
            int setValue = isCheck ? 1 : 0;
            PlayerSetting.SavePlayerSettings((GamePlayerSettings)enumValue, setValue);
        }
    }

    private void OnClick_BuyButton(GameObject go)
    {
        // The frame is read from the data stored on the button by SetItemFrameInfo; other data
        // fails the cast and the click is ignored.
        ItemFrame temItemFrame = UICustomDataHolder.Get(go).data as ItemFrame;
        if (temItemFrame != null)
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, "Item ID " + temItemFrame.id.ToString());
        }
    }
    private void RunTestCode()
    {
    }
    #endregion //----手写函数

}
