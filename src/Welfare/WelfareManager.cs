/*
 * Keeps the client-side list of welfare entries (sign-in, mobile binding, hourly experience, daily
 * recharge, operator exchange activities, growth gifts and others) and decides how each one is
 * shown. Server messages and timers change the stored state, such as the sign-in slots, recharge
 * counters and activity messages. Each entry holds a delegate that maps this state to a
 * WelfareShowType. Every add or state change re-runs that delegate, re-sorts the list and pushes
 * the result to the welfare panel and to the highlight on the main panel's activity icon.
 * Initialize must run before any messages arrive, and Uninitialize unbinds everything and resets
 * all stored state.
 */
using System;
using System.Collections.Generic;
using Common;
using Database;
using PelnoTra;
using Locale;
using Network;
using Network.Messages;
using UIWidgets;
using UnityEngine;
using Game;

namespace Welfare
{
    public class WelfareManager : Singleton<WelfareManager>
    {
        /// <summary>
        /// Sign-in records indexed directly by their m_signType, so every type the server sends
        /// must be 0 to 8 or the store throws IndexOutOfRangeException; a null slot means that type
        /// was never received.
        /// </summary>
        public SignInInfo[] m_checkInInfo = new SignInInfo[9];

        /// <summary>
        /// Each entry is unique by its (type, param) pair, and the list is kept sorted by
        /// SortAndUpdate after every add or change.
        /// </summary>
        public List<WelfareInfo> m_dailyInfo = new List<WelfareInfo>();     // 每日需要提示的信息归类

        /// <summary>
        /// Guard so that AddDailyRecharge registers its entry and its reset timer only once, until
        /// UninitializeData clears it.
        /// </summary>
        private bool isInitRechargeDay = false;
        public uint rechargeMoney;
        public uint getReward;
        public DayOfWeek dailyDay;

        /// <summary>
        /// Holds only the latest message; ChangeLeavedExp reads it each time the LeavedExp entry is
        /// re-evaluated.
        /// </summary>
        public GS2U_SendLeavedExp leavedExp;    // 小时经验福利

        /// <summary>
        /// Cache of the first award per sign type that has a model path, filled lazily by
        /// GetSigninAwardModel.
        /// </summary>
        Dictionary<int, SigninAward> m_signinAwardModel = new Dictionary<int, SigninAward>();
        /// <summary>
        /// 从数据库中解析会过来的数据信息
        /// </summary>
        public List<GS2U_OperateAct_Exchange> m_operatorActivity = new List<GS2U_OperateAct_Exchange>();

        /// <summary>
        /// Holds the message bindings made in Initialize so that Uninitialize can dispose them.
        /// </summary>
        private NetMessageReg m_msgReg = null;

        public static float lastGetTime = float.MinValue;

        #region UI界面相关操作
        /// <summary>
        /// 添加会检查空的每日信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="param"></param>
        /// <param name="check"></param>
        public WelfareInfo AddDailyInfo(WelfareType type, CheckIsValid check, int param = 0)
        {
            // A null check delegate adds nothing and returns null, so callers must handle a null
            // result.
            if (check == null) { return null; }
            WelfareInfo tempInfo = null;
            for (int i = 0; i < m_dailyInfo.Count; i++)
            {
                // An existing entry with the same type and param is replaced by a new object
                // rather than updated, so references to the old WelfareInfo stop being part of the
                // list.
                if (m_dailyInfo[i].type == type && m_dailyInfo[i].param == param)
                {
                    m_dailyInfo[i] = new WelfareInfo(type, check, param);
                    tempInfo = m_dailyInfo[i];
                    break;
                }
            }
            if (tempInfo == null)
            {
                tempInfo = new WelfareInfo(type, check, param);
                m_dailyInfo.Add(tempInfo);
            }
            // Runs for both the replace case and the append case, so the panel and the icon
            // highlight always match the list.
            SortAndUpdate(tempInfo);
            return tempInfo;
        }

        /// <summary>
        /// 仅修改状态
        /// </summary>
        public void ChangeDailyInfo(WelfareType type, int param = 0)
        {
            // Does nothing when no entry with this (type, param) exists; nothing is added here,
            // only AddDailyInfo adds.
            for (int i = 0; i < m_dailyInfo.Count; i++)
            {
                if (m_dailyInfo[i].type == type && m_dailyInfo[i].param == param)
                {
                    // Re-runs the entry's own stored delegate, so the new state comes from the
                    // same rule that was supplied when the entry was added.
                    m_dailyInfo[i].showType = m_dailyInfo[i].ckeckDel(type, param);
                    SortAndUpdate(m_dailyInfo[i]);
                    return;
                }
            }
        }

        private void SortAndUpdate(WelfareInfo info)
        {
            // Order: larger underlying showType value first; within the same showType, entries
            // with needVfx come first; remaining ties go by ascending sortId.
            m_dailyInfo.Sort((x, y) =>
            {
                if (x.showType == y.showType && x.needVfx == y.needVfx)
                {
                    return x.sortId - y.sortId;
                }
                else if (x.showType == y.showType)
                {
                    return x.needVfx ? -1 : 1;
                }
                else
                {
                    return (int)y.showType - (int)x.showType;
                }
            });

            var welfarePanel = Singleton<SinglePanelMgr>.Instance.TryWelfarePanel();
            if (welfarePanel != null) { welfarePanel.ChangeCheckState(info); }

            // The activity icon is highlighted when any entry, not only the one that changed,
            // wants an effect.
            bool resultVfx = GetAllVfxState();
            MainPanel mainPanel = UIManager.Instance.FindUISceneByType<MainPanel>();
            ActivityPanel panel = mainPanel != null ? mainPanel.m_activity : null;
            if (panel != null)
            {
                panel.SetWelfareState(resultVfx);
            }
        }

        public bool GetAllVfxState()
        {
            for (int i = 0; i < m_dailyInfo.Count; i++)
            {
                // Both conditions are needed: an entry marked needVfx but currently shown without
                // an effect does not light the icon.
                if (m_dailyInfo[i].needVfx && m_dailyInfo[i].showType == WelfareShowType.ShowAndVfx)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 通用处理
        public override void Initialize()
        {
            // Every message type is routed to an OnNetMessage overload of this class, and the
            // overload is chosen by the message's type.
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_SignIn>(OnNetMessage),
                NetMessageReg.Bind<EveryDaySignIn>(OnNetMessage),
                NetMessageReg.Bind<SevenDaySignIn>(OnNetMessage),
                NetMessageReg.Bind<GS2U_BindPhoneResult>(OnNetMessage),
                NetMessageReg.Bind<BindPhoneAwardGet>(OnNetMessage),
                NetMessageReg.Bind<GS2U_SendLeavedExp>(OnNetMessage),
                NetMessageReg.Bind<GS2U_SyncServerTime>(OnNetMessage),
                NetMessageReg.Bind<GS2U_OperateAct_Exchange>(OnNetMessage),
                NetMessageReg.Bind<GS2U_WorldLevel>(OnNetMessage)
                );

            // Level changes of the local player re-evaluate the growth gift entry; see
            // AttributeChange.
            Game.Sig.property.slot_AttributeChange_int += AttributeChange;
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
            Game.Sig.property.slot_AttributeChange_int -= AttributeChange;

            // Clears all cached welfare data as well, so a later Initialize starts from an empty
            // state.
            UninitializeData();
        }

        public void UninitializeData()
        {
            ClearCheckInfos();
            m_dailyInfo.Clear();
            isInitRechargeDay = false;
            leavedExp = null;
            m_signinAwardModel.Clear();
            m_operatorActivity.Clear();
        }

        public GS2U_OperateAct_Exchange GetOptActInfo(int id)
        {
            // Returns the first stored message with this exchange ID, or null when there is none.
            return m_operatorActivity.Find(o => o.m_exchangeID == id);
        }

        public void RefreshOperatorAct()
        {
            // 删除
            for (int i = 0; i < m_operatorActivity.Count; i++)
            {
                // Removes only the OperatorActivity entries whose param matches a stored exchange
                // ID; this must run before the Clear below, because the IDs are read from the list
                // being cleared.
                m_dailyInfo.RemoveAll(o => o.type == WelfareType.OperatorActivity && o.param == (int)m_operatorActivity[i].m_exchangeID);
            }
            m_operatorActivity.Clear();

            // 重发消息
            U2GS_OperateExchangeRefresh sendMsg = new U2GS_OperateExchangeRefresh();
            // The list stays empty until new GS2U_OperateAct_Exchange messages arrive, and their
            // handler adds each one again.
            Network.Networker.Instance.SendMessage(sendMsg);
        }

        #endregion

        #region 网络消息
        private void OnNetMessage(GS2U_OperateAct_Exchange msg)
        {
            // Text fields are replaced in place by their parsed form before the message is stored,
            // so every later reader sees parsed text.
            msg.m_name = Database.ServerStrings.ParseNotice(msg.m_name);
            msg.m_content = Database.ServerStrings.ParseNotice(msg.m_content);
            msg.m_title = Database.ServerStrings.ParseNotice(msg.m_title);

            // Appended without checking for an existing ID; if an ID arrives twice, both copies
            // stay and CanOperatorActivity uses the later one.
            m_operatorActivity.Add(msg);

            // The exchange ID is the entry's param, so each activity gets its own entry; because
            // AddDailyInfo replaces on a matching ID, the list never holds two entries for one ID.
            var winfo = AddDailyInfo(WelfareType.OperatorActivity, CanOperatorActivity, (int)msg.m_exchangeID);
            if (winfo != null)
            {
                // The entry's display name is the parsed title.
                winfo.name = msg.m_title;
            }

            var welfarePanel = Singleton<SinglePanelMgr>.Instance.TryWelfarePanel();
            if (welfarePanel != null)
            {
                welfarePanel.ResetUI();
            }
        }

        private void OnNetMessage(GS2U_SignIn msg)
        {
            if (msg != null && msg.m_info_list != null)
            {
                for (int i = 0; i < msg.m_info_list.Count; i++)
                {
                    // Slots are filled by the sign type the server reports; types absent from this
                    // message keep their earlier record.
                    m_checkInInfo[msg.m_info_list[i].m_signType] = msg.m_info_list[i];
                }

                bool isNull = false;
                bool isSeven = false;
                bool isMobile = false;
                // The three flags make each matching type add its entry at most once, even when
                // several records share a type, which avoids repeated sorting and UI refreshes.
                for (int i = 0; i < msg.m_info_list.Count; i++)
                {
                    if (!isNull && msg.m_info_list[i].m_signType == (byte)CheckType.EveryDay)
                    {
                        isNull = true;
                        AddDailyInfo(WelfareType.EveryDay, CanCheckEveryDay);
                    }
                    if (!isSeven && msg.m_info_list[i].m_signType == (byte)CheckType.SevenDay)
                    {
                        isSeven = true;
                        AddDailyInfo(WelfareType.SevenDay, CanCheckSevenDay);
                    }
                    if (!isMobile && msg.m_info_list[i].m_signType == (byte)CheckType.MobileBind)
                    {
                        isMobile = true;
                        AddDailyInfo(WelfareType.MobileBind, CanBindMobile);
                    }
                }

                // Reset callback: the every-day slot returns to UnCheck, and the first seven-day
                // slot still in UnCheck is moved to Check; a result of 0 from
                // GetSevenDayCheckState means no such slot exists.
                Action func = () =>
                {
                    ChangeCheckState((int)CheckType.EveryDay, CheckState.UnCheck);
                    int state = GetSevenDayCheckState(CheckState.UnCheck);
                    if (state != 0)
                    {
                        ChangeCheckState(state, CheckState.Check);
                    }
                };
                // Registered with GameTime under ActionType.CheckIn, using the server time from
                // the message and a "4:00:00" time string.
                GameTime.AddFunc(ActionType.CheckIn, msg.m_time, func, "4:00:00");

            }
            // Runs even when the message or its list is null, so the other welfare entries are
            // still added.
            InitOtherInfo();
        }

        private void OnNetMessage(EveryDaySignIn msg)
        {
            ChangeCheckState((int)CheckType.EveryDay, CheckState.Checked);
        }

        private void OnNetMessage(SevenDaySignIn msg)
        {
            // m_dayCount is used directly as the slot index, so it must point to an existing slot;
            // ChangeCheckState ignores empty slots.
            ChangeCheckState(msg.m_dayCount, CheckState.Checked);
        }

        private void InitOtherInfo()
        {
            AddFriendsLottery();
            AddMonthCard();
            AddResUpdateReward();
            AddDailyRecharge();
            AddGrowGift();
        }
        #endregion

        #region 签到
        private void ChangeCheckState(int index, CheckState state)
        {
            // Nothing happens when the slot is empty or already holds this state, so repeated
            // messages show no second prompt and cause no extra refresh.
            if (m_checkInInfo != null && m_checkInInfo[index] != null &&
                m_checkInInfo[index].m_signState != (int)state)
            {
                m_checkInInfo[index].m_signState = (byte)state;
                if (state == CheckState.Checked)
                {
                    // The prompt appears only on the change to Checked, not on the changes made by
                    // the reset callback.
                    var content = TextManager.GetText_S((TextDef)62207);
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, content);
                }

                if (index == (int)CheckType.EveryDay)
                {
                    ChangeDailyInfo(WelfareType.EveryDay);
                }
                else
                {
                    WelfarePanel welfare = Singleton<UIManager>.Instance.FindUISceneByType<WelfarePanel>();
                    if (welfare != null)
                    {
                        // The open panel is told which day changed before the SevenDay entry is
                        // re-evaluated.
                        welfare.SevenDayCheckState(index, state);
                    }

                    ChangeDailyInfo(WelfareType.SevenDay);
                }

            }
        }

        private void ClearCheckInfos()
        {
            for (int i = 0; i < m_checkInInfo.Length; i++)
            {
                m_checkInInfo[i] = null;
            }
        }

        /// <summary>
        /// 七天之内签到状态
        /// </summary>
        private int GetSevenDayCheckState(CheckState state)
        {
            if (m_checkInInfo != null)
            {
                // Scans slots from the SevenDay index through 7 inclusive and returns the first
                // match; 0 means no match.
                for (int i = (int)CheckType.SevenDay, max = 7; i <= max; i++)
                {
                    if (m_checkInInfo[i] != null && m_checkInInfo[i].m_signState == (byte)state)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 是否需要面板显示"7日签到"
        /// </summary>
        public bool NeedShowSevenDay()
        {
            if (m_checkInInfo != null)
            {
                // True as soon as any seven-day slot has been received, whatever its state.
                for (int i = (int)CheckType.SevenDay, max = 7; i <= max; i++)
                {
                    if (m_checkInInfo[i] != null) { return true; }
                }
            }
            return false;
        }

        private WelfareShowType CanCheckSevenDay(WelfareType type, int param = 0)
        {
            if (m_checkInInfo != null)
            {
                for (int i = (int)CheckType.SevenDay, max = 7; i <= max; i++)
                {
                    // Any seven-day slot still in UnCheck gives ShowAndVfx; otherwise the entry is
                    // shown gray, including when no slots exist.
                    if (m_checkInInfo[i] != null && m_checkInInfo[i].m_signState == (byte)CheckState.UnCheck)
                    {
                        return WelfareShowType.ShowAndVfx;
                    }
                }
            }
            return WelfareShowType.GrayShow;
        }

        private WelfareShowType CanCheckEveryDay(WelfareType type, int param = 0)
        {
            if (m_checkInInfo != null)
            {
                int index = (int)CheckType.EveryDay;
                // Only UnCheck gives ShowAndVfx; any other state, or no every-day record, gives
                // GrayShow.
                if (m_checkInInfo[index] != null && m_checkInInfo[index].m_signState == (byte)CheckState.UnCheck)
                {
                    return WelfareShowType.ShowAndVfx;
                }
            }
            return WelfareShowType.GrayShow;
        }
        #endregion

        #region 有好运
        /// <summary>
        /// nTest: 有好运
        /// </summary>
        public void AddFriendsLottery()
        {
            AddDailyInfo(WelfareType.FriedsLottery, CanFriendsLottery);
        }

        private WelfareShowType CanFriendsLottery(WelfareType type, int param = 0)
        {
            // A server setting that is true hides the entry completely, before lucky coins are
            // checked.
            var no_luck = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673607u);
            if (no_luck) return WelfareShowType.NoShow;

            // Holding at least one lucky coin gives ShowAndVfx; zero coins gives GrayShow.
            if (Singleton<PanelLogicManager>.Instance.luckyCoinLogic.luckyCoinNum > 0)
            {
                return WelfareShowType.ShowAndVfx;
            }
            else { return WelfareShowType.GrayShow; }
        }
        #endregion

        #region 冲级豪礼
        public void AddGrowGift()
        {
            AddDailyInfo(WelfareType.GrowGift, CanGetGrowGift);
        }

        private WelfareShowType CanGetGrowGift(WelfareType type, int param = 0)
        {
            // The entry is hidden unless this server setting is true.
            bool open = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673630u);
            if (!open)
            {
                return WelfareShowType.NoShow;
            }
            uint param2 = 0;
            Singleton<GameSettingData>.Instance.TryGetServerDataFromDict((ushort)25014, out param2);
            // param2 is packed: the low 8 bits are max_level, and any bit from 16 upward sets
            // b_reach; bits 8 to 15 are not read. For example, 0x00010014 gives max_level 20 and
            // b_reach true.
            uint max_level = param2 & 0xff;
            bool b_reach = (param2 >> 16) != 0;
            // When b_reach is false, the entry is always ShowAndVfx, without checking levels.
            if (!b_reach)
            {
                return WelfareShowType.ShowAndVfx;
            }
            List<int> keys = Koreangift.GetKeys();
            int curlevel = LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
            if (keys != null)
            {
                for (int i = 0; i < keys.Count; i++)
                {
                    Koreangift info = Koreangift.Get(keys[i]);
                    // ShowAndVfx if any gift level is above max_level and at or below the current
                    // level. Example: max_level 20, current level 25, gift levels 20, 25 and 30
                    // give a match at 25.
                    if (info.lv > max_level && info.lv <= curlevel) { return WelfareShowType.ShowAndVfx; }
                }
            }
            return WelfareShowType.GrayShow;
        }

        #endregion

        #region 月卡
        /// <summary>
        /// nTest: 月卡
        /// </summary>
        public void AddMonthCard()
        {
            AddDailyInfo(WelfareType.MonthCard, CanMonthCard);
        }

        private WelfareShowType CanMonthCard(WelfareType type, int param = 0)
        {
            // This setting hides the entry when true; otherwise the card is always shown, with or
            // without an effect, and never gray.
            bool close = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673612u);
            if (close) return WelfareShowType.NoShow;

            bool show = RechargeMonthCard.ShowVFX();
            return show ? WelfareShowType.ShowAndVfx : WelfareShowType.ShowNoVfx;
        }
        #endregion

        #region 资源更新
        public void AddResUpdateReward()
        {
            AddDailyInfo(WelfareType.ResUpdate, CanResUpdateReward);
        }

        private WelfareShowType CanResUpdateReward(WelfareType type, int param = 0)
        {
            bool close = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673610u);
            if (close) return WelfareShowType.NoShow;

            bool open1 = ResUpdateReward.Getable();
            bool get = ResUpdateReward.IsAllGeted();
            // Claiming everything gives GrayShow first; otherwise ShowAndVfx when something can be
            // claimed, and ShowNoVfx when nothing can.
            return get ? WelfareShowType.GrayShow : open1 ? WelfareShowType.ShowAndVfx : WelfareShowType.ShowNoVfx;
        }

        #endregion

        #region 运营活动
        private WelfareShowType CanOperatorActivity(WelfareType type, int param = 0)
        {
            GS2U_OperateAct_Exchange msg = null;
            // The loop has no break, so with duplicate IDs the last stored message wins.
            for (int i = 0; i < m_operatorActivity.Count; i++)
            {
                if (m_operatorActivity[i].m_exchangeID == param)
                {
                    msg = m_operatorActivity[i];
                }
            }
            // An entry whose message is gone, for example after RefreshOperatorAct cleared the
            // list, is hidden.
            if (msg == null) { return WelfareShowType.NoShow; }
            uint curTime = (uint)GameTime.GetCurTime;
            // The start and end times both count as inside the active window; outside it the entry
            // stays visible but has no effect.
            if (curTime < msg.m_startTime || curTime > msg.m_endTime)
            {
                return WelfareShowType.ShowNoVfx;
            }
            return WelfareShowType.ShowAndVfx;
        }

        #endregion

        private void OnNetMessage(GS2U_SyncServerTime msg)
        {
            if (msg != null)
            {
                // Later time checks, such as CanOperatorActivity and the recharge day, read this
                // synced time.
                GameTime.SetCurTime = msg.m_time;
            }
        }

        public SigninAward GetSigninAwardModel(int type)
        {
            SigninAward signinAward = null;
            // A cache hit returns right away; a miss searches the type's awards.
            if (!m_signinAwardModel.TryGetValue(type, out signinAward))
            {
                var signinAwards = SigninAward.GetByType(type);
                if (signinAwards != null)
                {
                    for (int i = 0; i < signinAwards.Length; i++)
                    {
                        // Picks the first award with a matching SignType and a non-empty
                        // ModelPath, caches it and returns it.
                        if (signinAwards[i] != null && signinAwards[i].SignType == type &&
                            !string.IsNullOrEmpty(signinAwards[i].ModelPath))
                        {
                            m_signinAwardModel[type] = signinAwards[i];

                            return signinAwards[i];
                        }
                    }
                }
            }

            // Reached on a cache hit or when no award qualifies; a miss returns null and caches
            // nothing, so the next call searches again.
            return signinAward;
        }

        #region 手机绑定
        private void OnNetMessage(GS2U_BindPhoneResult msg)
        {
            // Binding succeeded: the slot moves to Check, which CanBindMobile does not treat as
            // claimable.
            ChangeMobileBindState(CheckType.MobileBind, CheckState.Check);
        }

        private void OnNetMessage(BindPhoneAwardGet msg)
        {
            ChangeMobileBindState(CheckType.MobileBind, CheckState.Checked);
        }

        /// <summary>
        /// Unlike ChangeCheckState, this writes the state and re-evaluates even when the state is
        /// unchanged, and it shows no prompt.
        /// </summary>
        private void ChangeMobileBindState(CheckType type, CheckState state)
        {
            int index = (int)type;
            if (m_checkInInfo != null)
            {
                var check = m_checkInInfo[index];
                if (check != null)
                {
                    // The record is changed in place; nothing happens when no mobile-bind record
                    // was received.
                    check.m_signState = (byte)state;
                    ChangeDailyInfo(WelfareType.MobileBind);
                }
            }
        }

        private WelfareShowType CanBindMobile(WelfareType type, int param = 0)
        {
            if (m_checkInInfo != null)
            {
                int index = (int)CheckType.MobileBind;
                if (m_checkInInfo[index] != null)
                {
                    // Both unchecked states give ShowAndVfx; every other state gives GrayShow.
                    if (m_checkInInfo[index].m_signState == (byte)CheckState.UnCheckTwo ||
                            m_checkInInfo[index].m_signState == (byte)CheckState.UnCheck)
                    {
                        return WelfareShowType.ShowAndVfx;
                    }
                }
            }
            return WelfareShowType.GrayShow;
        }
        #endregion

        #region 小时经验
        private void OnNetMessage(GS2U_SendLeavedExp msg)
        {
            leavedExp = msg;
            // Each message replaces the stored one and re-registers the entry, so the latest
            // remaining minutes decide its state.
            AddDailyInfo(WelfareType.LeavedExp, ChangeLeavedExp);
        }
        private WelfareShowType ChangeLeavedExp(WelfareType type, int param = 0)
        {
            // The entry is hidden when no message has arrived or no minutes are left.
            if (leavedExp == null || leavedExp.m_leavedMinutes <= 0)
            {
                return WelfareShowType.NoShow;
            }
            return WelfareShowType.ShowAndVfx;
        }
        #endregion

        #region 每日充值
        private void AddDailyRecharge()
        {
            if (!isInitRechargeDay)
            {
                isInitRechargeDay = true;
                getReward = 0;
                rechargeMoney = 0;
                // The clock is moved back four hours, so the recharge day changes at 04:00. For
                // example, 03:30 on a Tuesday still counts as Monday.
                dailyDay = GameTime.GetCurDateTime.AddHours(-4).DayOfWeek;
                AddDailyInfo(WelfareType.RechargeDay, CheRechargeDay);
                Action action = () =>
                {
                    // The timer passes 0, which clears both counters whether or not the day
                    // changed.
                    ChangeRechargeDaily(0);
                };
                // Registered with the current time and a "4:00:00" string under
                // ActionType.DailyRecharge.
                GameTime.AddFunc(ActionType.DailyRecharge, GameTime.GetCurTime, action, "4:00:00");
            }
        }

        private WelfareShowType CheRechargeDay(WelfareType type, int param = 0)
        {
            // A server setting that is true hides the entry; otherwise the result is never gray.
            bool close = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673609u);
            if (close)
            {
                return WelfareShowType.NoShow;
            }
            var values = Dailyrecharge.GetDailyItemByDay(dailyDay);
            if (values != null)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    // getReward is compared with tier ids. Example: rechargeMoney 300, getReward
                    // 1, tiers (id 1, 100) and (id 2, 300): tier 2 qualifies, so the result is
                    // ShowAndVfx.
                    if (rechargeMoney >= values[i].diamond && getReward < values[i].id)
                    {
                        return WelfareShowType.ShowAndVfx;
                    }
                }
            }
            return WelfareShowType.ShowNoVfx;
        }

        public void ChangeRechargeDaily(uint value)
        {
            // Makes sure the entry and the timer exist even if this runs before the sign-in
            // message triggered InitOtherInfo.
            AddDailyRecharge();
            // 次日清零相关
            var newday = GameTime.GetCurDateTime.AddHours(-4).DayOfWeek;
            // On a new day the counters reset to zero and value is ignored.
            if (newday != dailyDay)
            {
                rechargeMoney = 0;
                getReward = 0;
                dailyDay = newday;
            }
            else
            {
                // value is packed: money in the bits above the low byte, and the reward in the low
                // byte. Example: 0x12C02 gives money 300 (0x12C) and reward 2.
                rechargeMoney = value >> 8;
                getReward = value & 0xff;
            }

            ChangeDailyInfo(WelfareType.RechargeDay);

            WelfarePanel panel = UIManager.Instance.FindUISceneByType<WelfarePanel>();
            if (panel != null)
            {
                // The open welfare panel receives the day and both counters after the entry has
                // been re-evaluated.
                panel.RechargeDailyChange(newday, rechargeMoney, getReward);
            }
        }
        #endregion

        private void OnNetMessage(GS2U_WorldLevel msg)
        {
            if (msg != null)
            {
                // The world level is stored globally before the main panel redraws its world
                // experience display.
                LPersistentData.worldLevel = msg.m_worldLevel;
                MainPanel main = UIManager.Instance.FindUISceneByType<MainPanel>();
                if (main != null && main.m_roleAttribute != null)
                {
                    main.m_roleAttribute.UpdateWorldExp();
                }
            }
        }

        private void AttributeChange(PelnoTra.Character owner, RolebaseAttribute type, int value, bool relativeValue)
        {
            // Only level changes of the local character re-evaluate the growth gift; the delegate
            // reads the new level from LPersistentData.
            if (owner.IsLocal() && type == RolebaseAttribute.Level)
            {
                ChangeDailyInfo(WelfareType.GrowGift);
            }
        }
    }
}
