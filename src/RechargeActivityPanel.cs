/*
 * Drives a recharge and operator-activity panel: a static cache holds one server activity list per
 * type, and a static countdown runs for the first seven days after the role was created. Awake
 * clears the cache, subscribes to activity signals, requests every operator activity type,
 * computes the countdown and registers the fixed pages. Start then wires the close button and
 * background textures and calls ResetUI. ResetUI rebuilds the tab list from static config plus
 * unexpired activities, then picks a page for SetPage. Update ticks the countdown, drops expired
 * activities and rebuilds when either changes the visible tabs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Locale;
using Common;
using Fentarel;
using Utils;
using Network.Messages;
using Network;
using Define;
using Database;
using PelnoTra;

public class RechargeActivityPanel : UIScene {
	public const string KItemEffect = "UI/Skin/ItemEffect";
	/// <summary>
	/// Values index m_prefab and m_pagesType, both sized by End, and are multiplied by 100 in
	/// GetID, so End must stay last.
	/// </summary>
	public enum TPageType {
		None = 0,
		Suggest,			// 特惠推荐
		FirstCharge,		// 首冲礼包
		CamulativeCharge,	// 累计充值
		privilege,			// 精灵特权卡
		OperatorActivity,	// 运营活动
		End,				// end
	}

	private TPageType m_curPage = TPageType.None;
	private int m_curParam = 0;

	/// <summary>
	/// Keyed by GetID: fixed pages are added in Awake with param 0, and operator activity pages are
	/// added by SetPage with the activity type as param.
	/// </summary>
	private Dictionary<int, Transform> m_pages = new Dictionary<int, Transform>();

	/// <summary>
	/// Awake fills only the OperatorActivity slot, so SetPage can instantiate only operator
	/// activity pages; every other page must already be in m_pages.
	/// </summary>
	private Transform[] m_prefab = new Transform[(int)TPageType.End] {
		null,
		null,
		null,
		null,
		null,
		null,
	};

	/// <summary>
	/// Pairs a server activity list with its receive time from Time.time, which GetData uses to
	/// expire the entry after 60 seconds.
	/// </summary>
	public class TActivityData
    {
        public GS2U_RequestChargeOrUseListAck m_info;
		public float m_time;
		public int m_id;
		public TActivityData(float time, GS2U_RequestChargeOrUseListAck data)
		{
			m_id = data.m_type;
			m_time = time;
			m_info = data;
			// Sorts the message's own rule list in place by ascending m_diamon; OnRecv swaps a
			// null list for an empty one before this runs.
			m_info.m_ruleInfoList.Sort(delegate (ChargeOrUseRuleInfo a, ChargeOrUseRuleInfo b ) 
			{
				if (a.m_diamon > b.m_diamon)
				{
					return 1;
				}
				else if (a.m_diamon == b.m_diamon)
				{
					return 0;
				}
				else
				{
					return -1;
				}
			});

		}

		/// <summary>
		/// True when some rule is untaken and its m_diamon is at most m_amountInTime, and the
		/// current time falls within begin and end inclusive; e.g. amount 300 with rules 100
		/// (taken) and 300 (untaken) lights up.
		/// </summary>
		public bool IsLight()
		{
			uint curTime = (uint)GameTime.GetCurTime;
			bool needLight = false;
			if (m_info.m_ruleInfoList != null)
			{
				for (int i = 0; i < m_info.m_ruleInfoList.Count; ++i)
				{
					needLight |= !m_info.m_ruleInfoList[i].m_hasTake && !(m_info.m_amountInTime < m_info.m_ruleInfoList[i].m_diamon);
				}
			}
			
			return needLight && (m_info.m_beginTime <= curTime && m_info.m_endTime >= curTime);
		}
	}
	/// <summary>
	/// Static, so it outlives panel instances; OnRecv keeps at most one entry per activity type.
	/// </summary>
	private static List<TActivityData> s_optActivity = new List<TActivityData>();

	/// <summary>
	/// Minimum seconds between two order-list requests from btnGetBillHandler.
	/// </summary>
	private float m_waitTime = 60f;
	/// <summary>
	/// The countdown fields are static and shared by remainSec, SetupUI, ResetUI and Update; _total
	/// counts the seconds left and the others are its display breakdown.
	/// </summary>
	private static int _day = 0;
	private static int _hour = 0;
	private static int _min = 0;
	private static int _sec = 0;
	private static int _total = 0; // 总计7天倒计时

	public static RechargeActivityPanel panel
	{
		get
		{
			RechargeActivityPanel rap = UIManager.sharedInstance.FindUISceneByType<RechargeActivityPanel>();
			return rap;
		}
	}

	/// <summary>
	/// Reuses an open panel and rebuilds it at once; a new panel reads m_defaultType later in
	/// Start. Clearing s_rechargeActLight makes HasActivty false until the next GS2U_IconLight.
	/// </summary>
	public static RechargeActivityPanel Open(TPageType pt = TPageType.None)
	{
		RechargeActivityPanel rap = UIManager.sharedInstance.FindUISceneByType<RechargeActivityPanel>();

		if (rap == null)
		{
			rap = UIManager.sharedInstance.OpenScene<RechargeActivityPanel>("UI/Panel/RechargeActivity/RechargeActivityPanel", true, true, true);
		}
		else
		{
			rap.gameObject.SetActive(true);
			rap.m_defaultType = pt;
			rap.ResetUI();
		}

		rap.m_defaultType = pt;
		s_rechargeActLight = null;

		Game.Sig.OperatorActivity.emit_OnActStateChanged(0, false);
		
		return rap;
	}

	/// <summary>
	/// Does nothing when the panel is closed or the suggest page has no RechargeSuggest component.
	/// </summary>
	public static void RefreshGetAll()
	{
		RechargeActivityPanel rap = panel;
		RechargeSuggest rs = rap != null ? rap.GetSuggestPage() : null;
		if (rs != null)
		{
			rs.RefreshButtonGetAll();
		}
	}

	public static void Close()
	{
		RechargeActivityPanel rap = UIManager.sharedInstance.FindUISceneByType<RechargeActivityPanel>();

		if (rap != null)
		{
			rap.OnClose(null);
		}
	}

	private static GS2U_IconLight s_rechargeActLight = null;
	/// <summary>
	/// Keeps only the latest icon light message, which HasActivty reads.
	/// </summary>
	public static void OnRecv(GS2U_IconLight msg)
	{
		s_rechargeActLight = msg;

		Game.Sig.OperatorActivity.emit_OnActStateChanged(msg.m_id, msg.m_light);
	}

	/// <summary>
	/// Replaces any cached list of the same type, then emits a signal; the open panel answers it in
	/// OnRecvOperatorActivity by rebuilding.
	/// </summary>
	public static void OnRecv(GS2U_RequestChargeOrUseListAck msg)
	{
        msg.m_activityDesc = ServerStrings.ParseNotice(msg.m_activityDesc);
        msg.m_activityName = ServerStrings.ParseNotice(msg.m_activityName);

        TActivityData ad = s_optActivity.Find((o) => { return o.m_info.m_type == msg.m_type; });
		if (ad != null)
		{
			s_optActivity.Remove(ad);
		}

		if (msg.m_ruleInfoList == null)
		{
			msg.m_ruleInfoList = new List<ChargeOrUseRuleInfo>();
		}

		s_optActivity.Add(new TActivityData(Time.time, msg));

		Game.Sig.OperatorActivity.emit_OnRecvActivity(msg.m_type);
	}

	/// <summary>
	/// On success, marks the rule as taken in the cache so IsLight stops counting it before the
	/// signal triggers a rebuild.
	/// </summary>
	public static void OnRecv(GS2U_GetChargeOrUseGiftAck msg)
	{
		if (msg.m_success)
		{
			TActivityData ad = s_optActivity.Find((o) => { return o.m_info.m_type == msg.m_type; });
			if (ad != null)
			{
				var rule = ad.m_info.m_ruleInfoList.Find((o) => { return o.m_ruleID == msg.m_ruleID; });
				rule.m_hasTake = true;
			}

			Game.Sig.OperatorActivity.emit_OnRecvGetRewardAck(msg.m_type, msg.m_ruleID);
		}
		else
		{
			//@@领取失败
			SinglePanelMgr.sharedInstance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S((TextDef)229038), null, null, 0, MsgPriority.Low, true);
		}
	}

	/// <summary>
	/// Returns a cached entry younger than 60 seconds; otherwise drops it, requests the list and
	/// returns null, and the reply arrives later through OnRecv. E.g. an entry received at t=10 and
	/// read at t=75 is 65 seconds old, so it is discarded.
	/// </summary>
	public static TActivityData GetData(int type)
	{
		TActivityData ad = s_optActivity.Find((o) => { return o.m_info.m_type == (byte)type; });

		if (ad != null && Time.time - ad.m_time > 60)
		{
			s_optActivity.Remove(ad);
			ad = null;
		}

		if (ad == null)
		{
			U2GS_RequestOPActivityConfList msg = new U2GS_RequestOPActivityConfList();
			msg.m_type = (byte)type;
			Networker.Instance.SendMessage(msg);
		}

		return ad;
	}

	/// <summary>
	/// Lit only for icon id 1 with m_light set.
	/// </summary>
	public static bool HasActivty()
	{
		return s_rechargeActLight != null && s_rechargeActLight.m_id == 1 && s_rechargeActLight.m_light;
	}

	public static void ClearActivityData()
	{
		s_optActivity.Clear();
	}

	static int KSecPerDay = 86400;
	static int KSecPerHour = 3600;
	/// <summary>
	/// Wraps each number in NGUI color tags so it shows in red between the localized unit texts.
	/// </summary>
	public static string remainSec
	{
		get
		{
			if(_total > 0)
			{
				string _str = "[ff0000]" + _day.ToString() + "[-]";
				_str += TextManager.GetText_S(TextDef.Recharge_RemainDay);
				_str += "[ff0000]" + _hour.ToString() + "[-]";
				_str += TextManager.GetText_S(TextDef.Recharge_RemainHour);
				_str += "[ff0000]" + _min.ToString() + "[-]";
				_str += TextManager.GetText_S(TextDef.Recharge_RemainMin);
				_str += "[ff0000]" + _sec.ToString() + "[-]";
				_str += TextManager.GetText_S(TextDef.Recharge_RemainSec);
				return _str;
			}

			return TextManager.GetText_S(TextDef.Recharge_over);
		}
	}

	void Awake()
	{
		ClearActivityData();
		Game.Sig.OperatorActivity.slot_OnRecvActivity += OnRecvOperatorActivity;
		Game.Sig.OperatorActivity.slot_OnRecvGetRewardAck += OnGetRewardAck;

		// Requests each operator activity type from Start up to but not including Charge.
		for (RechargeOpteratorActivity.TType i = RechargeOpteratorActivity.TType.Start; i < RechargeOpteratorActivity.TType.Charge; ++i)
		{
			U2GS_RequestOPActivityConfList msg = new U2GS_RequestOPActivityConfList();
			msg.m_type = (byte)i;
			Networker.Instance.SendMessage(msg);
		}

		// 获取角色创建时间判断是否是新手资料库
		LocalPlayer lp = WorldState.activeScene.GetLocalPlayer();
		int roleCreateTime = lp != null ? lp.props.GetBaseProp<int>(RolebaseAttribute.PriProp_RoleCreateTime) : 0;
		int now = (int)GameTime.GetCurTime;
		// With pass = 90061 (1d 1h 1m 1s), total = 604800 - 90061 = 514739, which gives 5 days, 22
		// hours, 58 minutes and 59 seconds. A role older than seven days gives a negative _total,
		// which every check treats as over.
		int pass = now - roleCreateTime;
		if (pass > 0)
		{
			int total = 7 * KSecPerDay - pass;
			_total = total;
			_day = total / KSecPerDay;
			_hour = (total % KSecPerDay) / KSecPerHour;
			_min = (total % KSecPerDay - _hour * KSecPerHour) / 60;
			_sec = total % 60;
		}
		else
		{
			_total = 0;
		}

		// Filled on every Awake; SetPage adds the component of this type to a page that lacks it.
		m_pagesType[(int)TPageType.Suggest] = typeof(RechargeSuggest);
		m_pagesType[(int)TPageType.FirstCharge] = typeof(Recharge7Day);
		m_pagesType[(int)TPageType.CamulativeCharge] = typeof(RechargeCamulative);
		m_pagesType[(int)TPageType.privilege] = typeof(RechargePrivilegePanel);
		m_pagesType[(int)TPageType.OperatorActivity] = typeof(RechargeOpteratorActivity);

		m_pages.Add(GetID(TPageType.Suggest), transform.Find("Anchor/Pages/Suggest"));
		m_pages.Add(GetID(TPageType.FirstCharge), transform.Find("Anchor/Pages/FirstCharge"));
		m_pages.Add(GetID(TPageType.CamulativeCharge), transform.Find("Anchor/Pages/CumulativeCharge"));
		m_pages.Add(GetID(TPageType.privilege), transform.Find("Anchor/Pages/privilege"));

		m_prefab[(int)TPageType.OperatorActivity] = transform.Find("Anchor/Prefab/OptActivity");
	}

	float m_initTime;
	/// <summary>
	/// Allows one order-list request per m_waitTime seconds, timed from the last accepted click.
	/// </summary>
	void btnGetBillHandler(GameObject go)
	{
		if (Time.time - m_initTime < m_waitTime)
		{
			return;
		}
		m_initTime = Time.time;

		Scene s = WorldState.activeScene;
        if (s != null)
		{
			LocalPlayer lp = s.GetLocalPlayer();
            PlatformInterface.getOrderList(LoginLogic.Instance.loginInfo.selectedLSInfo.serverid, lp.GetProp_RoleID());
		}
    }

	void OnDestroy()
	{
		Game.Sig.OperatorActivity.slot_OnRecvActivity -= OnRecvOperatorActivity;
		Game.Sig.OperatorActivity.slot_OnRecvGetRewardAck -= OnGetRewardAck;
	}

	/// <summary>
	/// Copying m_curPage into m_defaultType keeps the rebuild on the page being shown.
	/// </summary>
	void OnRecvOperatorActivity(int type)
	{
		m_defaultType = m_curPage;
		ResetUI();
	}

	void OnGetRewardAck(int type, int id)
	{
		m_defaultType = m_curPage;
		ResetUI();
	}

	TPageType m_defaultType = TPageType.None;
	public void Start()
	{
		base.Start();

		InitEvent();
		ResetUI();
	}

	/// <summary>
	/// Uses CamulativeCharge once the countdown is over and Suggest otherwise. A requested default
	/// overrides that, unless it is Suggest or FirstCharge after the countdown, whose tabs are
	/// hidden. The kept m_curParam is passed only for operator pages. SetPage ignores an unchanged
	/// page and param, so the shown page is not rebuilt.
	/// </summary>
	public void ResetUI()
	{
		int param = m_curParam;
		SetupUI();

		int defaultType = _total <= 0 ? (int)TPageType.CamulativeCharge : (int)TPageType.Suggest;
		if(m_defaultType != TPageType.None)
		{
			if((m_defaultType == TPageType.Suggest || m_defaultType == TPageType.FirstCharge) &&
				_total <= 0)
			{
				defaultType = (int)TPageType.CamulativeCharge;
			}
			else if(m_defaultType > TPageType.None && m_defaultType < TPageType.End)
			{
				defaultType = (int)m_defaultType;
			}
		}

		SetPage(defaultType, defaultType == (int)TPageType.OperatorActivity ? param : 0);
	}

	void InitEvent()
	{
		Transform closeBtn = transform.Find("Anchor/Close");
		if (closeBtn)
		{
			UIEventListener.Get(closeBtn.gameObject).onClick = OnClose;
		}

		Transform frame = transform.Find("Anchor/Frame");
		if (frame)
		{
			string bgPat = "Textures/UI/Mount_bak";
			// The callback looks the panel up again because it may have closed while loading; an
			// open panel tracks the texture in m_dynaUsedTextures, otherwise the texture is
			// unloaded at once.
			TextureLoader.AsyncLoadTexture(bgPat, (o) => 
			{
				Texture2D tex = o as Texture2D;
				RechargeActivityPanel rap = UIManager.sharedInstance.FindUISceneByType<RechargeActivityPanel>();
				if (rap)
				{
					rap.m_dynaUsedTextures.Add(tex);
					Transform image = rap.transform.Find("Anchor/Frame");
					UITexture utex = image != null ? image.GetComponent<UITexture>() : null;
					if (utex)
					{
						utex.mainTexture = tex;
					}
				}
				else
				{
					TextureLoader.UnloadTexture(ref tex);
				}
			});
		}

		Transform cardText = transform.Find("Anchor/Pages/MonthCard/Text");
		if(cardText)
		{
			string textPat = "Textures/UI/QianDao_bak";
			TextureLoader.AsyncLoadTexture(textPat, (o) =>
			{
				Texture2D tex = o as Texture2D;
				RechargeActivityPanel rap = UIManager.sharedInstance.FindUISceneByType<RechargeActivityPanel>();
				if (rap)
				{
					rap.m_dynaUsedTextures.Add(tex);
					Transform image = rap.transform.Find("Anchor/Pages/MonthCard/Text");
					UITexture utex = image != null ? image.GetComponent<UITexture>() : null;
					if (utex)
					{
						utex.mainTexture = tex;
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
	/// E.g. OperatorActivity (5) with activity type 3 gives 503; fixed pages get 100 to 400.
	/// Distinct ids rely on param staying below 100.
	/// </summary>
	int GetID(TPageType page, int param = 0)
	{
		return (int)page * 100 + param;
	}

	float m_timer = 0f;
	/// <summary>
	/// Counts down once per accumulated second; any time over one second is dropped when the timer
	/// resets. Borrows cascade from seconds to minutes to hours to days, and the expiry scan also
	/// runs only while _total is positive.
	/// </summary>
	void Update()
	{
		//倒计时
		m_timer += Time.deltaTime;
		if(_total > 0 && m_timer >= 1f)
		{
			_total--;
			m_timer = 0f;
			_sec--;
			if(_sec < 0)
			{
				_sec = 59;
				_min--;
				if(_min < 0)
				{
					_min = 59;
					_hour--;
					if(_hour < 0)
					{
						_hour = 23;
						if(_day > 0) _day--;
                    }
				}
			}

			bool refresh = false;
			uint curTime = (uint)GameTime.GetCurTime;
			for(int i = 0; i < s_optActivity.Count; ++i)
			{
				// Removes at most one expired activity per tick because of the break. If it is the
				// shown page, the default falls back to CamulativeCharge, and its page object is
				// destroyed.
				if(s_optActivity[i].m_info.m_endTime < curTime)
				{
					if(m_curPage == TPageType.OperatorActivity && m_curParam == s_optActivity[i].m_info.m_type)
					{
						m_defaultType = TPageType.CamulativeCharge;
					}

					Transform expired = null;
					if (m_pages.TryGetValue(GetID(TPageType.OperatorActivity, s_optActivity[i].m_info.m_type), out expired) && expired != null)
					{
						Destroy(expired.gameObject);
					}
					m_pages.Remove(GetID(TPageType.OperatorActivity, s_optActivity[i].m_info.m_type));
					s_optActivity.RemoveAt(i);
					refresh = true;
					break;
				}
			}

            // The outer check requires _total > 0 before this point, so this fires on the last second
            // of the countdown or when a campaign expired, not every second once _total is zero.
            if(_total <= 0 || refresh)
			{
				ResetUI();
			}
		}
	}

	void OnClose(GameObject go)
	{
		UIManager.sharedInstance.CloseScene(this, true);
	}

	/// <summary>
	/// Reuses existing grid children and clones the first child for extra rows. Static config tabs
	/// come first, then activities not yet ended, and leftover rows are hidden.
	/// </summary>
	void SetupUI()
	{
		Transform table = transform.Find("Anchor/Activities/List/Grid");
		UIGrid grid = table != null ? table.GetComponent<UIGrid>() : null;
		Transform prefab = table != null ? table.GetChild(0) : null;
		GameObject prefabObj = prefab != null ? prefab.gameObject : null;

		if (grid)
		{
			int childCount = 0;
			List<int> keys = RechargeActivitie.GetKeys();
            for (int i = 0; i < keys.Count; ++i)
			{
				// Keys 1 and 2 equal the Suggest and FirstCharge page values, since OnClickPage
				// uses the config id as the page; they are hidden once the countdown is over.
				if(keys[i] == 1 || keys[i] == 2)
				{
					if (_total <= 0)
					{
						ULogFile.sharedInstance.Log("_total " + _total);
						continue;
					}
				}
				GameObject item = null;
				if (childCount < table.childCount)
				{
					item = table.GetChild(childCount).gameObject;
				}
				else
				{
					item = NGUITools.AddChild(grid.gameObject, prefabObj);
				}

				item.SetActive(true);
				++childCount;

				SetupType(item, RechargeActivitie.Get(keys[i]));
			}

			uint curTime = (uint)GameTime.GetCurTime;
			for (int i = 0; i < s_optActivity.Count; ++i)
			{
				if(s_optActivity[i].m_info.m_endTime < curTime)
				{
					continue;
				}

				GameObject item = null;
				if (childCount < table.childCount)
				{
					item = table.GetChild(childCount).gameObject;
				}
				else
				{
					item = NGUITools.AddChild(grid.gameObject, prefabObj);
				}

				item.SetActive(true);
				++childCount;

				SetupType(item, s_optActivity[i]);
			}

			for(;childCount < table.childCount; ++childCount)
			{
				table.GetChild(childCount).gameObject.SetActive(false);
			}

			UIGrid g = grid.GetComponent<UIGrid>();
			UIScrollView scroll = table.parent.GetComponent<UIScrollView>();
			if (g)
			{
				g.repositionNow = true;
			}
			if (scroll)
			{
				scroll.ResetPosition();
			}      
        }
	}

	/// <summary>
	/// The button parameter is the config id, read back by OnClickPage as a page number; the
	/// highlight effect is always hidden for config tabs.
	/// </summary>
	void SetupType(GameObject item, RechargeActivitie config)
	{
		if (item != null && config != null)
		{
			Transform val = item.transform.Find("Val");
			UILabel valLabel = val != null ? val.GetComponent<UILabel>() : null;
			if (valLabel)
			{
				valLabel.text = config.name;
			}

			val = item.transform.Find("Bg");
			if (val)
			{
				UIEventListener b = UIEventListener.Get(val.gameObject);
				b.parameter = config.id;
				b.onClick = OnClickPage;

				UIToggle toggle = val.GetComponent<UIToggle>();
				if (toggle)
				{
					toggle.startsActive = config.id == (int)m_curPage;
				}
			}

			val = item.transform.Find("Vfx");
			if (val)
			{
				val.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// The button parameter is the activity type, which becomes the SetPage param, and the effect
	/// shows while IsLight is true.
	/// </summary>
	void SetupType(GameObject item, TActivityData activity)
	{
		if (item != null && activity != null)
		{
			Transform val = item.transform.Find("Val");
			UILabel valLabel = val != null ? val.GetComponent<UILabel>() : null;
			if (valLabel)
			{
				valLabel.text = activity.m_info.m_activityName;
			}

			val = item.transform.Find("Bg");
			if (val)
			{
				UIEventListener b = UIEventListener.Get(val.gameObject);
				b.parameter = activity.m_id;
				b.onClick = OnClickOperatorPage;

				UIToggle toggle = val.GetComponent<UIToggle>();
				if (toggle)
				{
					toggle.startsActive = (m_curPage == TPageType.OperatorActivity && m_curParam == activity.m_id);
				}
			}

			val = item.transform.Find("Vfx");
			if (val)
			{
				val.gameObject.SetActive(activity.IsLight());
			}
		}
	}

	/// <summary>
	/// Shows only the page whose id matches and hides all others. A missing page is instantiated
	/// from m_prefab when that slot has a prefab. The page component is added once, and an operator
	/// page receives its activity type only when its component is first added.
	/// </summary>
	void SetPage(int page, int param = 0)
	{
		TPageType type = (TPageType)page;

		if (m_curPage != type || m_curParam != param)
		{
			m_curParam = param;
			m_curPage = type;
			int pageID = GetID(m_curPage, m_curParam);

			Transform t = null;
			foreach (var p in m_pages)
			{
				if (pageID == p.Key)
				{
					t = p.Value;
				}

				if (p.Value)
				{
					p.Value.gameObject.SetActive((pageID == p.Key));
				}
			}
			if (page > (int)TPageType.None && page < (int)TPageType.End)
			{
				if (t == null && m_prefab[page])
				{
					Transform pageRoot = transform.Find("Anchor/Pages");
					GameObject go = NGUITools.AddChild(pageRoot.gameObject, m_prefab[page].gameObject);
					go.SetActive(true);

					t = go.transform;
					m_pages.Add(pageID, t);
				}

				if (t != null)
				{
					Component c = t.GetComponent(m_pagesType[page]);
					if (c == null)
					{
						Component c2 = t.gameObject.AddComponent(m_pagesType[page]);
						if (m_curPage == TPageType.OperatorActivity)
						{
							RechargeOpteratorActivity roa = c2 as RechargeOpteratorActivity;
							if (roa != null)
							{
								roa.SetType(m_curParam);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Records the page as the default so later rebuilds stay on it.
	/// </summary>
	void OnClickPage(GameObject go)
	{
		UIEventListener b = go.GetComponent<UIEventListener>();
		if (b)
		{
			m_defaultType = (TPageType)((int)b.parameter);
			SetPage((int)b.parameter);
		}
	}

	/// <summary>
	/// Leaves m_defaultType untouched; the signal handlers copy m_curPage into it before
	/// rebuilding.
	/// </summary>
	void OnClickOperatorPage(GameObject go)
	{
		UIEventListener b = go.GetComponent<UIEventListener>();
		if (b)
		{
			SetPage((int)TPageType.OperatorActivity, (int)b.parameter);
		}
	}

	/// <summary>
	/// Returns null when the suggest page is missing or lacks a RechargeSuggest component.
	/// </summary>
	RechargeSuggest GetSuggestPage()
	{
		Transform t = null;
		if (m_pages.TryGetValue(GetID(TPageType.Suggest), out t) && t != null)
		{
			return t.GetComponent<RechargeSuggest>();
		}

		return null;
	}

	public static Type[] m_pagesType = new Type[(int)TPageType.End];
}
