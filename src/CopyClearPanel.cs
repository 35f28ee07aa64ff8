/*
 * Runs a dungeon sweep panel that checks the player's level before opening and then sends sweep
 * requests, either to the server for a normal map or through a supplied callback. Each request
 * must first pass three checks: remaining daily entries, money and free bag space. Server replies
 * arrive in SetSweepResult, which fills a hidden row template and clones it into a scroll list,
 * stacking rows downward. Loop sweeping is driven by Update and gated by loopSweepRet.
 * SendSweepCopyMsg clears that flag, and a successful reply restores it, so each new request waits
 * for the previous reply and at least one second.
 */
using UnityEngine;

/// <summary>
/// 副本扫荡界面
/// </summary>
public class CopyClearPanel : UIScene
{
    #region 常量和变量
    //Item占的空间大小
    private const float spaceIng = 90f;
    //一行最多几个Item
    private const int lineMaxNum = 8;
    /// <summary>
    /// Counts successful sweep replies for this panel instance. It is shown on each row only in
    /// normal (no callback) mode.
    /// </summary>
    private int sweepTimes = 0;
    private int mapId = 0;
    //今日进入次数
    private int allTimes = 0;
    /// <summary>
    /// Y position for the next cloned result row. It goes down by each row's height so rows stack
    /// top to bottom.
    /// </summary>
    private float posY = 0f;
    /// <summary>
    /// Background height of the template row, captured in Awake. It is the height of a row whose
    /// icons fit on one line.
    /// </summary>
    private int bgHeight = 0;
    //扫荡计时
    private float sweepTime = 0f;
    //是否循环扫荡
    private bool isLoopSweep = false;
    /// <summary>
    /// Gate read by Update. It is true only while a loop sweep may send its next request.
    /// </summary>
    private bool loopSweepRet = false;
    //扫荡副本回调
    private System.Action tempAction;

    private Transform offsetTrs;
    private Transform dropParent;      //掉落物品框
    private UIScrollView dropView;
    private GameObject dropClone;
    private UISprite m_dropBg;          //背景
    private UILabel m_sweepTimes;  //扫荡次数
    private UILabel m_Desc; //描述
    private UILabel m_dropExp;              //经验掉落
    private UILabel m_dropGold;            //银币掉落
    private GameObject m_dropItemBg;//物品掉落
    //副本剩余挑战次数
    private UILabel m_restLab;
    //副本挑战消耗
    private UILabel m_costGold;
    //提示
    private GameObject m_Prompt;
    private GameObject m_noPrompt;
    private GameObject m_warriortrialBtn;
    private GameObject m_btnInfo;
    private GameObject m_btnSweep;
    //多次扫荡 一次扫荡
    private GameObject m_ClearOne;
    private GameObject m_ClearAll;
    /// <summary>
    /// Progress reported by GS2U_SweepWarriorTrialSuccess. In callback mode the callback runs only
    /// while this is below m_allPoint.
    /// </summary>
    public int m_curPoint = 0;     //当前点
    /// <summary>
    /// Total taken from the key count of Database.Warriortrial, set only in callback mode.
    /// </summary>
    private int m_allPoint = 0;      //需要扫荡的点
    #endregion

    #region 生命周期
    void Awake()
    {
        offsetTrs = transform.FindChild("Anchor/Offset");
        dropParent = offsetTrs.FindChild("Items/DropItem");
        dropView = dropParent.GetComponent<UIScrollView>();
        dropClone = dropParent.FindChild("Clone").gameObject;
        m_dropBg = dropClone.GetComponent<UISprite>();
        m_sweepTimes = dropClone.transform.FindChild("SweepTimes").GetComponent<UILabel>();
        m_Desc = m_sweepTimes.transform.Find("Desc").GetComponent<UILabel>();
        m_dropExp = dropClone.transform.FindChild("Exp").GetComponent<UILabel>();
        m_dropGold = dropClone.transform.FindChild("Gold").GetComponent<UILabel>();
        m_dropItemBg = dropClone.transform.FindChild("Items/0").gameObject;
        m_Prompt = offsetTrs.transform.FindChild("Prompt").gameObject;
        m_noPrompt = offsetTrs.transform.FindChild("NoPrompt").gameObject;
        m_warriortrialBtn = offsetTrs.transform.FindChild("warriortrialBtn").gameObject;
        m_warriortrialBtn.SetActive(false);
        m_btnInfo = m_warriortrialBtn.transform.FindChild("btnInfo").gameObject;
        m_btnSweep = m_warriortrialBtn.transform.FindChild("btnSweep").gameObject;
        m_ClearAll = offsetTrs.transform.FindChild("ClearAll").gameObject;
        m_ClearOne = offsetTrs.transform.FindChild("ClearOne").gameObject;
        UIEventListener.Get(m_ClearOne).onClick = delegate(GameObject _go)
        {
            SendSweepCopyMsg();
        };
        UIEventListener.Get(m_btnSweep).onClick = delegate(GameObject _go)
        {
            // Both flags change together, so turning the loop on lets Update send once sweepTime
            // has passed, and turning it off stops Update at once.
            isLoopSweep = !isLoopSweep;
            loopSweepRet = isLoopSweep;
            RefreshClearAllState();
        };
        UIEventListener.Get(m_btnInfo).onClick = btnOnClick_ExplainHandler;
        m_restLab = offsetTrs.FindChild("Prompt/TimesDesc/RestTimes").GetComponent<UILabel>();
        m_costGold = offsetTrs.FindChild("Prompt/TimesDesc/CostGold").GetComponent<UILabel>();
        //关闭按钮
        UIEventListener.Get(offsetTrs.FindChild("Close").gameObject).onClick = delegate(GameObject _go)
        {
            Singleton<Common.UIManager>.Instance.CloseScene(this);
        };

        // The template stays hidden; only the copies made in SetSweepResult are shown.
        dropClone.SetActive(false);
        bgHeight = m_dropBg.height;

        // Subscribes to trial progress messages; the registration is disposed in OnDestroy.
        m_msgReg = new Network.NetMessageReg(
                    Network.NetMessageReg.Bind<Network.Messages.GS2U_SweepWarriorTrialSuccess>(OnNetMessage));
    }
    Network.NetMessageReg m_msgReg;
    void OnNetMessage(Network.Messages.GS2U_SweepWarriorTrialSuccess msg)
    {
        // Writes to the template's label, so rows cloned afterwards carry this value.
        m_sweepTimes.text = msg.m_cur + "";
        m_curPoint = msg.m_cur;
    }

    void btnOnClick_ExplainHandler(GameObject go)
    {
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg,
           Locale.TextManager.GetText_S(Locale.TextDef.WarriorTrial_SweepRemark));
        MessageBoxPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<MessageBoxPanel>();

        if (panel != null)
            panel.transform.Find("Anchor/Offset/InformationText/Text").GetComponent<UIWidget>().pivot = UIWidget.Pivot.Left;
    }
    void Update()
    {
        if (loopSweepRet && Time.time > sweepTime)
        {
            // While looping, a send that returns false breaks the loop and relabels the button. A
            // send that returns true schedules the next attempt one second later. It still waits
            // for a reply, because SendSweepCopyMsg clears loopSweepRet.
            if (isLoopSweep != SendSweepCopyMsg())
            {
                isLoopSweep = !isLoopSweep;
                RefreshClearAllState();
            }
            else
                sweepTime = Time.time + 1.0f;
        }
    }


    #endregion



    /// <summary>
    /// 打开面板静态方法
    /// </summary>
    /// <param name="mapInfo">地图配表</param>
    /// <returns></returns>
    static public CopyClearPanel Open(Database.Mapsetting mapInfo)
    {
        if (mapInfo == null) return null;

        // Global unlock level, read from configuration key "sweeplv" with a default of 35.
        int openMinLv = getSweepOpenMinLv;

        if (ItemCheck.GetLevel < openMinLv)
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt,
                               Locale.TextManager.GetText_S(Locale.TextDef.CopyClear_MinLevel) + openMinLv);
            return null;
        }

        // The map's entry level must trail the player's level by at least sweep_level. For
        // example, at level 50 with the default of 8, only maps with playerEnter_MinLevel of 42 or
        // less open. The failure message shows playerEnter_MinLevel plus 8 as the level required.
        if (mapInfo.playerEnter_MinLevel <= (ItemCheck.GetLevel - getSweepLv))
        {
            CopyClearPanel _obj = Game.GlobalUI.sharedInstance.Get<CopyClearPanel>(Game.GlobalUI.GroupId.Default);
            _obj.OpenCopyClearPanel(mapInfo);
            return _obj;
        }
        else
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt,
                Locale.TextManager.GetText_S(Locale.TextDef.CopyClear_MinLevel) + (mapInfo.playerEnter_MinLevel + getSweepLv));
        }
        return null;
    }

    /// <summary>
    /// 打开面板
    /// </summary>
    /// <param name="mapInfo">地图配表</param>
    public void OpenCopyClearPanel(Database.Mapsetting mapInfo, System.Action action = null)
    {
        // A non-null action switches the panel to callback mode. In that mode CheckMoney is
        // skipped and no server request is sent.
        tempAction = action;

        if (action != null)
        {
            m_Prompt.SetActive(false);
            m_warriortrialBtn.SetActive(true);
            m_ClearOne.SetActive(false);
            m_ClearAll.SetActive(false);

            m_Desc.text = Locale.TextManager.GetText_S(Locale.TextDef.Sweep_Desc);
            m_allPoint = Database.Warriortrial.GetKeys(false).Count;
        }
        else
        {
            m_Prompt.SetActive(true);
            m_warriortrialBtn.SetActive(false);
            m_ClearOne.SetActive(true);
            m_ClearAll.SetActive(true);
        }
        mapId = mapInfo.id;
        allTimes = mapInfo.daily_entercount;

        // Passing true also loads the cost label, which CheckMoney later parses.
        RefreshRestTimes(true);
        string title = mapInfo.show_name;

        // Subtype 6 gets the MultiTeamTitle text appended in parentheses.
        if (mapInfo.subtype == 6)
            title += "(" + Locale.TextManager.GetText_S(Locale.TextDef.MultiTeamTitle) + ")";

        offsetTrs.FindChild("Title").GetComponent<UILabel>().text = title;

        // Assigning onClick replaces any handler from an earlier open instead of adding another.
        UIEventListener.Get(offsetTrs.FindChild("ClearAll").gameObject).onClick = delegate(GameObject _go)
        {
            isLoopSweep = !isLoopSweep;
            loopSweepRet = isLoopSweep;
            RefreshClearAllState();
        };
    }
    /// <summary>
    /// 设置扫荡返回的信息
    /// </summary>
    /// <param name="msg"></param>
    public void SetSweepResult(Network.Messages.GS2U_RequestAutoDealAck msg)
    {
        if (msg == null)
            return;

        // Replies for another map or failed replies fall to the else branch, which stops loop
        // sweeping.
        if (msg.m_copyMapID == mapId && msg.m_isSuccess)
        {
            m_noPrompt.SetActive(false);
            sweepTimes++;
            if (tempAction == null)
                m_sweepTimes.text = sweepTimes.ToString();

            // The template labels are set before AddChild copies the template, so the new row
            // takes these values.
            m_dropExp.text = msg.m_expReward + "";
            GameObject tempObj = NGUITools.AddChild(dropParent.gameObject, dropClone);
            tempObj.SetActive(true);
            tempObj.transform.localPosition = new Vector3(0, posY, 0);

            //item计数
            int count = 0;
            //金钱
            GameObject goldBg = tempObj.transform.FindChild("Items").gameObject;
            if (msg.m_coinReward != null)
            {
                for (int i = 0; i < msg.m_coinReward.Count; i++)
                {
                    if (msg.m_coinReward[i].m_value > 0)
                    {
                        GameObject itemObj = ItemSet.SetWealthyItem(goldBg, (WealthType)msg.m_coinReward[i].m_coinType, msg.m_coinReward[i].m_value);
                        if (itemObj != null)
                        {
                            // Grid slot from count. For example, count 9 with 8 per line gives x =
                            // 90 and y = -90, the second icon of the second line.
                            itemObj.transform.localPosition = new Vector3((count % lineMaxNum) * spaceIng, -(count / lineMaxNum) * spaceIng, 0);
                            itemObj.AddComponent<UIDragScrollView>();
                            count++;
                        }
                    }
                }
            }


            //物品掉落
            if (msg.m_dropItems != null)
            {
                for (int i = 0; i < msg.m_dropItems.Count; i++)
                {
                    Network.Messages.CopyMapDropItem _tempItem = msg.m_dropItems[i];
                    if (_tempItem.m_number > 0)
                    {
                        GameObject go = null;
                        // The reward is first built as an item; if that yields nothing, it is
                        // built as equipment.
                        go = ItemSet.SetItem(goldBg, (int)_tempItem.m_itemID, (uint)_tempItem.m_number, _tempItem.m_isBind, false);
                        if (go == null)
                        {
                            go = ItemSet.SetEquip(goldBg, (int)_tempItem.m_itemID, false, _tempItem.m_isBind, (int)_tempItem.m_quality, false);
                        }

                        if (go != null)
                        {
                            go.AddComponent<BoxCollider>().size = new Vector3(spaceIng, spaceIng, 0);
                            UIEventListener.Get(go).onClick = delegate(GameObject _go)
                            {
                                // _tempItem is declared inside the loop, so each click handler
                                // captures its own drop entry.
                                Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(_tempItem.m_itemUID, _go);
                            };
                            go.AddComponent<UIDragScrollView>();
                            go.transform.localPosition = new Vector3((count % lineMaxNum) * spaceIng, -(count / lineMaxNum) * spaceIng, 0);
                            count++;
                        }
                    }
                }
            }

            // Adds one spaceIng for each full extra line. For example, with 9 icons (9-1)/8 = 1,
            // giving bgHeight + 90. With 0 or 1 icons, integer division gives 0, so the row keeps
            // bgHeight.
            int tempHeight = (int)(bgHeight + (count - 1) / lineMaxNum * spaceIng);
            tempObj.GetComponent<UISprite>().height = tempHeight;
            posY -= tempHeight;
            // Scrolls to the end when the content overflows; otherwise it resets to zero, as the
            // existing note explains.
            if (dropView.shouldMoveVertically)
                dropView.SetDragAmount(1f, 1f, false);
            else
                //当列表内容小于列表框时，列表的DragAmount均为0
                dropView.SetDragAmount(0f, 0f, false);

            RefreshRestTimes(false);
            // Re-arms the loop gate cleared by SendSweepCopyMsg, but only if the loop is still
            // switched on.
            loopSweepRet = isLoopSweep;
        }
        else
        {
            isLoopSweep = false;
            RefreshClearAllState();
        }
    }
    private void RefreshRestTimes(bool isFist)
    {
        // Remaining entries are the map's daily limit minus today's entry count from DailyManager.
        m_restLab.text = (allTimes - Singleton<Daily.DailyManager>.Instance.GetMapEnterCount(mapId)).ToString();
        if (isFist)
        {
            // The cost is read only on the first refresh. If no SweepingDrop row exists, the label
            // keeps its earlier text.
            Database.SweepingDrop ddata = Database.SweepingDrop.Get(mapId);
            if (ddata != null)
                m_costGold.text = ddata.cost_money.ToString();
        }
    }

    /// <summary>
    /// 发送扫荡副本的请求
    /// </summary>
    private bool SendSweepCopyMsg()
    {
        bool _result = false;
        // The && chain stops at the first failing check, so only that check's prompt appears.
        if (CheckTimes() && CheckMoney() && CheckBag())
        {
            if (tempAction != null)
            {
                // In callback mode the result is still true when progress has reached the total
                // and the callback is skipped.
                if (m_curPoint < m_allPoint)
                    tempAction();
            }
            else
            {
                Network.Messages.U2GS_RequestAutoDeal item = new Network.Messages.U2GS_RequestAutoDeal();
                item.m_mapID = (ushort)mapId;
                Network.Networker.Instance.SendMessage(item);
            }
            _result = true;
        }
        // Cleared on every call, whether it succeeded or not, so Update cannot resend before the
        // next reply re-arms it.
        loopSweepRet = false;
        return _result;
    }

    void OnDestroy()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
    }

    /// <summary>
    /// 校验次数
    /// </summary>
    /// <returns></returns>
    bool CheckTimes()
    {
        if (allTimes - Singleton<Daily.DailyManager>.Instance.GetMapEnterCount(mapId) > 0)
            return true;
        else
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.Time_Times_Is_Zero));
            return false;
        }
    }

    /// <summary>
    /// 检查钱
    /// </summary>
    /// <returns></returns> 
    bool CheckMoney()
    {
        if (tempAction != null)
            return true;
        // The cost is parsed from the label text filled by RefreshRestTimes. Convert.ToInt32
        // throws if that text is not numeric.
        int tempHaveCost = System.Convert.ToInt32(m_costGold.text);
        int tempHaveGold = 0;
        // Ordinary gold and bound gold are added together before the comparison. Without props,
        // the player is treated as having 0.
        if (PelnoTra.LPersistentData.props != null)
        {
            tempHaveGold += PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold);
            tempHaveGold += PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold);
        }

        if (tempHaveGold >= tempHaveCost)
            return true;
        else
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.Time_Gold_Not_Enough));
            return false;
        }
    }

    /// <summary>
    /// 检查背包
    /// </summary>
    /// <returns></returns>
    bool CheckBag()
    {
        //装备栏、物品栏、宝石栏的背包格子都需要足够，任何一个不够则提示
        if (Singleton<Goods.BackpackInfoManager>.Instance.GetBackpackLaveNumByType(Goods.ContainerType.Item_Location_Equip_Bag) >= 5)
        {
            // Each bag needs at least 5 free slots. The bags are checked in the order equipment,
            // item, gem, and only the first short bag is reported.
            if (Singleton<Goods.BackpackInfoManager>.Instance.GetBackpackLaveNumByType(Goods.ContainerType.Item_Location_Bag) >= 5)
            {
                if (Singleton<Goods.BackpackInfoManager>.Instance.GetBackpackLaveNumByType(Goods.ContainerType.Item_Location_Gem_Bag) >= 5)
                    return true;
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.Sweep_GemBag_Not_Enough));
            }
            else
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.Sweep_Bag_Not_Enough));
        }
        else
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.Sweep_EquipBag_Not_Enough));
        return false;
    }

    void RefreshClearAllState()
    {
        // The button text follows isLoopSweep, offering to stop while the loop is on and to start
        // while it is off.
        offsetTrs.FindChild("ClearAll").GetComponent<UILabel>().text = isLoopSweep ? Locale.TextManager.GetText_S(Locale.TextDef.SweepCopy_StopClearAll) : Locale.TextManager.GetText_S(Locale.TextDef.SweepCopy_ClearAll);
    }

    /// <summary>
    /// Levels a player must be above a map's entry level, from key "sweep_level" with a default of
    /// 8.
    /// </summary>
    public static int getSweepLv { get { return Goods.GoodsValue.GetValue<int>("sweep_level", 8); } }
    /// <summary>
    /// Player level needed to use sweeping at all, from key "sweeplv" with a default of 35.
    /// </summary>
    public static int getSweepOpenMinLv { get { return Goods.GoodsValue.GetValue<int>("sweeplv", 35); } }
}
