/*
 * Shows the cash recharge options in a scrolling grid and lets the player pick one and pay for it.
 * Open refuses with a system prompt when a server setting flag is set; otherwise it reuses the
 * existing scene or opens a new one. Awake wires the close and buy buttons and requests pay data,
 * and the callback fills the grid with one RCItem row per entry. Tapping a row records it as the
 * selection and tells every row to show its marker only if it is that row. Buy checks the flag
 * again, then pays for the selected row's data.
 */
using UnityEngine;
using System.Collections.Generic;
using Goods;
using UICommon;
using Common;

class RechargePanel : UIScene
{
	/// <summary>
	/// Null means nothing is selected; it is reset each time the list is rebuilt.
	/// </summary>
	RCItem m_selectRC = null;
	/// <summary>
	/// Holds the rows in grid order and is refilled on every OnGetRCList.
	/// </summary>
	List<RCItem> m_items = new List<RCItem>();
	public RechargePanel(): base()
	{

	}
	[UsedImplicitly]
	public static RechargePanel Open()
	{
		RechargePanel panel = null;
		if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673608u))   // MSG_ROOMID_B_FORBID_RECHARGE 兑换次数接口充值权限
		{
			SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.TD484636), null);
			return null;
		}
		// An instance that already exists is shown again rather than opened a second time.
		panel = UIManager.Instance.FindUISceneByType<RechargePanel>();
		if (panel == null)
		{
			panel = UIManager.Instance.OpenScene<RechargePanel>("UI/Panel/Shop/Recharge");
		}
		else
		{
			panel.gameObject.SetActive(true);
		}

		return panel;
	}

	public static void Close()
	{
		RechargePanel panel = UIManager.Instance.FindUISceneByType<RechargePanel>();
		if (panel != null)
		{
			panel.OnClose();
		}
	}

	void Awake()
	{
		InitEvent();
		// The rows only exist after this callback runs, so buy does nothing until then.
		RechargeData.GetPayData(TRechargeType.cash, OnGetRCList);
	}
	void OnDestroy()
	{
	}

	void InitEvent()
	{
		Transform trans = transform.FindChild("Anchor/close");
		if (trans)
		{
			UIEventListener.Get(trans.gameObject).onClick = OnClickClose;
		}
		trans = transform.FindChild("Anchor/buy");
		if (trans)
		{
			UIEventListener.Get(trans.gameObject).onClick = OnClickRecharge;
		}
	}

	void OnGetRCList(TRechargeType type, List<TPayData> rcData)
	{
		if (type != TRechargeType.cash)
		{
			return;
		}
		m_items.Clear();
		Transform trans = transform.FindChild("Anchor/List/Grid");
		GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>("UI/Panel/Shop/RchargeItem");
		if (trans != null && rcData != null)
		{
			int i = 0;
			for (; i < rcData.Count; i++)
			{
				GameObject item = null;
				// Children the grid already has are reused, and only the shortfall comes from the
				// prefab. Example: 5 entries and 3 children reuse 3 rows and add 2. Reused
				// children must already carry RCItem.
				if (i < trans.childCount)
				{
					item = trans.GetChild(i).gameObject;
				}
				else
				{
					item = NGUITools.AddChild(trans.gameObject, prefab);
					item.AddComponent<RCItem>();
				}
				item.SetActive(true);
				RCItem rcItem = item.GetComponent<RCItem>();
				rcItem.SetupUI(rcData[i]);
				UIEventListener.Get(item).onClick = OnSelectOption;
				m_items.Add(rcItem);
			}
			// Picks up at i equal to rcData.Count and hides surplus rows. Example: 7 children and
			// 5 entries hide children 5 and 6.
			for (; i < trans.childCount; i++)
			{
				trans.GetChild(i).gameObject.SetActive(false);
			}
			UIGrid grid = trans.GetComponent<UIGrid>();
			if (grid != null)
			{
				// The grid must be laid out again because rows were added or hidden.
				grid.repositionNow = true;
			}
			UIScrollView scroll = trans.parent.GetComponent<UIScrollView>();
			if (scroll)
			{
				scroll.ResetPosition();
			}
		}
		// The old selection may point at a row that now holds different data.
		m_selectRC = null;
	}

	void OnClose()
	{
		UIManager.Instance.CloseScene(this);
	}

	void OnClickClose(GameObject go)
	{
		OnClose();
	}

	void OnSelectOption(GameObject go)
	{
		m_selectRC = go.GetComponent<RCItem>();
		for (int i = 0; i < m_items.Count; i++)
		{
			m_items[i].OnSelectItem(m_selectRC);
		}
	}

	void OnClickRecharge(GameObject go)
	{
		if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673608u))   // MSG_ROOMID_B_FORBID_RECHARGE 兑换次数接口充值权限
		{
			SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.TD484636), null);
			return;
		}
		// With no row selected, pressing buy does nothing.
		TPayData data = m_selectRC == null ? null : m_selectRC.data;
		if (data != null)
		{
			RechargeData.Pay(data);
		}
	}

	public void OnGetRechargeHasGiftIDList(Network.Messages.GS2U_RequestRechargeHasGiftIDListAck msg)
	{
		for (int i = 0; i < m_items.Count; i++)
		{
			// Re-runs SetupUI on each row with its current data, which rebuilds the labels and
			// hides each choose marker.
			m_items[i].SetupUI(m_items[i].data);
		}
	}
	/// <summary>
	/// One grid row; it keeps its pay entry and its "choose" highlight child.
	/// </summary>
	class RCItem: MonoBehaviour
	{
		TPayData m_data = null;
		GameObject m_choose = null;
		void Awake()
		{
			Transform trans = transform.FindChild("choose");
			if (trans)
			{
				m_choose = trans.gameObject;
			}
		}

		public TPayData data
		{
			get
			{
				return m_data;
			}
		}

		public void OnSelectItem(RCItem item)
		{
			if (m_choose != null)
			{
				// Passing null hides the marker on every row.
				m_choose.SetActive(item == this);
			}
		}
		public void SetupUI(TPayData data)
		{
			m_data = data;
			// Null data leaves the row's labels as they were.
			if (m_data != null)
			{
				Transform trans = transform.FindChild("choose");
				if (trans)
				{
					trans.gameObject.SetActive(false);
				}
				trans = transform.FindChild("Desc");
				UILabel lbl = trans == null ? null : trans.GetComponent<UILabel>();
				if (lbl)
				{
					string txt = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.TD483617), m_data.discount_price);
					// The gift line is added below the price, and both use the same label.
					if (m_data.hasGift)
					{
						txt += '\n';
						txt += string.Format(Locale.TextManager.GetText_S(Locale.TextDef.TD98229), m_data.amount);
					}
					lbl.text = txt;
				}
				trans = transform.FindChild("Coin");
				lbl = trans == null ? null : trans.GetComponent<UILabel>();
				if (lbl)
				{
					lbl.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.TD115441), m_data.amount);
				}
			}
		}
	}
}
