/*
 * Drives two pet screens. PetUpProps lists a pet's upgradable attributes as rows, each with a
 * current/maximum slider and the pending gain or loss from a trial upgrade. It charges gold plus
 * bound gold and sends upgrade-by-1, upgrade-by-10 and save requests. Server notices routed
 * through Game.Sig call Reflush, which rebuilds the list, the cost line and the button states from
 * a MAPNode. RideablePetSkillUpPanel lists a pet's skills and lets rows be locked, prices a reroll
 * by the number of locks, sends reroll and replace requests, and shows the pending replacements
 * held in MAndPManager.PetSkillCastResult.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MountAndPet
{
    /// <summary>
    /// Panel for a pet's attribute upgrade; call OnUpdatePet to give it a pet. The buttons stay
    /// usable only while the cached MAPNode in m_data is set.
    /// </summary>
    public class PetUpProps : UIScene
    {
        /// <summary>
        /// Container of attribute rows. Rows are named by their index, so Find(index) reuses them.
        /// </summary>
        Transform m_list;
        /// <summary>
        /// Row template found at "List/0". It is also the row named "0", so UpdateList reuses it as
        /// the first row.
        /// </summary>
        Transform m_node;
        /// <summary>
        /// Y of the first row. Each later row sits one collider height lower.
        /// </summary>
        float m_firstNodeY;

        UILabel m_stuffValue;
        UISprite m_stuffIcon;

        /// <summary>
        /// Gold plus bound gold the player holds, compared against the upgrade cost.
        /// </summary>
        int m_stuffNumberAll;
        /// <summary>
        /// Cost of one upgrade and the item shown in tips, read from the "pet_stronger" setup. Both
        /// are 0 when that setup is missing or malformed.
        /// </summary>
        int m_stuffNumber;
        int m_stuffID;

        Transform m_buttonSave;
        Transform m_buttonUpOne;
        Transform m_buttonUpTen;

        MAPNode m_data;

        /// <summary>
        /// Stores the pet for the button handlers and redraws everything at once.
        /// </summary>
        public void OnUpdatePet(MAPNode info)
        {
            m_data = info;

            Reflush(info);
        }

        /// <summary>
        /// Caches the child widgets and wires the click handlers. Finding "List/0" assumes the
        /// template row exists in the prefab.
        /// </summary>
        void Awake()
        {
            m_list = this.transform.Find("List");
            m_node = this.transform.Find("List/0");
            m_firstNodeY = m_node.localPosition.y;

            m_stuffValue = this.transform.Find("Stuff/Value").GetComponent<UILabel>();
            m_stuffIcon = this.transform.Find("Stuff/Icon").GetComponent<UISprite>();

            m_buttonSave = this.transform.Find("ButtonSave");
            m_buttonUpOne = this.transform.Find("ButtonUpOne");
            m_buttonUpTen = this.transform.Find("ButtonUpTen");

            UIEventListener.Get(m_buttonUpOne.gameObject).onClick += OnButtonUpOne;
            UIEventListener.Get(m_buttonUpTen.gameObject).onClick += OnButtonUpTen;
            UIEventListener.Get(m_buttonSave.gameObject).onClick += OnButtonSave;
            UIEventListener.Get(this.transform.Find("Stuff").gameObject).onClick += OnButtonStuff;
        }

        /// <summary>
        /// Counts down and stops before child 0, so every cloned row is destroyed but the template
        /// is kept.
        /// </summary>
        void OnDestroy()
        {
            for (int i = m_list.childCount - 1; i > 0; i--)
            {
                Object.Destroy(m_list.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Re-reads the currency on each enable, because gold may have changed while the panel was
        /// hidden. Signals are only listened to while enabled.
        /// </summary>
        void OnEnable()
        {
            if (m_data != null)
            {
                UpdateStuffUI(m_data);
            }

            Game.Sig.MountAndPet.slot_NoticeUpProps += Reflush;
            Game.Sig.MountAndPet.slot_NoticeSaveUpProps += Reflush;
        }

        void OnDisable()
        {
            Game.Sig.MountAndPet.slot_NoticeUpProps -= Reflush;
            Game.Sig.MountAndPet.slot_NoticeSaveUpProps -= Reflush;
        }

        /// <summary>
        /// Shared handler for the upgrade and save notices and for OnUpdatePet. It redraws the
        /// rows, the cost line and the buttons from the given node.
        /// </summary>
        void Reflush(MAPNode data)
        {
            UpdateList(data);
            UpdateStuffUI(data);
            UpdateButton(data);
        }

        void OnButtonStuff(GameObject go)
        {
            Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(m_stuffID, go, true, null, null, true);
        }

        /// <summary>
        /// Needs the held currency to cover one upgrade. For example, cost 20 with 35 held sends
        /// m_num 1, while 15 held opens the item jump panel for m_stuffID instead.
        /// </summary>
        void OnButtonUpOne(GameObject go)
        {
            if (m_stuffNumberAll >= m_stuffNumber)
            {
                // The request is sent only when OperateCD.OpCdHandle lets it through. Otherwise
                // the click is ignored.
                if (!OperateCD.OpCdHandle(0, true, 0.5f))
                {
                    return;
                }

                Network.Messages.U2GS_PetAddAtta msg = new Network.Messages.U2GS_PetAddAtta();
                msg.m_petID = m_data.ID;
                msg.m_num = 1;
                Network.Networker.Instance.SendMessage(msg);
            }
            else
            {
                ItemJumpPanel.ItemJump(m_stuffID, new Common.UIPanelName[] { Common.UIPanelName.MAndPPanel });
            }
        }

        /// <summary>
        /// Same as the single upgrade, but the check is against ten times the cost. With cost 20,
        /// it needs at least 200 held to send m_num 10.
        /// </summary>
        void OnButtonUpTen(GameObject go)
        {
            if (m_stuffNumberAll >= 10 * m_stuffNumber)
            {
                if (!OperateCD.OpCdHandle(0, true, 0.5f))
                {
                    return;
                }

                Network.Messages.U2GS_PetAddAtta msg = new Network.Messages.U2GS_PetAddAtta();
                msg.m_petID = m_data.ID;
                msg.m_num = 10;
                Network.Networker.Instance.SendMessage(msg);
            }
            else
            {
                ItemJumpPanel.ItemJump(m_stuffID, new Common.UIPanelName[] { Common.UIPanelName.MAndPPanel });
            }
        }

        /// <summary>
        /// Asks the server to keep the pending trial result. The button is clickable only while
        /// UpTempList has entries (see UpdateButton).
        /// </summary>
        void OnButtonSave(GameObject go)
        {
            if (!OperateCD.OpCdHandle(0, true, 0.5f))
            {
                return;
            }

            Network.Messages.U2GS_PetAttaSave msg = new Network.Messages.U2GS_PetAttaSave();
            msg.m_petID = m_data.ID;
            Network.Networker.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Lays out one row per UpPropsList entry that has a BattlePropInfo. Entries without one
        /// are skipped and do not use up an index, so rows stay contiguous.
        /// </summary>
        void UpdateList(MAPNode data)
        {
            int index = 0;
            // Hides the template first. If no entry produces a row, it stays hidden, because index
            // 0 never reactivates it.
            m_node.gameObject.SetActive(false);
            // The template's collider height is used as the row spacing.
            var collider = m_node.GetComponent<BoxCollider>();

            for (int i = 0; i < data.UpPropsList.Count; i++)
            {
                var item = data.UpPropsList[i];

                Network.Messages.AddProp tempItem = null;
                // Finds the pending trial change for this attribute by matching m_prop to the key.
                // It stays null when UpTempList is null or has no match.
                for (int j = 0; data.UpTempList != null && j < data.UpTempList.Count; j++)
                {
                    if (data.UpTempList[j].m_prop == item.Key)
                    {
                        tempItem = data.UpTempList[j];
                        break;
                    }
                }

                Database.BattlePropInfo battleProp = Database.BattlePropInfo.Get((int)item.Key);
                if (battleProp == null)
                {
                    continue;
                }

                Transform node = m_list.Find(index.ToString());
                if (node == null)
                {
                    // Clones the template for an index that has no row yet. Scale is reset after
                    // parenting so the clone keeps unit scale under the list.
                    var go = Instantiate(m_node.gameObject) as GameObject;
                    node = go.transform;
                    node.name = index.ToString();
                    node.parent = m_list;
                    node.localScale = Vector3.one;
                }

                // Example: a first Y of 100 and a collider height of 40 put row 2 at y = 100 -
                // 40*2 = 20.
                node.localPosition = new Vector3(m_node.localPosition.x, m_firstNodeY - collider.size.y * index, 0);
                node.gameObject.SetActive(true);

                UILabel label = node.Find("Label").GetComponent<UILabel>();
                if (item.Key == 18)
                {
                    label.text = Locale.TextManager.GetText_S((Locale.TextDef)429178);
                }
                else
                {
                    label.text = battleProp.desc;
                }

                UILabel value = node.Find("Value").GetComponent<UILabel>();
                UISprite up = node.Find("Up").GetComponent<UISprite>();
                UISprite down = node.Find("Down").GetComponent<UISprite>();

                // The delta widgets show only for a nonzero trial change. The arrow and colour
                // follow its sign, and the text shows its absolute value.
                bool bShow = (tempItem != null && tempItem.m_value != 0);
                value.gameObject.SetActive(bShow);
                up.gameObject.SetActive(bShow && tempItem.m_value > 0);
                down.gameObject.SetActive(bShow && tempItem.m_value < 0);

                if (bShow)
                {
                    value.text = UIData.GetAttributrInfo(battleProp.display, Math.Abs(tempItem.m_value));
                    value.color = (tempItem.m_value > 0) ? Color.green : Color.red;
                }

                UISlider slider = node.Find("Slider").GetComponent<UISlider>();
                UILabel slabel = node.Find("Slider/Value").GetComponent<UILabel>();

                // The bar maximum is MaxValue scaled by StrongRate. MaxValue 200 at rate 1.5 gives
                // 300, so a Value of 150 fills the bar to 0.5 and reads "150/300" in the
                // attribute's display format.
                float num = (float)(item.MaxValue * data.StrongRate);
                // A zero maximum leaves the slider at its previous value instead of dividing by
                // zero.
                if (num != 0)
                {
                    slider.value = item.Value / num;
                }

                slabel.text = string.Format("{0}/{1}", UIData.GetAttributrInfo(battleProp.display, (float)item.Value), UIData.GetAttributrInfo(battleProp.display, num));

                index++;
            }

            // Removes rows left from a longer earlier list. The lower bound of at least 1 keeps
            // the template even when no rows were built. Object.Destroy takes effect at the end of
            // the frame.
            for (int i = m_list.childCount - 1; i >= Math.Max(index, 1); i--)
            {
                Object.Destroy(m_list.GetChild(i).gameObject);
            }

            UIScrollView scroll = m_list.GetComponent<UIScrollView>();
            scroll.ResetPosition();
        }

        /// <summary>
        /// Recomputes what one upgrade costs and what the player holds. It always shows the bound
        /// gold icon.
        /// </summary>
        void UpdateStuffUI(MAPNode info)
        {
            m_stuffID = 0;
            m_stuffNumber = 0;
            m_stuffNumberAll = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold) + PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold);

            Database.GlobalSetup stuff = Database.GlobalSetup.Get("pet_stronger");
            if (stuff != null && stuff.setpara != null)
            {
                Common.DataTable table = stuff.setpara.GetTable(0);
                // Cost data is used only when the first setpara table has exactly two values: the
                // item ID, then the amount.
                if (table != null && table.GetArrayCount() == 2)
                {
                    m_stuffID = table.GetInteger(0);
                    m_stuffNumber = table.GetInteger(1);
                }
            }

            UIResourPath.SetMoneyIcon(WealthType.BindGold, m_stuffIcon);
            UILabelTool.SetMaterial(m_stuffValue, m_stuffID, m_stuffNumber);

            // For a pet that is not IsLight, the cost label is overwritten with "-/-".
            if (!info.IsLight)
            {
                m_stuffValue.text = "-/-";
            }
        }

        /// <summary>
        /// Grayed buttons also lose their collider, so they cannot be clicked.
        /// </summary>
        void UpdateButton(MAPNode info)
        {
            bool bSave = (info.UpTempList != null && info.UpTempList.Count > 0);
            m_buttonSave.GetComponent<UISprite>().color = bSave ? Color.white : Color.gray;
            m_buttonSave.GetComponent<BoxCollider>().enabled = bSave;

            // Upgrading needs the pet to be IsLight and not IsSpecial. Both upgrade buttons share
            // this state.
            bool bUp = info.IsLight && (!info.IsSpecial);
            m_buttonUpOne.GetComponent<UISprite>().color = bUp ? Color.white : Color.gray;
            m_buttonUpOne.GetComponent<BoxCollider>().enabled = bUp;

            m_buttonUpTen.GetComponent<UISprite>().color = bUp ? Color.white : Color.gray;
            m_buttonUpTen.GetComponent<BoxCollider>().enabled = bUp;
        }
    }
}

/// <summary>
/// Skill reroll panel. Rows can be locked, and a reroll replaces the unlocked skills. Any results
/// are held by MAndPManager until Replace is pressed.
/// </summary>
internal class RideablePetSkillUpPanel : UIScene
{
    Transform m_replace;
    Transform m_tryUp;
    GoodGrid m_good;
    UILabel m_costNum;
    UISprite m_costItemIcon;
    UISlider m_luckyBar;
    int m_has;
    int m_costBase;
    int m_cost;
    int m_itemID;
    /// <summary>
    /// Number of rerollable rows the player has locked. It drives the cost in UpdateCost.
    /// </summary>
    int m_lockNumer;

    ushort m_petID;
    List<Network.Messages.PetSkillBaseInfo> m_skills;

    /// <summary>
    /// Default used when the "petskillroll" setup is absent.
    /// </summary>
    float m_maxLuck = 500f;

    List<CSkillUpItem> m_items = new List<CSkillUpItem>();
    /// <summary>
    /// Skill IDs locked at the last lock change. UpdateSkills uses them to restore locks after it
    /// rebuilds the rows.
    /// </summary>
    List<int> m_lastLockedSkill = new List<int>();

    /// <summary>
    /// Reuses an open instance if there is one, otherwise opens the prefab. Either way it loads the
    /// given pet, and null data gives pet ID 0 and no skills.
    /// </summary>
    public static RideablePetSkillUpPanel Open(MountAndPet.MAPNode data)
    {
        RideablePetSkillUpPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<RideablePetSkillUpPanel>();
        if (panel == null)
        {
            panel = Singleton<Common.UIManager>.Instance.OpenScene<RideablePetSkillUpPanel>(
                "UI/Panel/MountAndPet/RideablePetSkillUpPanel", true, true, true);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }

        panel.SetData(data);

        return panel;
    }

    /// <summary>
    /// Subscribes to signals here and unsubscribes in OnDestroy, so updates arrive even while the
    /// panel is inactive.
    /// </summary>
    void Awake()
    {
        // 关闭3D相机
        Singleton<Common.UIManager>.Instance.ForceCloseCamera(Common.CameraType.ThreeD);

        Game.Sig.MountAndPet.slot_RecvPetSkillCast += NotifyCast;
        Game.Sig.MountAndPet.slot_RecvPetSkillReplace += NotifyReplace;
        Game.Sig.property.slot_AttributeChange_int += NotifyLucky;

        m_tryUp = transform.FindChild("Anchor/Try");
        m_replace = transform.FindChild("Anchor/Replace");
        m_luckyBar = transform.FindChild("Anchor/Skills/Lucky/Slider").GetComponent<UISlider>();
        m_luckyBar.gameObject.SetActive(false);

        m_costItemIcon = transform.FindChild("Anchor/Cost/Icon").GetComponent<UISprite>();
        m_costNum = transform.FindChild("Anchor/Cost/Num").GetComponent<UILabel>();

        UIEventListener.Get(transform.FindChild("Anchor/Close").gameObject).onClick += OnClose;
        UIEventListener.Get(transform.FindChild("Anchor/Cost/Bg").gameObject).onClick += OnClickItem;

        UIEventListener.Get(transform.FindChild("Anchor/SkillPool").gameObject).onClick += OnClickSkillPool;

        UIEventListener.Get(m_tryUp.gameObject).onClick += OnClickTryUp;
        UIEventListener.Get(m_replace.gameObject).onClick += OnClickReplace;

        UpdateReplaceState();
    }

    /// <summary>
    /// Loads the background texture asynchronously. The callback looks the panel up again because
    /// this instance may be closed by then. With no panel it unloads the texture, otherwise it
    /// records it in m_dynaUsedTextures.
    /// </summary>
    public new void Start()
    {
        base.Start();

        Transform texture = transform.FindChild("Anchor/Texture");
        if (texture)
        {
            TextureLoader.AsyncLoadTexture("Textures/UI/Mount_bak", o =>
            {
                Texture2D tex = o as Texture2D;
                var panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<RideablePetSkillUpPanel>();
                if (panel)
                {
                    panel.m_dynaUsedTextures.Add(tex);

                    var _texture = panel.transform.FindChild("Anchor/Texture");
                    UITexture _ui = (_texture == null) ? null : _texture.GetComponent<UITexture>();
                    if (_ui)
                    {
                        _ui.mainTexture = tex;
                    }
                }
                else
                {
                    TextureLoader.UnloadTexture(ref tex);
                }
            });
        }
    }

    /// <summary>
    /// Reopens the 3D camera closed in Awake, but only if UIManager still exists.
    /// </summary>
    void OnDestroy()
    {
        if (Singleton<Common.UIManager>.Instance != null)
        {
            Singleton<Common.UIManager>.Instance.OpenCamera(Common.CameraType.ThreeD);
        }

        Game.Sig.MountAndPet.slot_RecvPetSkillCast -= NotifyCast;
        Game.Sig.MountAndPet.slot_RecvPetSkillReplace -= NotifyReplace;
        Game.Sig.property.slot_AttributeChange_int -= NotifyLucky;
    }

    /// <summary>
    /// Reacts only to PriProp_PetSkillLucky changes of the local character.
    /// </summary>
    void NotifyLucky(PelnoTra.Character owner, RolebaseAttribute attr, int value, bool relativeValue)
    {
        if (attr == RolebaseAttribute.PriProp_PetSkillLucky && owner != null && owner.IsLocal())
        {
            UpdateLucky();
        }
    }

    /// <summary>
    /// A reroll result shows the offered replacements with effects, then refreshes the cost and
    /// Replace state.
    /// </summary>
    void NotifyCast(Network.Messages.GS2U_PetSkillCastResult msg)
    {
        UpdateReplacement(msg, true);
        UpdateCost();

        UpdateReplaceState();
    }

    /// <summary>
    /// After a replace, reloads the pet's skills from MAndPManager by m_petID. A missing pet gives
    /// a null list, which clears all rows.
    /// </summary>
    void NotifyReplace(Network.Messages.PetSkillReplace msg)
    {
        var petInfo = Singleton<MountAndPet.MAndPManager>.Instance.GetInfoByID(m_petID);
        m_skills = (petInfo == null) ? null : petInfo.SkillList;
        UpdateSkills(m_skills);

        UpdateReplaceState();
    }

    void SetData(MountAndPet.MAPNode data)
    {
        m_petID = (data == null) ? (ushort)0 : data.ID;
        SetupUI((data == null) ? null : data.SkillList);
    }

    /// <summary>
    /// Order matters: UpdateSkills rebuilds m_items before UpdateReplacement and OnLockStateChanged
    /// walk it. Any stored cast result is reapplied without effects.
    /// </summary>
    void SetupUI(List<Network.Messages.PetSkillBaseInfo> skills)
    {
        m_skills = skills;

        Database.GlobalSetup setup = Database.GlobalSetup.Get("pet_skill");
        if (setup != null)
        {
            // setpara index 0 is the cost item ID and index 1 the base cost. Both keep their old
            // values when "pet_skill" is missing.
            m_itemID = setup.setpara.Get<int>(0);
            m_costBase = setup.setpara.Get<int>(1);
        }

        Database.GlobalSetup riseSetup = Database.GlobalSetup.Get("petskillroll");
        if (riseSetup != null)
        {
            m_maxLuck = riseSetup.setpara.Get<float>(0);
        }

        Database.Item item = Database.Item.Get(m_itemID);
        if (item != null)
        {
            UIResourPath.SetAllIcon(ResourceType.Item, m_costItemIcon, item.iconPath.ToString());
        }

        UpdateSkills(m_skills);
        UpdateReplacement(Singleton<MountAndPet.MAndPManager>.Instance.PetSkillCastResult, false);
        OnLockStateChanged(null);
        UpdateCost();
        UpdateLucky();
    }

    // item加锁解锁回调函数
    void OnLockStateChanged(CSkillUpItem item)
    {
        // Counts rerollable rows that are still unlocked. Rows that are not upable count as
        // neither locked nor unlocked.
        int enable = 0;

        m_lockNumer = 0;
        m_lastLockedSkill.Clear();
        foreach (CSkillUpItem i in m_items)
        {
            if (i.upable && !i.enable)
            {
                m_lastLockedSkill.Add(i.skillID);
                m_lockNumer++;
            }
            else if (i.upable && i.enable)
            {
                enable++;
            }
        }

        // Try is enabled while at least one rerollable row is unlocked.
        if (m_tryUp)
        {
            // 能抽一次以上
            bool bTry = enable > 0;

            UISprite uisprite = m_tryUp.GetComponent<UISprite>();
            if (uisprite)
            {
                uisprite.color = bTry ? Color.white : Color.gray;
            }

            UIButtonColor btnColor = m_tryUp.GetComponent<UIButtonColor>();
            if (btnColor)
            {
                // Turns off the UIButtonColor component so its tinting cannot override the white
                // or gray colour set here.
                btnColor.enabled = false;
            }

            BoxCollider boxCollider = m_tryUp.GetComponent<BoxCollider>();
            if (boxCollider)
            {
                boxCollider.enabled = bTry;
            }
        }

        UpdateCost();
    }

    /// <summary>
    /// Replace is clickable only while a stored cast result has at least one skill entry.
    /// </summary>
    void UpdateReplaceState()
    {
        if (m_replace)
        {
            var result = Singleton<MountAndPet.MAndPManager>.Instance.PetSkillCastResult;
            bool bValid = (result != null && result.m_skillList.Count > 0);

            UISprite uisprite = m_replace.GetComponent<UISprite>();
            if (uisprite)
            {
                uisprite.color = bValid ? Color.white : Color.gray;
            }

            UIButtonColor btnColor = m_replace.GetComponent<UIButtonColor>();
            if (btnColor)
            {
                btnColor.enabled = false;
            }

            BoxCollider boxCollider = m_replace.GetComponent<BoxCollider>();
            if (boxCollider)
            {
                boxCollider.enabled = bValid;
            }
        }
    }

    /// <summary>
    /// The cost doubles with each lock. Base 3 with 2 locks costs 2^2*3 = 12, and with no locks it
    /// is 1. m_has keeps the bag count of m_itemID for OnClickTryUp.
    /// </summary>
    void UpdateCost()
    {
        m_cost = m_lockNumer != 0 ? (int)Math.Pow(2, m_lockNumer) * m_costBase : 1;
        int itemCount = Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(m_itemID);

        if (m_costNum)
        {
            UILabelTool.SetMaterial(m_costNum, m_itemID, m_cost);
        }

        m_has = itemCount;
    }

    void UpdateLucky()
    {

    }

    /// <summary>
    /// Rows are built only for skills with m_petSkillType 1. Existing children are reused by
    /// position, and more are created from child 0 as needed. If the grid or child 0 is missing,
    /// m_items stays empty.
    /// </summary>
    void UpdateSkills(List<Network.Messages.PetSkillBaseInfo> skills)
    {
        m_items.Clear();

        Transform listTran = transform.FindChild("Anchor/Skills/List/Grid");
        UIGrid grid = (listTran == null) ? null : listTran.GetComponent<UIGrid>();
        Transform lib = (listTran == null) ? null : listTran.GetChild(0);
        GameObject prefab = (lib == null) ? null : lib.gameObject;
        if (grid != null && prefab != null)
        {
            int num = 0;
            for (int i = 0; (skills != null && i < skills.Count); i++)
            {
                if (skills[i].m_petSkillType != 1)
                {
                    continue;
                }

                GameObject item = null;
                if (num < listTran.childCount)
                {
                    item = listTran.GetChild(num).gameObject;
                }
                else
                {
                    // NGUITools.AddChild parents the clone under the grid with its layer set.
                    item = NGUITools.AddChild(listTran.gameObject, prefab);
                }

                item.SetActive(true);
                item.name = skills[i].m_petSkillIndex.ToString();

                // Adds the component only if it is missing, so reused rows keep a single
                // CSkillUpItem.
                CSkillUpItem upitem = NGUITools.AddMissingComponent<CSkillUpItem>(item);
                m_items.Add(upitem);
                upitem.OnStateChanged = OnLockStateChanged;
                upitem.Set(skills[i], m_petID);
                upitem.SetReplacement(null, 0);

                // Restores the lock a skill had before the rebuild, matched by skill ID.
                bool bLast = m_lastLockedSkill.Exists(id => id == skills[i].m_petSkillId);
                if (bLast)
                {
                    upitem.enable = false;
                }

                num++;
            }
            // Hides surplus rows instead of destroying them, so later rebuilds can reuse them.
            for (; num < listTran.childCount; num++)
            {
                listTran.GetChild(num).gameObject.SetActive(false);
            }

            UIGrid _grid = listTran.GetComponent<UIGrid>();
            UIScrollView scroll = listTran.parent.GetComponent<UIScrollView>();
            if (_grid)
            {
                _grid.repositionNow = true;
            }
            if (scroll)
            {
                scroll.ResetPosition();
            }
        }
    }

    /// <summary>
    /// A null message leaves the rows as they are. Otherwise all replacements are cleared, and each
    /// entry is applied to the first row whose skillID equals its old skill ID.
    /// </summary>
    void UpdateReplacement(Network.Messages.GS2U_PetSkillCastResult msg, bool isFirst)
    {
        if (msg != null)
        {
            foreach (var i in m_items)
            {
                i.SetReplacement(null, 0);
            }

            for (int i = 0; i < msg.m_skillList.Count; i++)
            {
                foreach (var j in m_items)
                {
                    if (j.skillID == msg.m_skillList[i].m_oldSkillID)
                    {
                        j.SetReplacement((int)msg.m_skillList[i].m_newSkillID, msg.m_skillList[i].m_newSkillLevel);

                        // Effects play only for a fresh server result, not when an existing one is
                        // redisplayed.
                        if (isFirst)
                        {
                            j.PlayVFX();
                        }
                        break;
                    }
                }
            }
        }
    }

    void OnClose(GameObject go)
    {
        Common.UIManager.sharedInstance.CloseScene(this, true);
    }

    void OnClickSkillPool(GameObject go)
    {
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S((Locale.TextDef)484636), null, null, 0, MsgPriority.Low, true);
    }

    /// <summary>
    /// If the bag holds fewer items than the current cost, it jumps to an item source, passing this
    /// panel and the pet panel. Otherwise it sends the IDs of every row whose enable is true.
    /// </summary>
    void OnClickTryUp(GameObject go)
    {
        if (m_cost > m_has)
        {
            ItemJumpPanel.ItemJump(m_itemID,
                new Common.UIPanelName[2] { Common.UIPanelName.RideablePetSkillUpPanel, Common.UIPanelName.MAndPPanel });
        }
        else
        {
            Network.Messages.U2GS_PetSkillCast petSkillMsg = new Network.Messages.U2GS_PetSkillCast();
            petSkillMsg.m_petID = m_petID;
            petSkillMsg.m_skillIDs = new List<ushort>();
            foreach (var i in m_items)
            {
                if (i.enable)
                {
                    petSkillMsg.m_skillIDs.Add((ushort)i.skillID);
                }
            }
            Network.Networker.Instance.SendMessage(petSkillMsg);
        }
    }

    void OnClickReplace(GameObject go)
    {
        ReplaceHandle();
    }

    /// <summary>
    /// Sends only the pet ID. The rows are refreshed later through NotifyReplace.
    /// </summary>
    void ReplaceHandle()
    {
        Network.Messages.PetSkillReplace replaceMsg = new Network.Messages.PetSkillReplace();
        replaceMsg.m_petID = m_petID;
        Network.Networker.Instance.SendMessage(replaceMsg);
    }

    void OnClickItem(GameObject go)
    {
        Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(m_itemID, go, false, null, null, true);
    }
}
