/*
 * Shows a popup comparing a pet at two star levels (Star-1 and Star): two head icons with their
 * stars, the skill whose ID was passed in, and attack and life rows with from, to and gain values.
 * Open reuses an existing instance or creates one, then sets the data and redraws all three
 * sections, so the Display methods need m_data to be set first. OnUp sends a star-up request
 * unless the pet is already at maximum star. A click outside the background sprite closes the
 * popup. Attribute rows are cloned from the child "0" under the list and found again by their
 * index names on later calls.
 */
using Common;
using Database;
using Locale;
using Network;
using Network.Messages;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MountAndPet
{
    public class MAndPUpStarPanel : UIScene
    {
        public MAPNode m_data;
        private int m_unlockSkill;
        /// <summary>
        /// Sprite maps filled by FillStarUIData for the "from" and "to" head nodes, then passed to
        /// FillStarLevelShow.
        /// </summary>
        private Dictionary<int, UISprite> m_petOrgin = new Dictionary<int, UISprite>();
        private Dictionary<int, UISprite> m_petOptimed = new Dictionary<int, UISprite>();

        private Transform m_list;
        private Transform m_node;
        /// <summary>
        /// Y position of the template row, which is where the first attribute row goes.
        /// </summary>
        private float m_firstNodeY;
        private UISprite m_back;

        public static MAndPUpStarPanel Open(MAPNode info, int unlockSkill)
        {
            MAndPUpStarPanel panel = UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<MAndPUpStarPanel>("UI/Panel/MountAndPet/MAndPUpStarPanel", true, true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }

            // The data is assigned after the scene exists, and all three sections are redrawn on
            // every Open, whether the instance was new or reused.
            panel.m_data = info;
            panel.m_unlockSkill = unlockSkill;
            panel.DisplayHead();
            panel.DisplaySkill();
            panel.DisplayAttribute();

            return panel;
        }

        #region MonoBehaviour
        private void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/Offset/ButtonUp").gameObject).onClick += OnUp;
            UIEventListener.Get(transform.Find("Anchor/Offset/ButtonClose").gameObject).onClick += OnClose;
            this.m_list = transform.Find("Anchor/Offset/List");
            this.m_node = transform.Find("Anchor/Offset/List/0");
            this.m_firstNodeY = m_node.localPosition.y;
            this.m_back = transform.Find("Anchor/Offset/Static/BackGround").GetComponent<UISprite>();
            // The tip is hidden until DisplaySkill decides between it and the skill block.
            transform.Find("Anchor/Offset/Skill/NoSkillTip").gameObject.SetActive(false);

            // 屏幕点击
            UIEventListener.Get(this.gameObject).onClick = OnScreenClose;
        }

        void OnDestroy()
        {
            // Goes backwards and destroys every child of the list except the one at index 0.
            for (int i = m_list.childCount - 1; i > 0; --i)
            {
                GameObject.Destroy(m_list.GetChild(i).gameObject);
            }
        }
        #endregion

        #region 消息
        private void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this);
        }

        private void OnScreenClose(GameObject go)
        {
            // 点击框内区域，保持打开
            Vector3 v = UICamera.currentTouch.pos;
            // Converts the touch into an offset from the background's centre in screen pixels,
            // then scales it into UI units.
            v -= UICamera.currentTouch.pressedCam.WorldToScreenPoint(m_back.transform.position);
            v *= UIRoot.GetPixelSizeAdjustment(this.gameObject);

            // The popup closes only when the offset falls outside half the background's size; with
            // a width of 400, an offset of x = 250 gives 500 > 400, so it closes.
            if (Math.Abs(v.x) * 2 > m_back.width || Math.Abs(v.y) * 2 > m_back.height)
            {
                Singleton<UIManager>.Instance.CloseScene(this);
            }
        }

        private void OnUp(GameObject go)
        {
            // At maximum star the popup only closes.
            if (m_data.Star >= MAndPManager.Instance.MaxStarLevel)
            {
                OnClose(null);
                return;
            }

            // A 2-second operation cooldown keeps repeated clicks from sending duplicate requests.
            if (!OperateCD.OpCdHandle(0, true, 2f))
            {
                return;
            }

            U2GS_UpStartPet send = new U2GS_UpStartPet();
            send.m_petID = m_data.ID;
            Network.Networker.Instance.SendMessage(send);
        }
        #endregion

        #region 显示刷新
        public void DisplayHead()
        {
            Transform from = transform.Find("Anchor/Offset/Head/0");
            Transform to = transform.Find("Anchor/Offset/Head/1");

            MAndPAttributePanel.FillStarUIData(ref m_petOrgin, from, string.Empty);
            MAndPAttributePanel.FillStarUIData(ref m_petOptimed, to, string.Empty);
            DisplayPet(m_data, from, m_petOrgin);
            DisplayPet(m_data, to, m_petOptimed);

            // The left head shows one star fewer than the pet's Star value, and the right head
            // shows Star itself.
            MAndPAttributePanel.FillStarLevelShow(m_petOrgin, (byte)(m_data.Star - 1));
            MAndPAttributePanel.FillStarLevelShow(m_petOptimed, (byte)m_data.Star);
        }

        private void DisplayPet(MAPNode info, Transform node, Dictionary<int, UISprite> pics)
        {
            UISprite quality = node.Find("Item/Quality").GetComponent<UISprite>();
            quality.spriteName = "Gridbak_" + info.Quality.ToString();

            Database.Pet pet = Database.Pet.Get((int)info.ID);
            if (pet != null)
            {
                UISprite item = node.Find("Item/Icon").GetComponent<UISprite>();
                UIResourPath.SetAllIcon(ResourceType.Item, item, info.Icon.ToString());
            }
        }

        public void DisplaySkill()
        {
            Transform parent = transform.Find("Anchor/Offset/Skill");
            Network.Messages.PetSkillBaseInfo skill = null;

            // If SkillList is null, the loop does not run, skill stays null, and only the no-skill
            // tip is shown.
            for (int i = 0; m_data.SkillList != null && i < m_data.SkillList.Count; ++i)
            {
                if (m_data.SkillList[i].m_petSkillId == m_unlockSkill)
                {
                    skill = m_data.SkillList[i];
                    break;
                }
            }

            parent.Find("Go").gameObject.SetActive(skill != null);
            parent.Find("NoSkillTip").gameObject.SetActive(skill == null);

            if (skill == null)
            {
                return;
            }

            // The icon frame sprite is chosen by indexing the manager's quality name table with
            // the pet's quality.
            parent.Find("Go/IconBack").GetComponent<UISprite>().spriteName = MAndPManager.Instance.QualityName[(int)m_data.Quality];

            Database.Skill d = Database.Skill.Get((int)skill.m_petSkillId);
            if (d != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Skill, parent.Find("Go/Icon").GetComponent<UISprite>(), d.SkillIcon.ToString());
                parent.Find("Go/Name").GetComponent<UILabel>().text = d.SkillName;
                // A SkillInfo of "0" is treated as empty text before the skill data and level are
                // filled in.
                parent.Find("Go/Des").GetComponent<UILabel>().text = SkillPanelLogic.NewReplaceString(d.SkillInfo == "0" ? string.Empty : d.SkillInfo, d.SkillData, skill.m_petSkillLv);
            }
        }

        public void DisplayAttribute()
        {
            List<PropsDefine> oldProps = new List<PropsDefine>();
            List<PropsDefine> newProps = new List<PropsDefine>();
            // Both lists use the same ID, quality and rebirth level and differ only in star;
            // newProps is read at the same index i as oldProps below.
            MAndPManager.Instance.CalcBaseProps(oldProps, m_data.ID, m_data.Quality, (byte)(m_data.Star - 1), m_data.reBorn);
            MAndPManager.Instance.CalcBaseProps(newProps, m_data.ID, m_data.Quality, (byte)m_data.Star, m_data.reBorn);

            // 对应的属性值
            int childIndex = 0;
            // The template is hidden first and reactivated only if at least one row is written.
            m_node.gameObject.SetActive(false);
            BoxCollider nodeBox = m_node.GetComponent<BoxCollider>();

            for (int i = 0; i < oldProps.Count; i++)
            {
                PropsDefine info = oldProps[i];
                BattlePropInfo s = BattlePropInfo.Get(info.key);

                // Keys with no BattlePropInfo entry and values of zero or less are skipped.
                if (s == null || info.value <= 0)
                {
                    continue;
                }

                // 显示攻击和生命
                if (((info.key < 30 || info.key > 33) && info.key != 18))
                {
                    continue;
                }

                // Row 0 is the template itself, so it is reused. Later rows are cloned on first
                // need, named by index, and kept for later calls.
                Transform node = m_list.Find(childIndex.ToString());
                if (node == null)
                {
                    GameObject obj = GameObject.Instantiate(m_node.gameObject) as GameObject;
                    node = obj.transform;
                    node.name = childIndex.ToString();
                    node.parent = m_list;
                    node.localScale = Vector3.one;
                }

                // Rows are stacked downward by the template's collider height; with a first Y of 0
                // and a height of 30, row 2 is placed at -60.
                node.localPosition = new Vector3(m_node.localPosition.x, m_firstNodeY - nodeBox.size.y * childIndex, 0);
                node.gameObject.SetActive(true);

                int to = (int)newProps[i].value;
                // Key 18 takes its label from the text table, and the other keys use the
                // property's own description.
                node.Find("Label").GetComponent<UILabel>().text = info.key == 18 ? TextManager.GetText_S((TextDef)429178) : s.desc;
                node.Find("From").GetComponent<UILabel>().text = UIData.GetAttributrInfo(1, (int)info.value);
                node.Find("To").GetComponent<UILabel>().text = UIData.GetAttributrInfo(1, to);
                // The gain is the new value minus the old one; going from 120 to 150 shows "+30".
                node.Find("Add").GetComponent<UILabel>().text = "+" + UIData.GetAttributrInfo(1, (to - (int)info.value));

                childIndex++;
            }
        }
        #endregion
    }
}
