/*
 * Shows a pre-recharge return offer: a text with the player's pre-recharge value and name, one
 * gift item node, and buttons to claim it or close. Awake looks up fixed child paths and loads the
 * goods node asset before InitPanel, which needs m_text, m_extraPos and m_node. Claim sends a
 * recharge event to the server and closes at once. Tapping the gift node opens its item tips.
 */
using UnityEngine;
using Goods;
using UICommon;
using Common;
using PelnoTra;

class RechargeReturnPanel : UIScene
{
	GameObject m_return = null;
	GameObject m_later = null;
	GameObject m_extraPos = null;
	UILabel m_text = null;
	/// <summary>
	/// Template that InitPanel instantiates for the gift node.
	/// </summary>
	Object m_node = null;
	public RechargeReturnPanel(): base()
	{
	}
	[UsedImplicitly]
	public static RechargeReturnPanel Open()
	{
		RechargeReturnPanel panel = UIManager.Instance.FindUISceneByType<RechargeReturnPanel>();
		if (panel == null)
		{
			panel = UIManager.Instance.OpenScene<RechargeReturnPanel>("UI/Panel/Shop/RechargeReturn");
		}
		else
		{
			panel.gameObject.SetActive(true);
		}

		return panel;
	}


	public static void Close()
	{
		RechargeReturnPanel panel = UIManager.Instance.FindUISceneByType<RechargeReturnPanel>();
		if (panel != null)
		{
			panel.OnClose();
		}
	}

	void Awake()
	{
		// A missing child path here throws, so every one of these paths must exist in the prefab.
		m_text = transform.FindChild("Anchor/Text").GetComponent<UILabel>();
		m_return = transform.FindChild("Anchor/Return").gameObject;
		m_later = transform.FindChild("Anchor/Later").gameObject;
		m_extraPos = transform.FindChild("Anchor/Extra/Pos").gameObject;
		m_node = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>("UI/Panel/Diamond/GoodsNode");

		UIEventListener.Get(m_return).onClick = OnClickReturn;
		UIEventListener.Get(m_later).onClick = OnClickClose;
		InitPanel();
	}
	void InitPanel()
	{
		Database.GlobalSetup varEval = Database.GlobalSetup.Get("pre_recharge");
		// The gift item id is the first setpara value of the "pre_recharge" global setup.
		int gitfId = varEval.setpara.Get<int>(0);
		int num = LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.PriProp_PreRecharge);
		string playerName = (string)LPersistentData.props.GetBaseProp<string>(RolebaseAttribute.Name);
		m_text.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.TD143884), num, playerName);

		GameObject CNode = (Instantiate(m_node) as GameObject);
		// Position is zeroed and scale set to one so the node sits on the Extra/Pos anchor.
		CNode.transform.parent = m_extraPos.transform;
		CNode.transform.localPosition = Vector3.zero;
		CNode.transform.localScale = Vector3.one;
		ItemInfo addItem = new ItemInfo();
		addItem.m_id = (uint)gitfId;
		addItem.isBind = true;
		// The item is stored on the node so OnSelected can read its id back.
		UICustomDataHolder.Get(CNode).data = addItem;
		UIEventListener.Get(CNode).onClick = OnSelected;
		GoodsNodeInfo gni = CNode.GetComponent<GoodsNodeInfo>();
		if (gni != null)
		{
			gni.UpdateData();
		}
	}
	void OnDestroy()
	{

	}
	void OnClose()
	{
		UIManager.Instance.CloseScene(this);
	}

	void OnClickReturn(GameObject go)
	{
		Network.Messages.U2GS_RechargeGettingEvent rect = new Network.Messages.U2GS_RechargeGettingEvent();
		// Fixed type and grade values; the panel closes without waiting for a reply.
		rect.m_type = 10u;
		rect.m_grade = 10u;
		Network.Networker.Instance.SendMessage(rect);
		OnClose();
	}
	void OnClickClose(GameObject go)
	{
		OnClose();
	}

	void OnSelected(GameObject go)
	{
		
		if (go != null)
		{
			GoodsInfoBase item = UICustomDataHolder.Get(go).data as GoodsInfoBase;
			// Data that is not a GoodsInfoBase shows no tips.
			if (item != null)
			{
				Singleton<BaseTips>.Instance.TipsPanelShow((int)item.m_id, go);
			}
		}
	}

}
