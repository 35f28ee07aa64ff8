/*
 * Shows one pet's details: a star bar, the material needed to raise its star level with the count
 * held in the bag, and its attribute list. OnUpdatePet is the entry point; it keeps the pet in
 * m_data, which the buttons and OnEnable read later. Awake caches the child transforms and takes
 * List/0 as the template row, so it must run before OnUpdatePet. The upgrade button either sends
 * U2GS_UpStartPet or, when material is short, opens the item jump panel. The change button asks
 * MAndPManager to switch to this pet.
 */
using System;
using System.Collections.Generic;
using Common;
using Database;
using Locale;
using Network;
using Network.Messages;
using UnityEngine;
using UICommon;

namespace MountAndPet
{
    public class MAndPAttributePanel : UIScene
    {
        public const string ms_start_lighted = "SmallStar";
        public const string ms_start_unLighted = "SmallStar_bk";

        /// <summary>
        /// Star sprites keyed by index from 0; indices whose sprite was not found are absent.
        /// </summary>
        private Dictionary<int, UISprite>   m_starAry = new Dictionary<int, UISprite>();

        private Transform m_list;
        private Transform m_node;
        /// <summary>
        /// Y of the template row, where row 0 is placed; later rows step down from it.
        /// </summary>
        private float m_firstNodeY;

        private UILabel m_stuffValue;
        private UISprite m_stuffIcon;
        /// <summary>
        /// Count of the upgrade material in the bag, compared with m_stuffNumber, the count one
        /// upgrade needs.
        /// </summary>
        private int m_stuffNumberAll;
        private int m_stuffNumber;
        private int m_stuffID;
        private Transform m_buttonChange;
        private Transform m_buttonUpdate;
        private Transform m_starBar;
        private MAPNode m_data;


        /// <summary>
        /// Collects the sprites named rootPath followed by 0 up to MaxStarCount - 1 under root.
        /// </summary>
        public static void FillStarUIData(ref Dictionary<int, UISprite> starUISprites, Transform root, string rootPath)
        {
            for (int i = 0; i < MAndPManager.Instance.MaxStarCount; ++i)
            {
                UISprite uiStar = CommonHelper.UIHelps.GetComponentInChild<UISprite>(root, rootPath + i.ToString());
                if (uiStar != null)
                {
                    starUISprites[i] = uiStar;
                }
            }
        }

        public static void FillStar(UISprite uiSpaite, string resName, float fillPercent = 1f)
        {
            if( uiSpaite != null)
            {
                UIResourPath.SetAllSprite(ResourceType.Public,uiSpaite,resName);
                uiSpaite.type = UIBasicSprite.Type.Filled;
                uiSpaite.fillDirection = UIBasicSprite.FillDirection.Horizontal;
                uiSpaite.fillAmount = fillPercent;
            }
        }

        public static void FillStarLevelShow(Dictionary<int, UISprite> starUISprites, byte starLevel)
        {
            // resCount is the number of levels per star. With MaxStarLevel 10 and MaxStarCount 5
            // it is 2, so level 5 fills the stars 1, 1, 0.5, 0, 0; every star gets the lit sprite,
            // and unlit stars just have fill 0.
            float resCount = (float)Singleton<MAndPManager>.Instance.MaxStarLevel / (float)Singleton<MAndPManager>.Instance.MaxStarCount;
            float curFillAmout = (float)starLevel;

            for (int i = 0; i < MAndPManager.Instance.MaxStarCount && i < starUISprites.Count; ++i)
            {
                UISprite tmpSprite = null;
                if(starUISprites.TryGetValue(i,out tmpSprite) && tmpSprite != null)
                {
                    FillStar(tmpSprite, MAndPAttributePanel.ms_start_lighted,Mathf.Clamp01(curFillAmout / resCount));
                    curFillAmout -= resCount;
                }
            }
        }

        public void OnUpdatePet(MAPNode info)
        {
            m_data = info;
            DisplayStuffUI(info);

            FillStarLevelShow(m_starAry, info.IsLight ? info.Star : (byte)0);
            UpdateAttributeList(info);

            // The upgrade button is greyed and loses its collider when the pet is unlit or already
            // at MaxStarLevel.
            bool active = info.IsLight && info.Star < MAndPManager.Instance.MaxStarLevel;
            UISprite uiSprite = m_buttonUpdate.GetComponent<UISprite>();
            uiSprite.color = (active ? Color.white : Color.gray);
            m_buttonUpdate.GetComponent<BoxCollider>().enabled = active;

            // && binds before ||, so the change button is off when this pet is the current battle
            // pet or is not lit.
            active = !(MAndPManager.Instance.CurBattleInfo != null && MAndPManager.Instance.CurBattleInfo.ID == info.ID || !info.IsLight);
            uiSprite = m_buttonChange.GetComponent<UISprite>();
            uiSprite.color = (active ? Color.white : Color.gray);
            m_buttonChange.GetComponent<BoxCollider>().enabled = active;
        }

		void Awake()
		{
			this.m_list = this.transform.Find("List");
			this.m_node = this.transform.Find("List/0");
			// Saved before any row is moved, because UpdateAttributeList repositions this same
			// template as row 0.
			this.m_firstNodeY = this.m_node.localPosition.y;

			this.m_stuffValue = this.transform.Find("Up/Stuff/Value").GetComponent<UILabel>();
			this.m_stuffIcon = this.transform.Find("Up/Stuff/Icon").GetComponent<UISprite>();
			this.m_buttonUpdate = transform.Find("Up/ButtonUpdate");
			this.m_buttonChange = transform.Find("Up/ButtonChange");
			this.m_starBar = transform.Find("Up/Star");
            FillStarUIData(ref m_starAry, this.transform, "Up/Star/");

			UIEventListener.Get(this.m_buttonChange.gameObject).onClick += this.OnButtonChange;
			UIEventListener.Get(this.m_buttonUpdate.gameObject).onClick += this.OnButtonUpdate;

			UIEventListener.Get(this.transform.Find("Up/Stuff").gameObject).onClick += this.OnButtonStuff;
		}

        void OnDestroy()
		{
			// Stops above index 0 so the template row stays; every cloned row is destroyed.
			for (int i = m_list.childCount - 1; i > 0; --i)
			{
				Destroy(m_list.GetChild(i).gameObject);
			}
		}

		void Start()
		{
			base.Start ();

			TextureLoader.AsyncLoadTexture( "Textures/UI/diamond_BG",  (UnityEngine.Object  retObject) => 
			{
			Texture2D bgTexture = retObject as Texture2D;
			if (bgTexture != null)
			{
				// The load finishes later, so the callback checks that the panel still exists;
				// Unity's overloaded null check catches a destroyed panel. If the panel is gone,
				// the texture is unloaded instead of assigned.
				if (this.m_dynaUsedTextures != null && this != null && this.transform != null)
				{
					this.m_dynaUsedTextures.Add(bgTexture);

					Transform bg = this.transform.Find("Up/bak/Texture");
					if (bg != null)
					{
						UITexture uiTexture = bg.GetComponent<UITexture>();
						if (uiTexture != null)
						{
							uiTexture.mainTexture = bgTexture;
						}
					}
				}
				else
				{
				TextureLoader.UnloadTexture(ref bgTexture);
				}
			}
			});
		}

		void OnEnable()
		{
			// Reads the material cost and bag count again each time the panel is shown.
			if (this.m_data != null)
			{
				DisplayStuffUI(this.m_data);
			}
		}

		void OnButtonStuff(GameObject go)
		{
			Singleton<BaseTips>.Instance.TipsPanelShow(this.m_stuffID, go, true);
		}

		void OnButtonUpdate(GameObject go)
		{
            // With enough material the upgrade request is sent; with too little, the item jump
            // panel opens for m_stuffID and returns to MAndPPanel.
            if (m_stuffNumberAll >= m_stuffNumber)
            {
                 //防止连续点
                if (!OperateCD.OpCdHandle(0, true, 1.0f))
                {
                    return;
                }
                U2GS_UpStartPet req = new U2GS_UpStartPet();
                req.m_petID = m_data.ID;
                Networker.Instance.SendMessage(req);
            }
            else
            {
                ItemJumpPanel.ItemJump(m_stuffID, UIPanelName.MAndPPanel);
            }
		}


		void OnButtonChange(GameObject go)
		{
			if (this.m_data != null)
			{
				Singleton<MAndPManager>.Instance.SwitchPet(this.m_data.ID);
			}
		}

		/// <summary>
		/// Fills data.AttributeList on first use when it is empty, then draws one row for each
		/// attribute with a known BattlePropInfo and a positive value.
		/// </summary>
		public void UpdateAttributeList(MAPNode data)
		{
			if (data.AttributeList.Count == 0)
			{
				Singleton<MAndPManager>.Instance.CalcBaseProps(data.AttributeList, data.ID, data.Quality, data.Star, data.reBorn);
			}

            int i	  = 0;
            BoxCollider collider = m_node.GetComponent<BoxCollider>();
            // Hidden first; because it is named 0, Find returns it as row 0, and it is shown again
            // if any row is drawn.
            m_node.gameObject.SetActive(false);
			for (int j = 0; j < data.AttributeList.Count; ++j)
            {
                PropsDefine pros = data.AttributeList[j];
                BattlePropInfo info = BattlePropInfo.Get(pros.key);
                if (info == null || pros.value <= 0)
					continue;

                Transform trans = m_list.Find(i.ToString());
                if (trans == null)
                {
                    GameObject obj = Instantiate(m_node.gameObject) as GameObject;
                    trans         = obj.transform;
                    trans.name    = i.ToString();
                    trans.parent = this.m_list;
                    trans.localScale = Vector3.one;
                }
                // Rows are spaced by the template collider's height: with height 30 and first Y
                // 100, row 2 sits at 40.
                trans.localPosition = new Vector3(m_node.localPosition.x, m_firstNodeY - collider.size.y * i, 0);
                trans.gameObject.SetActive(true);
                UILabel label = trans.Find("Label").GetComponent<UILabel>();
                // Keys 18 and 40 use their own localized texts instead of the table description.
                if (pros.key == 18)
                {
                    label.text = TextManager.GetText_S(TextDef.MAndP_Quality);
                }
                else
                {
					if( pros.key == 40 )
						label.text = TextManager.GetText_S(TextDef.MandP_ConsumeReduce);
					else
						label.text = info.desc;
                }
                trans.Find("Value").GetComponent<UILabel>().text = UIData.GetAttributrInfo(info.display, pros.value);

                ++i;
            }
            // Destroys rows past the last one used, but never index 0, the template.
            for (int j = m_list.childCount - 1, max = Math.Max(i, 1); j >= max; --j)
            {
                Destroy(m_list.GetChild(j).gameObject);
            }
            UIScrollView scrollView = m_list.GetComponent<UIScrollView>();
            scrollView.ResetPosition();
        }

        /// <summary>
        /// Reads the [id, count] pair for the given star level; a level past the table's end uses
        /// the last entry, so with 3 entries and level 5, entry 2 is read. If the entry is missing
        /// or does not hold two values, both outputs stay 0.
        /// </summary>
        public static void GetStuffIDAndNumber(DataTable idTable, int level, ref int num, ref int id)
        {
            num = 0;
            id = 0;
            if (idTable.GetArrayCount() <= level)
            {
                level = idTable.GetArrayCount() - 1;
            }
            DataTable subTable = idTable.GetTable(level);
            if (subTable != null && subTable.GetArrayCount() == 2)
            {
                id  = subTable.GetInteger(0);
                num = subTable.GetInteger(1);
            }
        }


        private void DisplayStuffUI(MAPNode info)
        {
			// Reset first, so a pet with no cost table shows item 0 with count 0.
			m_stuffID      = 0;
			m_stuffNumber  = 0;
            m_stuffNumberAll = 0;
			Database.Pet pet = Database.Pet.Get((int)info.ID);
            if (pet != null && pet.EnhCost != null)
            {
                GetStuffIDAndNumber(pet.EnhCost, info.Star, ref m_stuffNumber, ref m_stuffID);
            }

            Database.Item item = Database.Item.Get(m_stuffID);
            if (item != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Item, m_stuffIcon, item.iconPath.ToString());
            }

            m_stuffNumberAll  = Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(m_stuffID);
            UILabelTool.SetMaterial(this.m_stuffValue, m_stuffID, m_stuffNumber);

            // Unlit or maxed pets have no upgrade, so the material label shows -/-.
            if (!info.IsLight || info.Star >= MAndPManager.Instance.MaxStarLevel)
            {
                m_stuffValue.text = "-/-";
            }
        }
    }
}
