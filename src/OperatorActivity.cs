/*
 * Shows one operator-run exchange event. Assigning id pulls the event's data from WelfareManager
 * and fills in the title, description, remaining count, time window, required items and reward.
 * Clicking Exchange sends the event's exchange ID. A matching GS2U_OperateExchangeAck then raises
 * the local exchanged count, refreshes the button, shows a prompt and plays a particle effect.
 * Every step reads m_data, and the ack subscription lives from Awake to OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Network;
using Network.Messages;
using Database;
using Common;
using Locale;
using Goods;
using Welfare;

/// <summary>
/// 运营活动
/// </summary>
public class OperatorActivity : MonoBehaviour
{
	/// <summary>
	/// Current event's exchange data, null until id is set to an event WelfareManager returns. Acks
	/// update its exchanged count in place rather than fetching it again.
	/// </summary>
	private GS2U_OperateAct_Exchange m_data;
	private Transform m_effect;
	private NetMessageReg m_msgReg;

	private enum TExType
	{
		Item = 1,
		Gold = 2,
		Custom = 3,
	}
    private const string KEffectPrefab = "VFX/ui/g_26";

	private void Awake()
	{
		var TrExchange = this.transform.FindChild("Exchange");
        UIEventListener.Get(TrExchange.gameObject).onClick = OnClickExchange;
        var mBtnColor = TrExchange.GetComponent<UIButtonColor>();
        // The button's color tinting is switched off so it does not replace the gray or white tint
        // that SetupCur uses to show whether exchanging is allowed.
        mBtnColor.enabled = false;

		m_msgReg = new NetMessageReg(
			NetMessageReg.Bind<GS2U_OperateExchangeAck>(OnNetMessage));
	}

	private void OnDestroy()
	{
		if (m_msgReg != null)
		{
			m_msgReg.Dispose();
			m_msgReg = null;
		}
	}

	private void OnNetMessage(GS2U_OperateExchangeAck msg)
	{
		// Acks carry an exchange ID, so one for another event panel is ignored; an ack
		// arriving before any data is set is ignored too.
		if (msg != null && m_data != null && msg.m_exchangeID == m_data.m_exchangeID)
		{
			//兑换一次
			if (m_data.m_roleExchangedNum < m_data.m_roleMaxExchangeNum)
			{
				// The count is capped at the maximum, so the remaining number shown never drops
				// below zero even if extra acks arrive.
				m_data.m_roleExchangedNum++;
				SetupCur();
			}

			// This runs for every matching ack, including one that arrives when the count is
			// already at its cap.
			OnExchangeSuccess();
		}
	}

	private void SetupCur()
	{
		var lbCur = this.transform.FindChild("Cur").GetComponent<UILabel>();
		// Shows the remaining exchanges, maximum minus done. For example, a maximum of 5 with 2
		// done shows 3.
		lbCur.text = string.Format(Locale.TextManager.GetText_S((Locale.TextDef)63165), (m_data.m_roleMaxExchangeNum - m_data.m_roleExchangedNum));
		//判断能否兑换
		bool bIsEx = m_data.m_roleMaxExchangeNum > m_data.m_roleExchangedNum;
		var TrExchange = this.transform.FindChild("Exchange");
		var mSpri = TrExchange.GetComponent<UISprite>();
		var mColl = TrExchange.GetComponent<BoxCollider>();
		// At zero remaining the collider is disabled so the button stops receiving clicks, and the
		// sprite and label turn gray.
		mColl.enabled = bIsEx;
		mSpri.color = !bIsEx ? Color.gray : Color.white;
		lbCur.color = !bIsEx ? Color.gray : Color.white;
	}

	private void SetInfo(int actid)
	{
		// Reloading is skipped when the same event is already shown. With no data, id reads 0, so
		// assigning 0 also returns here.
		if (this.id == actid)
		{
			return;
		}

		m_data = Singleton<WelfareManager>.Instance.GetOptActInfo(actid);
		SetupUI();
	}

	private void SetupUI()
	{
		if (m_data == null)
		{
			return;
		}

		//设置标题文本
		var LbTitle = this.transform.FindChild("Title").GetComponent<UILabel>();
		LbTitle.text = m_data.m_name;

		//描述内容
		var LbDesc = this.transform.FindChild("Desc").GetComponent<UILabel>();
		LbDesc.text = Locale.TextManager.GetText_S((TextDef)354915) + m_data.m_content;

		//当前可兑换数目
		this.SetupCur();

		//设置时间
		var startDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		// Times are seconds since the Unix epoch, and multiplying by 1000 and then 10000 gives
		// 100-nanosecond ticks, so 86400 becomes 1970/01/02 00:00. No time zone conversion is
		// applied.
		var mStart = new DateTime(startDate.Ticks + m_data.m_startTime * 1000L * 10000L);
		var mEnd = new DateTime(startDate.Ticks + m_data.m_endTime * 1000L * 10000L);
		var LbTime = this.transform.FindChild("Time").GetComponent<UILabel>();
		LbTime.text = Locale.TextManager.GetText_S((TextDef)108691) + mStart.ToString("yyyy/MM/dd HH:mm") + "--" + mEnd.ToString(
			"yyyy/MM/dd HH:mm");

		//兑换道具信息
		Transform trGrid = this.transform.FindChild("List/Grid");
		Transform trGo = null;
		if (trGrid != null)
		{
			for (int i = 0; i < m_data.m_requireList.Count; ++i)
			{
				// Each required item fills grid slot i. With isTip true, its count is drawn in red
				// when the bag holds too few.
				this.SetupGrid(trGrid, i, m_data.m_requireList[i].m_itemID, m_data.m_requireList[i].m_itemNum, false, true);
			}
			var grid = trGrid.GetComponent<UIGrid>();
			UIScrollView sview = trGrid.parent.GetComponent<UIScrollView>();
			if (grid)
			{
				grid.repositionNow = true;
			}
			if (sview)
			{
				sview.ResetPosition();
			}
		}
		//奖励物品
		trGrid = this.transform.FindChild("Reward/Grid");
		Transform trMoney = this.transform.FindChild("Money");
		// Item rewards use the reward grid and hide the money row, while Gold rewards do the
		// opposite. The Custom type matches neither branch and leaves both as they were.
		if (m_data.m_exchangeType == (int)TExType.Item)
		{
			if (trMoney)
			{
				trMoney.gameObject.SetActive(false);
			}
			if (trGrid != null)
			{
				trGrid.gameObject.SetActive(true);
				SetupGrid(trGrid, 0, m_data.m_exchangeArg, m_data.m_exchangeNum, false, false);
				var grid = trGrid.GetComponent<UIGrid>();
				if (grid)
				{
					grid.repositionNow = true;
				}
				UIScrollView sview = trGrid.parent.GetComponent<UIScrollView>();
				if (sview)
				{
					sview.ResetPosition();
				}
			}
		}
		else if (m_data.m_exchangeType == (int)TExType.Gold)
		{
			if (trGrid)
			{
				trGrid.gameObject.SetActive(false);
			}

			if (trMoney != null)
			{
				trMoney.gameObject.SetActive(true);
				var trItem = trMoney.FindChild("Item");
                // For Gold, m_exchangeArg names the currency type, which is mapped to an item ID
                // for the icon and the tip shown on click.
                var addType = (WealthType)m_data.m_exchangeArg;
				var w_id = ItemSet.GetWealthyItemId(addType);
				var mData = Database.Item.Get(w_id);
				var spItem = (trItem == null ? null : trItem.GetComponent<UISprite>());
				if (spItem)
				{
					UIResourPath.SetAllIcon(ResourceType.Item, spItem, mData.iconPath.ToString());
					UIEventListener.Get(trItem.gameObject).onClick = _go => {
						Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(w_id, _go, false, null, null, true);
					};
				}
				var trNum = trMoney.FindChild("Num");
				var lbNum = (trNum == null ? null : trNum.GetComponent<UILabel>());
				if (lbNum)
				{
					lbNum.text = "x" + m_data.m_exchangeNum;
				}
			}
		}
	}

	private bool SetupGrid(Transform parent, int idx, int id, int param, bool effect, bool isTip)
	{
		if (parent == null)
		{
			return false;
		}
		var mData = (Database.Item.Get(id));
		GoodGrid grid = null;
		// Children are reused by index, so repeated setups refresh existing grids instead of
		// stacking new ones. A missing slot is created and aligned to the parent's transform and
		// layer.
		if (parent.childCount > idx)
		{
			grid = parent.GetChild(idx).GetComponent<GoodGrid>();
			grid.Set(mData, param);
			grid.gameObject.name = id.ToString();
		}
		else
		{
			grid = GoodGrid.Create(mData, param);
			grid.gameObject.name = id.ToString();
			var tr = grid.transform;
			tr.parent = parent.transform;
			tr.localPosition = Vector3.zero;
			tr.localRotation = Quaternion.identity;
			tr.localScale = Vector3.one;
			grid.gameObject.layer = parent.gameObject.layer;
		}
		grid.SetNumber(param.ToString(), Color.white);
		grid.SetEffect(effect ? "UI/Skin/ItemEffect" : string.Empty);
		if (isTip)
		{
			//判断有几个
			int count = Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(id);
			// Compares the required amount with bag stock. For example, needing 5 while holding 3
			// redraws the number in red.
			if (param > count)
			{
				grid.SetNumber(param.ToString(), Color.red);
			}
		}
		return true;
	}

	public int id
	{
		get
		{
			return m_data != null ? (int)m_data.m_exchangeID : 0;
		}
		set
		{
			SetInfo(value);
		}
	}
	/// <summary>
	/// 兑换
	/// </summary>
	private void OnClickExchange(GameObject go)
	{
		U2GS_OperateExchange msg = new U2GS_OperateExchange();
		msg.m_exchangeID = m_data.m_exchangeID;
		Networker.Instance.SendMessage(msg);
	}

	private void OnExchangeSuccess() {
        string text = Locale.TextManager.GetText_S((Locale.TextDef)371178);
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, text, null, null, 0);
        var TrExchange = this.transform.FindChild("Exchange");
		this.PlayEffect(TrExchange);
	}

	private void PlayEffect(Transform parent)
	{
		if (m_effect == null)
		{
            // The effect prefab is loaded and instantiated once, with its layer set to this
            // panel's. If the callback has not set m_effect by the check below, nothing plays this
            // time.
            ResourcesManager.sharedInstance.SyncLoadAsset(KEffectPrefab, AssetsUtils.m_extPrefab,
                (UnityEngine.Object go)=>{
                    if (go)
                    {
                        m_effect =  ((GameObject)GameObject.Instantiate(go)).transform;
                        m_effect.name = "effect";
                        UnityUtils.SetLayer(m_effect, this.gameObject.layer);
                    }
                });
		}

		if (m_effect != null)
		{
			// Parenting to the button at the origin places the effect on it. Each particle system
			// is restarted so a reused instance plays again.
			m_effect.parent = parent;
			m_effect.localPosition = Vector3.zero;
			m_effect.localScale = Vector3.one;
			m_effect.gameObject.SetActive(true);
			ParticleSystem[] ps = m_effect.GetComponentsInChildren<ParticleSystem>();
			foreach (var item in ps)
			{
				item.Play();
			}
		}
	}
}
