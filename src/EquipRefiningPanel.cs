/*
 * Drives the equipment refining tab. It shows eight part buttons, the selected part's current and
 * next level with its material cost, a before and after property list, and a list of set-wide
 * bonuses by level. ComponentStart must run first, because it caches every child widget, binds the
 * clicks and then calls UpdatePanel; EquipRefiningManager calls UpdatePanel again after each
 * refine result. UpdatePanel reads levels from EquipRefiningManager and costs from the level
 * table, then rebuilds the property list and refreshes the bonus rows and part labels. Improve
 * sends a refine request for the selected part, or opens an item jump panel for a flagged
 * material.
 */
using Common;
using Goods;
using Locale;
using Database;
using Network.Messages;
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;

public class EquipRefiningPanel : UIScene
{
    private const int maxAttributeNum = 10;
    private const int nameWidth = 72;
    private const int chineseWidth = 18;
    /// <summary>
    /// Level of the selected part, as last read by UpdatePanel.
    /// </summary>
    private int currentLevel;
    /// <summary>
    /// Index of the selected part, 0 to 7. It also matches the part button names and picks the
    /// equipback_ sprite.
    /// </summary>
    private int currentType;
    private int materialId;
    private int materialCost;
    private int goldCost;
    /// <summary>
    /// True when the selected part's level equals the manager's maxLevel.
    /// </summary>
    private bool bMaxLevel;
    private bool improveLvMax = true;
    private bool goldEnough = true;
    /// <summary>
    /// Icon object created by ItemSet.SetEquip during the last update. It is destroyed before each
    /// rebuild.
    /// </summary>
    private UnityEngine.GameObject itemObj;

    // UIobj
    private Transform equipImprove;
    private EquipInfo m_equipInfo;
    private UnityEngine.GameObject m_selectItem;
    private UnityEngine.GameObject m_improveBtn;
    private UILabel m_gold;
    private UILabel m_bindGold;
    private UILabel m_goldCost; 
    private UnityEngine.GameObject m_materialOneObj;
    private UISprite m_materialOneIcon;
    private UILabel m_materialOneNum;
    private Transform m_top;
    /// <summary>
    /// Nonzero when UILabelTool.SetMaterial returned true. It then holds the item id that Improve
    /// jumps to instead of sending a request.
    /// </summary>
    private int materialNoEnoughId = 0;
    // currentInfo
    private UISprite m_currentIcon;
    private UILabel m_currentName;
    private UILabel m_currentLevel;
    private UILabel m_nextLevel;
    // all bonus
    private UnityEngine.GameObject m_allBonusTemplate;
    private UILabel m_allBonusItemIndex;
    private UnityEngine.GameObject m_allBonusGrid;
    // parts
    private UnityEngine.GameObject m_partsGrid;


    private UILabel m_propertyBeforeValue;
    private UILabel m_propertyAfterValue;
    private UILabel m_propertyName;
    /// <summary>
    /// Template row. Its labels are filled in place and then cloned, so each clone keeps the text
    /// the labels held when it was cloned.
    /// </summary>
    private UnityEngine.GameObject m_propertyItem;
    private Transform m_property;
    private UIScrollView m_scrollView;
    private UIScrollView m_propertyView;
    private UIGrid m_propertyGrid;

    public void ComponentStart()
    {
        equipImprove = gameObject.transform;
        // Every path below must exist in the prefab. A missing child makes the lookup fail with an
        // exception.
        m_improveBtn = equipImprove.FindChild("ImproveBtn").gameObject;
        // Money
        m_gold = equipImprove.FindChild("Money/Gold/Label").GetComponent<UILabel>();
        m_bindGold = equipImprove.FindChild("Money/BindGold/Label").GetComponent<UILabel>();
        m_scrollView = equipImprove.FindChild("Parts/ScrollView").GetComponent<UIScrollView>();
        // need
        Transform cost = equipImprove.FindChild("Cost");
        m_goldCost = cost.FindChild("Money/Num").GetComponent<UILabel>();
        m_materialOneObj = cost.FindChild("MaterialOne").gameObject;
        m_materialOneIcon = cost.FindChild("MaterialOne/Icon").GetComponent<UISprite>();
        m_materialOneNum = cost.FindChild("MaterialOne/Num").GetComponent<UILabel>();
        // currentinfo
        m_currentIcon = equipImprove.FindChild("ImproveInfo/Top/Icon").GetComponent<UISprite>();
        m_currentName = equipImprove.FindChild("ImproveInfo/Top/Name").GetComponent<UILabel>();
        m_currentLevel = equipImprove.FindChild("ImproveInfo/Top/CurrentLevel").GetComponent<UILabel>();
        m_nextLevel = equipImprove.FindChild("ImproveInfo/Top/NextLevel").GetComponent<UILabel>();
        // property
        m_propertyView = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel").GetComponent<UIScrollView>();
        m_propertyItem = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template").gameObject;
        m_propertyBeforeValue = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template/BeforeValue").GetComponent<UILabel>();
        m_propertyAfterValue = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template/AfterValue").GetComponent<UILabel>();
        m_propertyName = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template/Name").GetComponent<UILabel>();
        m_property = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Grid");
        m_propertyGrid = m_property.GetComponent<UIGrid>();
        m_allBonusGrid = equipImprove.FindChild("AllBonus/Panel/Grid").gameObject;
        m_allBonusTemplate = equipImprove.FindChild("AllBonus/Panel/Template").gameObject;
        m_allBonusItemIndex = equipImprove.FindChild("AllBonus/Panel/Template/Index").GetComponent<UILabel>();

        // part
        m_partsGrid = equipImprove.FindChild("Parts/ScrollView/Grid").gameObject;

        UIEventListener.Get(m_currentIcon.gameObject).onClick += OnClick_Icon;
        UIEventListener.Get(m_improveBtn).onClick += OnClick_Improve;
        UIEventListener.Get(m_materialOneObj).onClick += OnClick_Material;

        // The part buttons are named 0 to 7, and OnClick_Part parses the clicked name back into
        // the part index.
        for (int i = 0; i < 8; ++i)
        {
            UIEventListener.Get(equipImprove.FindChild("Parts/ScrollView/Grid/" + i.ToString()).gameObject).onClick += OnClick_Part;
        }
        UIEventListener.Get(equipImprove.FindChild("Parts/ArrowUp").gameObject).onClick += OnClick_Up;
        UIEventListener.Get(equipImprove.FindChild("Parts/ArrowDown").gameObject).onClick += OnClick_Down;
        // Bonus
        UpdateAllBonusInfo();
        // The grid is still empty here, so this first bonus update creates the rows. UpdatePanel's
        // own later call then finds those rows by name.
        UpdatePanel();
        equipImprove.FindChild("AllBonus/Panel").GetComponent<UIScrollView>().ResetPosition();
    }

    void OnClick_Up(UnityEngine.GameObject go)
    {
        // Moves the part list one 90 unit step and keeps it inside its bounds. OnClick_Down moves
        // the same distance the other way.
        m_scrollView.MoveRelative(new Vector3(0, -90, 0));
        m_scrollView.RestrictWithinBounds(true);
    }

    void OnClick_Down(UnityEngine.GameObject go)
    {
        m_scrollView.MoveRelative(new Vector3(0, 90, 0));
        m_scrollView.RestrictWithinBounds(true);
    }

    void OnClick_Icon(UnityEngine.GameObject go)
    {
        // Shows tips for the item in the dress container slot that matches the part index.
        GoodsInfoBase currentPart = Singleton<BackpackInfoManager>.Instance.GetGoodsByIndex(ContainerType.Item_Location_Dress, (byte)currentType);
        Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(currentPart as EquipInfo, gameObject);
    }

    void OnClick_Part(UnityEngine.GameObject go)
    {
        int type = -1;
        // A name that is not a number is ignored. Clicking the part that is already selected skips
        // the refresh.
        if (Int32.TryParse(go.name, out type))
        {
            if (currentType != type)
            {
                currentType = type;
                UpdatePanel();
            }
        }
    }

    void OnClick_Improve(UnityEngine.GameObject go)
    {
        // Zero means no material was flagged, so the refine request is sent for the selected part.
        if (materialNoEnoughId == 0)
        {
            U2GS_EquipRefine refine = new U2GS_EquipRefine();
            refine.m_type = (byte)currentType;
            Network.Networker.Instance.SendMessage(refine);
        }
        else
        {
            // Otherwise the jump panel opens for the flagged item, with the improve panel passed
            // as its panel list.
            ItemJumpPanel.ItemJump(materialNoEnoughId, new UIPanelName[]
                { 
                Common.UIPanelName.ImprovePanel
                });
        }
    }

    void OnClick_Material(UnityEngine.GameObject go)
    {
        Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(materialId, go, false, null, null, true);
    }
    

    // ////////////////////////////////////////////////////////////

    public void UpdatePanel()
    {
        // destroy
        if (itemObj != null)
        {
            // Removed immediately so the old icon is gone before SetEquip creates the new one.
            GameObject.DestroyImmediate(itemObj);
        }
        // set data
        currentLevel = Singleton<EquipRefiningManager>.Instance.GetLevelByType(currentType);
        bMaxLevel = Singleton<EquipRefiningManager>.Instance.maxLevel == currentLevel;
        int nextLevel = currentLevel + 1;
        // At max level there is no next level to pay for, so all costs are zeroed.
        if (bMaxLevel)
        {
            materialId = 0;
            materialCost = 0;
            goldCost = 0;
        }
        else
        {
            // The cost comes from the next level's row. Going from level 2 to 3 uses row 3's first
            // material entry.
            EquipIntensify refineFactor = EquipIntensify.Get(nextLevel);
            if (refineFactor != null)
            {
                int career = (int)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
                if (refineFactor.materialcost != null)
                {
                    materialId = refineFactor.materialcost[0].id;
                    materialCost = refineFactor.materialcost[0].needNum;
                }
                // Gold cost is not read from the table; it is 0 whenever a next-level row exists.
                goldCost = 0;
            }
        }
        // The material label is written here, and the result decides whether Improve sends a
        // request or jumps to the item.
        materialNoEnoughId = UILabelTool.SetMaterial(m_materialOneNum, materialId, materialCost) ? materialId : 0;
        itemObj = ItemSet.SetEquip(m_currentIcon.gameObject, Singleton<BackpackInfoManager>.Instance.GetGoodsByIndex(ContainerType.Item_Location_Dress, (byte)currentType) as EquipInfo);
        // The background sprite equipback_0 to equipback_7 is chosen by part index.
        UIResourPath.SetAllIcon(ResourceType.Public, m_currentIcon, "equipback_" + currentType);
        m_goldCost.text = goldCost.ToString();
        int gold = (int)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold);
        int bindGold = (int)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold);
        // Gold and bind gold together are compared against the cost.
        goldEnough = (gold + bindGold >= goldCost);
        m_goldCost.color = goldEnough ? Color.white:Color.red;
        m_currentLevel.text = !bMaxLevel ? string.Format(TextManager.GetText_S(TextDef.EquipRefining_Level), currentLevel):"MAX";
        m_nextLevel.text = !bMaxLevel ? string.Format(TextManager.GetText_S(TextDef.EquipRefining_Level), nextLevel) : "MAX";
        m_currentName.text = Singleton<EquipRefiningManager>.Instance.GetImproveNamebyType(currentType);
        // At max level materialId was set to 0, so the current level's material is looked up only
        // to keep an icon showing.
        if (materialId == 0)
        {
            EquipIntensify eintensify = EquipIntensify.Get(currentLevel);
            if (eintensify != null)
            {
                materialId = eintensify.materialcost[0].id;
            }
        }
        Database.Item i = Database.Item.Get((int)materialId);
        if (i != null)
        {
            UIResourPath.SetAllIcon(ResourceType.Item, m_materialOneIcon, i.iconPath.ToString());
        }
        // Rebuilding the property list also refreshes the bonus rows; the part labels are
        // refreshed last.
        UpdateProperty();
        RefreshPartsLevel();
    }


    private void UpdateProperty()
    {
        // The property rows are rebuilt from scratch on every update.
        RemoveAllChildren(m_property);
        AddExtraPropertyItems();
        m_propertyGrid.Reposition();
        m_propertyView.ResetPosition();
        UpdateAllBonusInfo();
    }

    private void RemoveAllChildren(Transform trans)
    {
        // Walks backwards by index. Each child is deactivated first because Destroy only takes
        // effect later in the frame, so the old rows stop showing before the new ones are added
        // and the grid is repositioned.
        for (int i = (int)trans.childCount - 1; i >= 0; --i)
        {
            trans.GetChild(i).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(trans.GetChild(i).gameObject);
        }
    }

    // 加成的属性
    void AddExtraPropertyItems()
    {
        int career = (int)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
        // Both arrays come from the manager's per-part formula, at the current level and at the
        // next level.
        TProperty[] before = Singleton<EquipRefiningManager>.Instance.GetBonusInfoByType(currentLevel, career,currentType);
        TProperty[] after = Singleton<EquipRefiningManager>.Instance.GetBonusInfoByType(currentLevel + 1, career, currentType);
        // At max level the current values are listed and every after value reads MAX.
        if (bMaxLevel)
        {
            if (before != null)
            {
                for (int i = 0; i < before.Length; ++i)
                {
                    BattlePropInfo battleInfo = BattlePropInfo.Get(before[i].id);
                    SetLabel(m_propertyBeforeValue, before[i].value, (int)battleInfo.display); 
                    m_propertyAfterValue.text = "MAX";
                    if (battleInfo != null)
                    {
                        m_propertyName.text = battleInfo.desc + TextManager.GetText_S(TextDef.EquipRefining_AllBonus);
                    }
                    GameObject property = NGUITools.AddChild(m_property.gameObject, m_propertyItem);
                    property.SetActive(true);
                }
            }
        }
        else
        {
            if (after == null)
                return;
            // Each next-level property is shown beside the current value with the same id. When
            // there is no current array, the before value shows as 0.
            for (int i = 0; i < after.Length; ++i)
            {
                BattlePropInfo battleInfo = BattlePropInfo.Get(after[i].id);
                float value = 0.0f;
                if (before != null)
                {
                    for (int j = 0; j < before.Length; ++j)
                    {
                        if (before[j].id == after[i].id)
                        {
                            value = before[j].value;
                            SetLabel(m_propertyBeforeValue, value, (int)battleInfo.display);
                            break;
                        }
                    }
                }
                else
                {
                    SetLabel(m_propertyBeforeValue, 0.0f, (int)battleInfo.display);
                }
                value = after[i].value;
                SetLabel(m_propertyAfterValue, value, (int)battleInfo.display);
                if (battleInfo != null)
                {
                    m_propertyName.text = battleInfo.desc + TextManager.GetText_S(TextDef.EquipRefining_AllBonus);
                }
                // The clone takes the template labels as they were just filled.
                GameObject property = NGUITools.AddChild(m_property.gameObject, m_propertyItem);
                property.SetActive(true);
            }
        }
    }

    string SetLabel(UILabel label, float value, int type)
    {
        // Formatting follows the property's display type. A null label only returns the text,
        // which is how GetBonusProperty uses it.
        string valueStr = UIData.GetAttributrInfo(type, value, false);
        if (label != null)
        {
            label.text = valueStr;
        }
        return valueStr;
    }

    private void RefreshPartsLevel()
    {
        // Each part's label shows its level or MAX, and only the selected part shows its
        // SelectFlag.
        for (int i = 0; i < 8; ++i)
        {
            GameObject equipPart = m_partsGrid.transform.FindChild(i.ToString()).gameObject;
            UILabel equipLevel = equipPart.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
            bool equipMaxLevel = Singleton<EquipRefiningManager>.Instance.maxLevel == Singleton<EquipRefiningManager>.Instance.GetLevelByType(i);
            equipLevel.text = !equipMaxLevel ? string.Format(TextManager.GetText_S(TextDef.EquipRefining_Level), Singleton<EquipRefiningManager>.Instance.GetLevelByType(i)) : "MAX";
            equipPart.transform.FindChild("SelectFlag").gameObject.SetActive(i == currentType);
        }
    }

    private void UpdateAllBonusInfo()
    {
        // The grid is empty only on the first call, from ComponentStart. That call creates one row
        // per level that has set bonus text; later calls find those rows by the level name
        // UpdateBonusProperty gives them.
        bool bFirst = (m_allBonusGrid.transform.childCount == 0);
        float heightY = 0.0f;
        List<int> levelKeys = EquipIntensify.GetKeys(false);
        if (levelKeys != null)
        {
            for (int i = 0; i < levelKeys.Count; i++)
            {
                int key = levelKeys[i];
                string bonusValue = GetBonusProperty(key);
                // Levels with no set bonus text get no row and add no height.
                if (!string.IsNullOrEmpty(bonusValue))
                {
                    if (bFirst)
                    {
                        UpdateBonusProperty(AddBonusProperty(), key, bonusValue, ref heightY);
                    }
                    else
                    {
                        Transform obj = m_allBonusGrid.transform.FindChild(key.ToString());
                        UpdateBonusProperty(obj.gameObject, key, bonusValue, ref heightY);
                    }
                }
            }
        }
    }
    // 奖励属性
    private string GetBonusProperty(int level)
    {
        StringBuilder sb = Common.StringUtils.newStringBuilder;
        int career = (int)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
        // Type 8 asks for the set-wide bonus of the level. Each property that has a BattlePropInfo
        // entry adds one line of description and formatted value.
        TProperty[] bonusInfo = Singleton<EquipRefiningManager>.Instance.GetBonusInfoByType(level, career, 8);
        if (bonusInfo != null)
        {
            for (int j = 0; j < bonusInfo.Length; ++j)
            {
                BattlePropInfo battleInfo = BattlePropInfo.Get(bonusInfo[j].id);
                if (battleInfo != null)
                {
                    sb.Append(battleInfo.desc);
                    sb.AppendLine(SetLabel(null, bonusInfo[j].value, (int)battleInfo.display));
                }
            }
        }
        return sb.ToString();
    }

    private void UpdateBonusProperty(GameObject go, int level, string text, ref float posy)
    {
        // Rows stack downward, and posy is the total height of all earlier rows.
        go.transform.localPosition = new Vector3(0, -posy, 0);
        UILabel label = go.transform.FindChild("Level").GetComponent<UILabel>();
        label.text = string.Format(TextManager.GetText_S(TextDef.EquipRefining_Condition), level);
        // 以label下边沿为起点
        posy = posy + label.height;
        label = go.transform.FindChild("Property").GetComponent<UILabel>();
        label.text = text;
        // Example: a Level label 20 high and a Property label 60 high place the next row 80 lower.
        posy = posy + label.height;
        // A bonus counts as reached when its level is at most the lowest level of all eight parts.
        // With lowest level 5, the level 5 row is green and the level 10 row is grey.
        label.color = (level <= Singleton<EquipRefiningManager>.Instance.GetLowestLevel()) ? Color.green : Color.grey;
        // Named by level so that later updates can find this row.
        go.name = level.ToString();
        go.SetActive(true);
    }

    private GameObject AddBonusProperty()
    {
        int itemCount = m_allBonusGrid.transform.childCount;
        // The template's index label is set before cloning, so rows read 1., 2., 3. in the order
        // they are created.
        m_allBonusItemIndex.text = string.Format("{0}.", itemCount + 1);
        GameObject item = NGUITools.AddChild(m_allBonusGrid, m_allBonusTemplate);
        return item;
    }

    public void SetGold(uint gold)
    {
        // Only writes the label. goldEnough is computed separately by UpdatePanel from the
        // player's properties.
        m_gold.text = gold.ToString();
    }

    public void SetBindGold(uint bindGold)
    {
        m_bindGold.text = bindGold.ToString();
    }
}
