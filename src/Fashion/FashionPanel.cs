/*
 * Shows a 3D preview of the local role and lets the player browse, try on, put on, take off and
 * buy fashion items. Awake builds the role model from the dress container and the three fashion
 * properties, fills the three slot buttons through UpdateFashion, and wires the buttons, the type
 * toggles and two Game.Sig fashion signals. A toggle sets m_curType and UpdateList rebuilds the
 * rows from FashionManager.FashionList. m_curSelected holds either a list row or a slot button;
 * OnSelected moves the highlight and previews the item, and UpdateButton turns the selection into
 * the states that enable Use and Buy. Use and Reset only send U2GS_OperateFashion; the displayed
 * state changes when the server's answer arrives through the subscribed signals, which OnDestroy
 * removes.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using PelnoTra;
using Common.CommonHelper;
using System.Text;
using Goods;
using Locale;
using Database;

namespace Fashion
{
    /// <summary>
    /// UI scene that owns the preview model, the item list and the three slot buttons; every
    /// handler runs on the Unity main thread through NGUI events or Game.Sig signals.
    /// </summary>
    public class FashionPanel : UIScene
    {
        RoleSkinUI m_roleSkinUi;
        Transform m_roleMode;
        Transform m_majorButton;
        Transform m_minorButton;
        Transform m_clothesBotton;

        /// <summary>
        /// Set from the active toggle's name in OnChoiceType; UpdateList shows only entries whose
        /// FashionType equals it.
        /// </summary>
        FashionType m_curType;
        /// <summary>
        /// Result of UpdateButton read by OnUse: 0 means Use is disabled, 1 means the selected row
        /// is not worn, and 2 means it is worn or a slot button is selected.
        /// </summary>
        int m_userState;
        ButtonInformation m_unloadOp = new ButtonInformation();
        /// <summary>
        /// Either a row under m_list or one of the three slot buttons; code throughout tells them
        /// apart by checking whether the parent is m_list.
        /// </summary>
        GameObject m_curSelected;
        Transform m_list;
        /// <summary>
        /// Template row named "0"; every other row is cloned from it, and it is never destroyed
        /// while the panel lives.
        /// </summary>
        Transform m_node;
        /// <summary>
        /// Y of the template row; row n is placed below it at n times the row collider's height.
        /// </summary>
        float m_firstNodeY;
        Transform m_buyButton;
        Transform m_useButton;

        Transform m_resetBotton;

        /// <summary>
        /// Reuses an existing instance and reactivates it, so only one FashionPanel exists;
        /// otherwise the prefab is loaded through UIManager.
        /// </summary>
        public static FashionPanel Open()
        {
            FashionPanel fp = Singleton<UIManager>.Instance.FindUISceneByType<FashionPanel>();
            if(fp == null)
            {
                fp = Singleton<UIManager>.Instance.OpenScene<FashionPanel>("UI/Panel/Fashion/FashionPanel", true, true, true);
            }
            else
            {
                fp.gameObject.SetActive(true);
            }
            return fp;
        }

        /// <summary>
        /// Setup order matters: slot buttons are filled before the model exists, then the model is
        /// built and given the same fashion ids directly.
        /// </summary>
        void Awake()
        {
            Singleton<UIManager>.Instance.OpenCamera(CameraType.ThreeD);
            UIEventListener.Get(transform.Find("Anchor/Offset/ButtonClose").gameObject).onClick += OnClose;
            UIEventListener.Get(transform.Find("Anchor/Offset/ButtonReturn").gameObject).onClick += OnClose;

            RolePropertyComponent roleData = PelnoTra.LPersistentData.props;
            m_majorButton = transform.Find("Anchor/Offset/Preview/BagTag/6");
            m_minorButton = transform.Find("Anchor/Offset/Preview/BagTag/7");
            m_clothesBotton = transform.Find("Anchor/Offset/Preview/BagTag/8");
            m_majorButton.Find("Selected").gameObject.SetActive(false);
            m_minorButton.Find("Selected").gameObject.SetActive(false);
            m_clothesBotton.Find("Selected").gameObject.SetActive(false);

            // m_roleSkinUi is still null here, so UpdateFashion only fills the slot buttons; when
            // props are missing the id 0 finds no FashionData and the empty "Back" frame is shown.
            UpdateFashion(RolebaseAttribute._FashionBegin, roleData == null ? 0 : roleData.GetBaseProp<int>(RolebaseAttribute._FashionBegin));
            UpdateFashion(RolebaseAttribute.FashionMinorHand, roleData == null ? 0 : roleData.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand));
            UpdateFashion(RolebaseAttribute.FashionClothes, roleData == null ? 0 : roleData.GetBaseProp<int>(RolebaseAttribute.FashionClothes));

            // Item ids of dress slots 0, 1 and 2 feed the model constructor; empty slots stay 0.
            int[] equips = new int [3];
            Dictionary<byte, GoodsInfoBase> equip= Singleton<BackpackInfoManager>.Instance.GetBackpackInfoByType(ContainerType.Item_Location_Dress).m_goodsOfIndex;
            if (equip!=null)
            {
                // Byte index 0 to 2 inclusive, matching the three entries of equips.
                for (byte i=0;i<=2;i++)
                {
                    GoodsInfoBase goosInfo= Singleton<BackpackInfoManager>.Instance.GetGoodsByIndex(ContainerType.Item_Location_Dress,i);
                    if(goosInfo != null)
                    {
                        equips[i] = (int)goosInfo.m_id;
                    }
                }
            }
            UIEventListener.Get(transform.Find("Anchor/Offset/Preview/Preview/Drag").gameObject).onDrag = OnDragWhirl;
            m_roleMode = transform.Find("Anchor/Offset/Preview/Preview/Role");
            m_roleSkinUi = new PelnoTra.RoleSkinUI((Career)(roleData.GetBaseProp<int>(RolebaseAttribute.Career)), equips[0], equips[1], equips[2]);
            // Wing, fashions and idle loop are applied only when the model actually has a root
            // transform.
            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                m_roleSkinUi.SetWingModelId(PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.EquipWingModelID));
                m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Body, roleData.GetBaseProp<int>(RolebaseAttribute.FashionClothes));
                m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Weapon, roleData.GetBaseProp<int>(RolebaseAttribute._FashionBegin));
                m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Offhand, roleData.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand));
                m_roleSkinUi.Play("idle", WrapMode.Loop, true, 0.1f, 1.0f, 0.0f);
                // The model is parented under the Role node and its local transform is reset so it
                // sits at that node's origin.
                m_roleSkinUi.root.parent = m_roleMode;
                UnityUtils.Reset(m_roleSkinUi.root);
            }
         
            m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
            m_list = transform.Find("Anchor/Offset/Package/List");
            m_node = transform.Find("Anchor/Offset/Package/List/0");
            // Captured before any clone is made, so row positions always come from the template's
            // original height.
            m_firstNodeY = m_node.localPosition.y;
            
            m_buyButton = transform.Find("Anchor/Offset/Package/ButtonTwo/Buy");
            m_resetBotton = transform.Find("Anchor/Offset/Package/ButtonTwo/Reset");
            m_useButton = transform.Find("Anchor/Offset/Package/ButtonTwo/Use");
            UIEventListener.Get(m_buyButton.gameObject).onClick = OnBuy;
            UIEventListener.Get(m_resetBotton.gameObject).onClick = OnReset;
            UIEventListener.Get(m_useButton.gameObject).onClick = OnUse;
            UIEventListener.Get(transform.FindChild("Anchor/Offset/ShowProperty").gameObject).onClick = OnShowProperty;

            ((transform.Find("Anchor/Offset/Package/Option/6").GetComponent<UIToggle>())).onChange.Add(new EventDelegate(OnChoiceType));
            ((transform.Find("Anchor/Offset/Package/Option/7").GetComponent<UIToggle>())).onChange.Add(new EventDelegate(OnChoiceType));
            ((transform.Find("Anchor/Offset/Package/Option/8").GetComponent<UIToggle>())).onChange.Add(new EventDelegate(OnChoiceType));
            
            // Server answers reach the panel through these two signals; OnDestroy removes both so
            // a destroyed panel is not called.
            Game.Sig.fashion.slot_UpdateFashion += OnUpdateFashionList;
            Game.Sig.fashion.slot_ChangeFashion += OnChangeFashion;
            // No selection yet, so both Use and Buy start gray and unclickable.
            UpdateButton();
        }

        /// <summary>
        /// Places the model where the RolePos marker appears on screen, projected from the UI
        /// camera into the 3D camera at distance 12; if projection fails the model keeps its
        /// position.
        /// </summary>
        void Start()
        {
            base.Start();
            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                GameObject go = UIHelps.GetGameObject(transform, "Anchor/Offset/Preview/Preview/RolePos");
                if (go != null)
                {
                    Vector3 pos = go.transform.position;
                    if(UIHelps.GetGameObjectPositionFromUICameraToTagCamera(go, Singleton<UIManager>.Instance.CameraUITop, Singleton<UIManager>.Instance.Camera3D, ref pos, 12.0f))
                        m_roleSkinUi.root.position = pos;
                }
            }

            // The load finishes asynchronously, possibly after the panel is gone, so the texture
            // is kept only if the panel and its texture list still exist and is otherwise unloaded
            // so nothing is left holding it.
            TextureLoader.AsyncLoadTexture("Textures/UI/Mount_bak", delegate(UnityEngine.Object retObject)
            {
                Texture2D TextureTemp = retObject as Texture2D;
                if (TextureTemp != null)
                {
                    if ((m_dynaUsedTextures != null) && (this != null) && (transform != null))
                    {
                        m_dynaUsedTextures.Add(TextureTemp);
                        Transform FindObj = transform.FindChild("Anchor/Offset/Static/Texture1");
                        if (FindObj != null)
                        {
                            UITexture Image = FindObj.GetComponent<UITexture>();
                            if (Image != null)
                            {
                                Image.mainTexture = TextureTemp;
                            }
                        }
                    }
                    else
                    {
                        TextureLoader.UnloadTexture(ref TextureTemp);
                    }
                }
            });
        }

        /// <summary>
        /// Unsubscribes first so no signal can reach a half-destroyed panel.
        /// </summary>
        void OnDestroy()
        {
            Game.Sig.fashion.slot_ChangeFashion -= OnChangeFashion;
            Game.Sig.fashion.slot_UpdateFashion -= OnUpdateFashionList;
            // Stops at index 1, leaving the template row 0 to be destroyed with the panel itself.
            for (int i = m_list.childCount - 1; i > 0; --i)
            {
                GameObject.Destroy(m_list.GetChild(i).gameObject);
            }

            if (m_roleSkinUi != null)
            {
                m_roleSkinUi.Destroy();
            }
        }

        /// <summary>
        /// The preview model is driven manually each frame for both logic and animation.
        /// </summary>
        void Update()
        {

            if (m_roleSkinUi != null)
            {
                m_roleSkinUi.Update();
                m_roleSkinUi.UpdateAnimation();
            }
        }



        /// <summary>
        /// When all three fashion slots are empty but at least one owned fashion has Time above 0,
        /// one Fashion_9 prompt is shown (the loop breaks after the first match) before closing.
        /// </summary>
        void OnClose(GameObject go)
        {
            RolePropertyComponent roleData = PelnoTra.LPersistentData.props;
            if (roleData != null && roleData.GetBaseProp<int>(RolebaseAttribute._FashionBegin) == 0 && roleData.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand) == 0 && roleData.GetBaseProp<int>(RolebaseAttribute.FashionClothes) == 0)
            {
                List<FashionData> listshow = Singleton<FashionManager>.Instance.FashionList;
                for (int i = 0; i < listshow.Count; i++)
                {
                    if (listshow[i].Time > 0)
                    {
                        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.Fashion_9), null, null, 0, MsgPriority.Low, true);
                        break;
                    }
                }
            }
            Singleton<UIManager>.Instance.CloseScene(this, true);

            // Tells the character panel's equip view, if open, that fashion mode has ended.
            CharacterPanel cp = Singleton<UIManager>.Instance.FindUISceneByType<CharacterPanel>();
            if (cp != null && cp.roleEquipPanel != null)
            {
                cp.roleEquipPanel.QuitFashion();
            }
        }
        /// <summary>
        /// Only changes to the local character update the slot buttons, model and button states.
        /// </summary>
        void OnChangeFashion(Character character, RolebaseAttribute type, int value)
        {
            if (character != null && character.IsLocal())
            {
                UpdateFashion(type, value);
                UpdateButton();
            }
        }

        /// <summary>
        /// Maps one of the three fashion attributes to its slot button and model slot; callers pass
        /// only those three, since btn is used without a null check afterwards.
        /// </summary>
        private void UpdateFashion(RolebaseAttribute type, int value)
        {
            Transform btn = null;
            switch (type)
            {
                case RolebaseAttribute._FashionBegin:
                    btn = m_majorButton;
                    if (m_roleSkinUi != null)
                    {
                        m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Weapon, value);
                        // The enhance level is reapplied after each fashion change so the model
                        // keeps the role's enhance look.
                        m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
                    }
                    break;
                case RolebaseAttribute.FashionMinorHand:
                    btn = m_minorButton;
                    if (m_roleSkinUi != null)
                    {
                        m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Offhand, value);
                        m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
                    }
                    break;
                case RolebaseAttribute.FashionClothes:
                    btn = m_clothesBotton;
                    if (m_roleSkinUi != null)
                    {
                        m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Body, value);
                        m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
                    }
                    break;
            }
            // Resets the button to the empty look first; only a value found in FashionManager
            // hides Back and sets an icon, so 0 or an unknown id leaves the slot empty.
            Transform back = btn.Find("Back");
            back.gameObject.SetActive(true);
            UISprite icon = btn.Find("Icon").GetComponent<UISprite>();
            icon.spriteName = string.Empty;
            FashionData fb = Singleton<FashionManager>.Instance.GetFashionByID(value);
            if (fb != null)
            {
                back.gameObject.SetActive(false);
                // IconAry is indexed by the role's Career value, giving each career its own icon
                // for the same fashion.
                UIResourPath.SetAllIcon(ResourceType.Item, icon, fb.IconAry[LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career)].ToString());
            }
            // The FashionData, or null, is stored on the button so OnSelected, OnUse and
            // UpdateButton can read it; a null here makes those handlers do nothing.
            UICustomDataHolder.Get(btn.gameObject).data = fb;
            UIEventListener.Get(btn.gameObject).onClick = OnSelected;
        }


        /// <summary>
        /// Horizontal drag spins the model about its Y axis in the opposite sense: a drag of +5 on
        /// x rotates it by -5 degrees.
        /// </summary>
        void OnDragWhirl(GameObject go, Vector2 m)
        {
            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                m_roleSkinUi.root.transform.Rotate(0, -m.x, 0);
            }
        }

        /// <summary>
        /// Sends a request only; the UI updates when slot_ChangeFashion or slot_UpdateFashion
        /// fires.
        /// </summary>
        void OnUse(GameObject go)
        {
            if (m_curSelected != null && m_userState > 0)
            {
                FashionData fd = UICustomDataHolder.Get(m_curSelected).data as FashionData;
                if (fd != null)
                {
                    Network.Messages.U2GS_OperateFashion msg = new Network.Messages.U2GS_OperateFashion();
                    msg.m_fashionID = (uint)fd.ID;
                    // A list row sends true (put on) only in state 1; a worn row (state 2) and any
                    // slot button send false, which takes the item off.
                    if (m_curSelected.transform.parent == m_list)
                    {
                        msg.m_flag = m_userState == 1;
                    }
                    else
                    {
                        msg.m_flag = false;
                    }
                    Network.Networker.Instance.SendMessage(msg);
                }
            }
        }


        /// <summary>
        /// Sends a take-off request for each non-empty slot, then clears the model right away
        /// without waiting for the server.
        /// </summary>
        void OnReset(GameObject go)
        {
            uint Id;
            Id = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute._FashionBegin);

            if (Id!=0)
            {
                Network.Messages.U2GS_OperateFashion msg = new Network.Messages.U2GS_OperateFashion();
                msg.m_fashionID = Id;
                msg.m_flag = false; 
                Network.Networker.Instance.SendMessage(msg);
            }

            Id = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand);
            if (Id != 0)
            {
                Network.Messages.U2GS_OperateFashion msg = new Network.Messages.U2GS_OperateFashion();
                msg.m_fashionID = Id;
                msg.m_flag = false; 
                Network.Networker.Instance.SendMessage(msg);
            }

            Id = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionClothes);
            if (Id != 0)
            {
                Network.Messages.U2GS_OperateFashion msg = new Network.Messages.U2GS_OperateFashion();
                msg.m_fashionID = Id;
                msg.m_flag = false; 
                Network.Networker.Instance.SendMessage(msg);
            }

            m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Weapon, 0);
            m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Offhand, 0);
            m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Body, 0);

            // Deselects a list row so its preview is not kept and the buttons return to disabled;
            // a selected slot button is left as it is.
            if (m_curSelected != null && m_curSelected.transform.parent == m_list)
            {
                OnSelected(null);
            }
        }

        /// <summary>
        /// The Buy button is only clickable when UpdateButton set a non-zero buyState, which never
        /// happens for slot buttons, so in practice this opens the buy panel for a list row.
        /// </summary>
        void OnBuy(GameObject go)
        {
            if (m_curSelected != null )
            {
                FashionData fd = UICustomDataHolder.Get(m_curSelected).data as FashionData;
                if (fd != null )
                {
                    BuyFashionPanel.Open(fd);
                }
            }
        }
        //展现属性
        void OnShowProperty(GameObject go)
        {
            // Collection bonuses scale with the number of fashions owned: a bonus value of 10 with
            // 3 fashions passes 30 to the formatter; owning none shows the Fashion_2 prompt
            // instead.
            int num = Singleton<FashionManager>.Instance.GetHaveFashionNum;
            if (num > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format(TextManager.GetText_S(TextDef.Fashion_1), num));
                TProperty[] colleBonus = FashionManager.GetColPropertyByCareer(ItemCheck.GetCareer);
                if (colleBonus != null)
                {
                    for (int i = 0; i < colleBonus.Length; i++)
                    {
                        BattlePropInfo prop = BattlePropInfo.Get(colleBonus[i].id);
                        if (prop != null)
                        {
                            sb.Append(prop.desc + "   +");
                            sb.AppendLine(UIData.GetAttributrInfo(prop.display,colleBonus[i].value*num,colleBonus[i].calcType));
                        }
                    }
                }
                ViewPropertiesPanel.Open(TextManager.GetText_S(TextDef.System_Name_3),sb.ToString());
            }
            else
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.Fashion_2), null, null, 0, MsgPriority.Low, true);
            }
             
        }

        /// <summary>
        /// onChange fires for the toggle turned off as well as the one turned on, so only the newly
        /// active toggle does anything.
        /// </summary>
        void OnChoiceType()
        {
            if (UIToggle.current.value)
            {
                bool get = false;
                // The rebuild reuses row objects for different entries, so a selected row would
                // point at another item afterwards; this remembers whether to drop the selection.
                if (m_curSelected != null && m_curSelected.transform.parent == m_list)
                {
                    get = true;
                }

                // The toggles are named "6", "7" and "8", and the name is parsed straight into
                // FashionType.
                m_curType = (FashionType)int.Parse(UIToggle.current.name);

                Singleton<FashionManager>.Instance.SortFashionList();
                UpdateList();

                if (get)
                {
                    // Cleared before OnSelected(null) so it skips the "same object" tips branch
                    // and just refreshes the buttons; UpdateList has already hidden every row's
                    // highlight.
                    m_curSelected = null;
                    OnSelected(null);
                }
            }
        }

        /// <summary>
        /// After the rebuild the previously selected GameObject is selected again; clearing
        /// m_curSelected first prevents the repeat-click path that would open tips, and the row now
        /// shows whatever entry sits at its position.
        /// </summary>
        void OnUpdateFashionList(FashionData data)
        {
            UpdateList();
            GameObject go = m_curSelected;
            m_curSelected = null;
            OnSelected(go);

            UpdateButton();
        }

        /// <summary>
        /// Rows are named by their position among matching entries and are reused by name, cloned
        /// from the template only when missing.
        /// </summary>
        void UpdateList()
        {
            List<FashionData> list = Singleton<FashionManager>.Instance.FashionList;
            BoxCollider column = m_node.GetComponent<BoxCollider>();
            // Hidden while rows are built, so clones start inactive and are switched on one by one
            // below.
            m_node.gameObject.SetActive(false);
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                FashionData fd = list[i];

                if (fd.FashionType != m_curType)
                {
                    continue;
                }

                Transform node = m_list.Find(count.ToString());
                if (node == null)
                {
                    GameObject go = GameObject.Instantiate(m_node.gameObject) as GameObject;
                    node = go.transform;
                    node.name = count.ToString();
                    node.parent = m_list;
                    node.localScale = Vector3.one;
                }
                // Each row sits one collider height below the last: with first Y 0 and height 100,
                // the third row (count 2) is placed at -200.
                node.localPosition = new Vector3(m_node.localPosition.x, m_firstNodeY - column.size.y * count, 0);
                node.gameObject.SetActive(true);

                UICustomDataHolder.Get(node.gameObject).data = fd;
                UIEventListener.Get(node.gameObject).onClick = OnSelected;

                UISprite goods = node.Find("GoodsNode/Icon").GetComponent<UISprite>();
                UISprite quality = node.Find("GoodsNode/Quality").GetComponent<UISprite>();
                UILabel name = node.Find("Name").GetComponent<UILabel>();
                UILabel des = node.Find("Des").GetComponent<UILabel>();
                node.Find("Selected").gameObject.SetActive(false);

                UIResourPath.SetAllIcon(ResourceType.Item, goods, fd.IconAry[LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career)].ToString());
                quality.spriteName = "Gridbak_" + fd.Quality;
                // A positive Time shows the time text plainly; otherwise it is wrapped in [ff0000]
                // color tags.
                if (fd.Time > 0)
                {
                    name.text = string.Format("{0}<{1}>", fd.Name[LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career)],fd.TimeDes);
                }
                else
                {
                    name.text = string.Format("{0}[ff0000]<{1}>[ff0000]", fd.Name[LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career)], fd.TimeDes);
                }
                
                StringBuilder sb = new StringBuilder();
                // Each property is appended as description, " +" and formatted value with no
                // separator, and the whole string is placed in brackets on the Porperty label.
                TProperty[] propOrigin = FashionManager.GetPropertyByCareer(Database.Fashion.Get(fd.ID),ItemCheck.GetCareer);
                if (propOrigin != null)
                {
                    for (int k = 0; k < propOrigin.Length; k++)
                    {
                        BattlePropInfo prop = BattlePropInfo.Get(propOrigin[k].id);
                        if (prop != null)
                        {
                            sb.Append(prop.desc+" +");
                            sb.Append(UIData.GetAttributrInfo(prop.display, propOrigin[k].value, propOrigin[k].calcType));
                        }
                    }
                }
                des.text = fd.OriginDes;

                node.Find("Porperty").GetComponent<UILabel>().text = string.Format("【{0}】", sb.ToString());
                ++count;
            }
            // The template row stays visible only when at least one entry matches, because it is
            // row 0 itself.
            m_node.gameObject.SetActive(count > 0 ? true : false);

            //比较多余的节点要删掉
            for (int i = m_list.childCount - 1; i >= System.Math.Max(count,1); --i)
            {
                // Rows from index count upward are left over from a longer list; index 0 is kept
                // even when count is 0.
                GameObject.Destroy(m_list.GetChild(i).gameObject);
            }

            // Scroll back to the top after the row count may have changed.
            UIScrollView scrollView = m_list.GetComponent<UIScrollView>();
            scrollView.ResetPosition();
        }

        /// <summary>
        /// Id 0 means an empty slot, so it never counts as worn even though empty slots also read
        /// 0.
        /// </summary>
        bool IsDress(int fashionID)
        {
            if (fashionID == 0)
            {
                return false;
            }
            RolePropertyComponent roleData = null;
            if ((roleData = LPersistentData.props) != null)
            {
                if (roleData.GetBaseProp<int>(RolebaseAttribute._FashionBegin) == fashionID)
                {
                    return true;
                }
                if (roleData.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand) == fashionID)
                {
                    return true;
                }
                if (roleData.GetBaseProp<int>(RolebaseAttribute.FashionClothes) == fashionID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clicking the already selected object shows its fashion tips and changes nothing else.
        /// </summary>
        void OnSelected(GameObject go)
        {
            if (m_curSelected != null && go == m_curSelected)
            {
                FashionData fashion = UICustomDataHolder.Get(go).data as FashionData;
                if (fashion != null)
                {
                    Singleton<UICommon.BaseTips>.Instance.FashionTipsShow(go, LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career), fashion, true);
                }
                return;
            }

            // Only the highlight moves here; both rows and slot buttons have a "Selected" child.
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(false);
            }
            m_curSelected = go;
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(true);
            }

            // Only list rows are tried on the preview model, in the model slot GetFashionType
            // derives from the item's FashionType; slot buttons already show what is worn.
            if (m_curSelected != null && m_curSelected.transform.parent == m_list)
            {
                FashionData fd = UICustomDataHolder.Get(go).data as FashionData;
                if (fd != null && m_roleSkinUi != null)
                {
                    m_roleSkinUi.SetFashionId(FashionManager.GetFashionType((int)fd.FashionType), fd.ID);
                }
            }
            UpdateButton();
        }

        /// <summary>
        /// For a list row: Use is 2 if worn and 1 if not, but Time at or below 0 makes it 0; Buy is
        /// 2 when Time is -1, else 1, and 0 when Time reaches 360 times SecendsOneDay. A slot
        /// button holding data gives Use 2 and Buy 0. Example: a row with Time 3600 that is not
        /// worn gives Use 1 with the Fashion_8 label and Buy 1 with the Fashion_5 label.
        /// </summary>
        void UpdateButton()
        {
            m_userState = 0;
            int buyState = 0;
            if (m_curSelected != null)
            {

                FashionData fd = UICustomDataHolder.Get(m_curSelected).data as FashionData;
                if (fd != null)
                {
                    if (m_curSelected.transform.parent == m_list)
                    {
                        m_userState = IsDress(fd.ID) ? 2 : 1;
                        if (fd.Time <= 0)
                        {
                            m_userState = 0;
                        }
                        buyState = fd.Time == -1? 2:1;
                        if (fd.Time>=FashionManager.SecendsOneDay*360)
                        {
                            buyState = 0;
                        }
                    }
                    else
                    {
                        m_userState = 2;
                    }
                }
            }

            UISprite sprite = m_useButton.GetComponent<UISprite>();
            // A state of 0 grays the button and disables its collider so clicks never reach OnUse.
            sprite.color = m_userState <= 0 ? Color.gray : Color.white;
            m_useButton.GetComponent<BoxCollider>().enabled = m_userState > 0;
            m_useButton.Find("Name").GetComponent<UILabel>().text = m_userState >= 2 ? TextManager.GetText_S(TextDef.Fashion_7) : TextManager.GetText_S(TextDef.Fashion_8);


            // Buy follows the same pattern, with buyState 2 choosing the Fashion_6 label over
            // Fashion_5.
            sprite = m_buyButton.GetComponent<UISprite>();
            sprite.color = buyState == 0 ? Color.gray : Color.white;
            m_buyButton.GetComponent<BoxCollider>().enabled = buyState!=0;
            m_buyButton.Find("Name").GetComponent<UILabel>().text = buyState >= 2 ? TextManager.GetText_S(TextDef.Fashion_6) : TextManager.GetText_S(TextDef.Fashion_5);
        }
    }
} 
