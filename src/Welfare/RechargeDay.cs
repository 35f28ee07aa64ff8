/*
 * Lists the daily recharge reward tiers for one weekday, each built by cloning a template row and
 * tracked in a RechargeDayInfo. A tier is reachable when the recharged amount covers its diamond
 * cost. A reachable tier counts as claimed when the claimed-reward value is at least its id, and
 * as claimable otherwise. SetRechargeInfo rebuilds the list when the day changes and otherwise
 * only refreshes progress text and states. Claim buttons send U2GS_RechargeGettingEvent, and the
 * unreachable button offers to open the recharge panel.
 */
using Database;
using Locale;
using Network.Messages;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Welfare
{
    public class RechargeDay : MonoBehaviour
    {

        private bool isAwake=false;
        private DayOfWeek? dayWeek = null;
        /// <summary>
        /// Recharged amount and claimed-reward value last applied. They are compared with incoming
        /// values to decide what to refresh.
        /// </summary>
        private uint recharge;
        private uint reward;
        /// <summary>
        /// Effect prefab loaded once in Awake and attached to rewards flagged with an effect.
        /// </summary>
        private GameObject effectitem = null;
        private UILabel titlePrompt;
        /// <summary>
        /// One entry per built tier row, used to refresh the rows and later destroy them.
        /// </summary>
        private List<RechargeDayInfo> m_rechargeDayInfo = new List<RechargeDayInfo>();
        /// <summary>
        /// Wraps one cloned tier row, finding its child objects on first access and caching them.
        /// </summary>
        class RechargeDayInfo
        {
            public int id;
            public int diamond;
            public GameObject parentObj;
            private Transform m_leftTrs;
            private GameObject m_getedBtn;
            private GameObject m_cangetBtn;
            private GameObject m_cannotgetBtn;
            private UILabel m_leftInfoLab;
            /// <summary>
            /// Starts as UnCheck. InitRewardBtn has already shown the right button, so the
            /// constructor's assignment only touches objects that are already in that state.
            /// </summary>
            private CheckState m_checkType = CheckState.UnCheck;
            public RechargeDayInfo(Transform trs, int id, int diamond, CheckState checkType)
            {
                this.parentObj = trs.gameObject;
                this.id = id;
                this.diamond = diamond;
                this.checkType = checkType;
            }
            private Transform leftTrs
            {
                get
                {
                    if (m_leftTrs == null)
                    {
                        m_leftTrs = parentObj.transform.FindChild("LeftInfo");
                    }
                    return m_leftTrs;
                }
            }
            public GameObject getedBtn
            {
                get
                {
                    if (m_getedBtn == null)
                    {
                        m_getedBtn = leftTrs.FindChild("Geted").gameObject;
                    }
                    return m_getedBtn;
                }
            }
            public GameObject cangetBtn
            {
                get
                {
                    if (m_cangetBtn == null)
                    {
                        m_cangetBtn = leftTrs.FindChild("CanGet").gameObject;
                    }
                    return m_cangetBtn;
                }
            }
            public GameObject cannotgetBtn
            {
                get
                {
                    if (m_cannotgetBtn == null)
                    {
                        m_cannotgetBtn = leftTrs.FindChild("NotGet").gameObject;
                    }
                    return m_cannotgetBtn;
                }
            }
            public UILabel leftInfoLab
            {
                get
                {
                    if (m_leftInfoLab == null)
                    {
                        m_leftInfoLab = leftTrs.FindChild("Text").GetComponent<UILabel>();
                    }
                    return m_leftInfoLab;
                }
            }
            /// <summary>
            /// Maps each state to its button: Check to CanGet, Checked to Geted, UnCheck to NotGet.
            /// </summary>
            private void SetObjActiveByType(CheckState c, bool active)
            {
                switch (c)
                {
                    case CheckState.Check:
                        cangetBtn.SetActive(active);
                        break;
                    case CheckState.Checked:
                        getedBtn.SetActive(active);
                        break;
                    case CheckState.UnCheck:
                        cannotgetBtn.SetActive(active);
                        break;

                    default:
                        break;
                }
            }
            public CheckState checkType
            {
                set
                {
                    // Acts only on a change, hiding the old state's button before showing the new
                    // one, so one of the three stays visible.
                    if (m_checkType != value)
                    {
                        SetObjActiveByType(m_checkType, false);
                        SetObjActiveByType(value, true);
                        m_checkType = value;
                    }
                }
            }

        }

        void Awake()
        {

            // Loaded before the first build so SetGoods can attach effects during the
            // InitRechargeInfo call below.
            effectitem = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>("UI/Skin/ItemEffect");
            isAwake = true;
            titlePrompt = transform.FindChild("TitlePrompt").GetComponent<UILabel>();
            UIEventListener.Get(transform.FindChild("Recharge").gameObject).onClick = _go => {
                RechargePanel.Open();
            };
            var instance = Singleton<WelfareManager>.Instance;
            if (instance != null)
            {
                // Builds from the manager's current values at startup. Later changes arrive
                // through SetRechargeInfo.
                InitRechargeInfo(instance.dailyDay, instance.rechargeMoney, instance.getReward);
            }
        }

        public void SetRechargeInfo(DayOfWeek day, uint rechargeMoney, uint getReward)
        {
            // A different weekday means a different tier set, so the rows are rebuilt. On the same
            // day the existing rows are only refreshed.
            if (!dayWeek.HasValue || dayWeek.Value != day)
            {
                this.InitRechargeInfo(day, rechargeMoney, getReward);
            }
            else
            {
                this.UpdateLeftInfo(rechargeMoney, getReward);
            }
        }

        private void InitRechargeInfo(DayOfWeek day, uint rechargeMoney, uint getReward)
        {
            // Old rows are removed first. If the day has no tiers, the list is left empty and
            // dayWeek keeps its old value.
            this.ClearObjs();

            var dayItems = Dailyrecharge.GetDailyItemByDay(day);
            if (dayItems == null) return;
            this.dayWeek = day;
            // These values are stored before rows are built because InitRewardBtn reads them to
            // pick each row's state.
            this.recharge = rechargeMoney;
            this.reward = getReward;

            GameObject list = transform.FindChild("Rewards/List/Grid").gameObject;

            var clone = list.transform.FindChild("Clone").gameObject;

            var leftInfoParent = clone.transform.FindChild("LeftInfo");
            var currentLeft = leftInfoParent.FindChild("Text").GetComponent<UILabel>();
            var prompt = clone.transform.FindChild("Prompt").GetComponent<UILabel>();

            // The template's state buttons are hidden before cloning, so each copy starts with
            // none visible and InitRewardBtn turns on the one for its state.
            leftInfoParent.FindChild("Geted").gameObject.SetActive(false);
            leftInfoParent.FindChild("NotGet").gameObject.SetActive(false);
            leftInfoParent.FindChild("CanGet").gameObject.SetActive(false);
            // The template is active only while copies are made, so the clones come out active. It
            // is hidden again after the loop.
            clone.SetActive(true);
            for (int i = 0; i < dayItems.Count; i++)
            {
                Dailyrecharge info = dayItems[i];
                if (info == null)
                {
                    continue;
                }
                // Progress is capped at the tier cost: recharging 120 toward a 300 tier shows
                // 120/300, and recharging 500 shows 300/300. The text is written on the template
                // just before it is copied.
                currentLeft.text = string.Format("{0}/{1}", (uint)(rechargeMoney <= info.diamond ? (int)rechargeMoney : info.diamond), info.diamond);
                prompt.text = string.Format(Locale.TextManager.GetText_S((TextDef)496917), info.diamond);

                GameObject o = NGUITools.AddChild(list, clone);
                if (o != null)
                {
                    o.name = info.id.ToString();
                    Transform goTransform = o.transform;
                    this.InitRewardBtn(goTransform, info);
                    SetGoods(goTransform, info.reward);
                }
            }
            clone.SetActive(false);
            // Lays out the new rows and resets the scroll position.
            list.GetComponent<UIGrid>().Reposition();
            transform.FindChild("Rewards/List").GetComponent<UIScrollView>().ResetPosition();
        }
        private void UpdateLeftInfo(uint rechargeMoney, uint getReward)
        {
            // A new recharge amount changes progress text and may change any state. If only the
            // claimed value changed, just the states are refreshed, and equal values change
            // nothing.
            if (recharge != rechargeMoney)
            {
                this.recharge = rechargeMoney;
                this.reward = getReward;

                for (int i = 0; i < m_rechargeDayInfo.Count; i++)
                {
                    var item = m_rechargeDayInfo[i];
                    if (item == null) continue;
                    item.leftInfoLab.text = string.Format("{0}/{1}", (uint)(rechargeMoney <= item.diamond ? (int)rechargeMoney : item.diamond), item.diamond);
                    item.checkType = GetRewardType(item.id, item.diamond);
                }
            }
            else if (reward != getReward)
            {
                this.reward = getReward;
                for (int i = 0; i < m_rechargeDayInfo.Count; i++)
                {
                    var item = m_rechargeDayInfo[i];
                    if (item == null) continue;
                    item.checkType = GetRewardType(item.id, item.diamond);
                }
            }
        }
        private void InitRewardBtn(Transform trs, Dailyrecharge info)
        {
            CheckState checkType = CheckState.UnCheck;

            GameObject cangetBtn = trs.FindChild("LeftInfo/CanGet").gameObject;
            GameObject cannotgetBtn = trs.FindChild("LeftInfo/NotGet").gameObject;
            UIEventListener.Get(cannotgetBtn).onClick += CannotGetBtn;
            this.SetGetRewardBtn(cangetBtn, (int)info.id);

            // Same rules as GetRewardType, but here the matching button is also shown on the fresh
            // row.
            if (info.diamond <= recharge)
            {
                if (reward >= info.id)
                {
                    trs.FindChild("LeftInfo/Geted").gameObject.SetActive(true);
                    checkType = CheckState.Checked;
                }
                else
                {
                    cangetBtn.SetActive(true);
                    checkType = CheckState.Check;
                }
            }
            else
            {
                cannotgetBtn.SetActive(true);
                checkType = CheckState.UnCheck;
            }
            m_rechargeDayInfo.Add(new RechargeDayInfo(trs, info.id, info.diamond, checkType));

        }

        /// <summary>
        /// Example with recharge 500 and reward 2: tier id 2 costing 100 is Checked, id 3 costing
        /// 300 is Check, and id 4 costing 600 is UnCheck.
        /// </summary>
        private CheckState GetRewardType(int id,int diamond)
        {
            CheckState ret = CheckState.UnCheck;
            if (diamond <= recharge)
            {
                if (reward >= id)
                {
                    ret = CheckState.Checked;
                }
                else
                {
                    ret = CheckState.Check;
                }
            }
            else
            {
                ret = CheckState.UnCheck;
            }
            return ret;
        }

        private void SetGetRewardBtn(GameObject btn, int id)
        {
            UIEventListener.Get(btn).onClick = (GameObject _go) =>
            {

                U2GS_RechargeGettingEvent msg = new U2GS_RechargeGettingEvent();
                msg.m_type = 3;
                // The tier id is sent as the grade. Rows change only when new values come back
                // through SetRechargeInfo.
                msg.m_grade = (uint)id;
                Network.Networker.Instance.SendMessage(msg);
            };
        }

        private void CannotGetBtn(GameObject go)
        {
            ButtonInformation cancelButton = new ButtonInformation();
            cancelButton.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();
            ButtonInformation confirmButton = new ButtonInformation();
            confirmButton.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm();
            // Confirming opens the recharge panel. The cancel button has no delegate.
            confirmButton.buttonDelegate = _go => { RechargePanel.Open(); };
            string txt = Locale.TextManager.GetText_S((TextDef)192930);
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, txt, confirmButton, cancelButton);
        }
        private void ClearObjs()
        {
            for (int i = 0; i < m_rechargeDayInfo.Count; i++)
            {
                if (m_rechargeDayInfo[i] != null)
                {
                    // DestroyImmediate removes rows at once, so the UIGrid reposition later in the
                    // same build does not lay out rows that are about to go.
                    DestroyImmediate(m_rechargeDayInfo[i].parentObj);
                }
            }
            m_rechargeDayInfo.Clear();
        }

        private void SetGoods(Transform trs, Reward[] rewards)
        {
            if (rewards == null)
            {
                return;
            }

            int displayIndex = 0;
            GameObject obj = trs.FindChild("List").gameObject;
            GameObject item = null;
            for (int i = 0; i < rewards.Length; ++i)
            {
                if (rewards[i] == null)
                {
                    continue;
                }
                // A reward with career 0 is shown to everyone. Any other reward is shown only to a
                // matching career.
                if (rewards[i].carrer != 0 && rewards[i].carrer != ItemCheck.GetCareer)
                {
                    continue;
                }
                // Tries the reward as a tip item and falls back to an equipment entry when that
                // returns nothing.
                item = ItemSet.SetTipsItem(obj, rewards[i].id, (uint)rewards[i].param, true, true);
                if (item == null)
                {
                    item = ItemSet.SetEquip(obj, rewards[i].id, true, true, rewards[i].param);
                }
                if (item != null)
                {
                    // Lets dragging on a reward scroll the surrounding view.
                    item.AddComponent<UIDragScrollView>();
                    // Shown rewards sit 90 units apart by display count, so skipped rewards leave
                    // no gaps. For example, the third shown reward lands at x 180.
                    item.transform.localPosition = new Vector3(displayIndex * 90, 0, 0);
                    displayIndex++;
                    if (rewards[i].effect && effectitem !=  null)
                    {
                        GameObject effect = NGUITools.AddChild(item, effectitem);
                        //这里要有个设置特效深度问题，不然会出现左边奖励出现在列表框上面覆盖问题
                        Common.UnityUtils.RequireComponent<UITexture>(effect).depth = 10;
                    }
                }
            }
        }
    }
}
