/*
 * Builds a scrolling grid of every pet in the manager's list, grouped under quality headers, by
 * cloning a template entry named "0" and a template header "quality0". Layout runs top to bottom
 * with three entries per row, and the background sprite and collider are then resized to the
 * content height. Each entry stores its node in a custom data holder. Clicking an entry tints it
 * red, restores the previous entry's tint and shows its data in the base info panel. A single-pet
 * update signal redraws the entry whose name matches the node's Index, and OnDestroy removes the
 * clones.
 */
using Common;
using UILib;
using UnityEngine;

namespace MountAndPet
{
    public class MAndPListPanel : MonoBehaviour
    {
        private MAndPInfoBasePanel m_baseInfoPanel;
        private Transform m_list;
        private Transform m_node;
        private Transform m_quality;
        private Transform m_back;
        private GameObject m_curSelected;

        private void Awake()
        {
            Game.Sig.MountAndPet.slot_OnUpdateOne += NoticeUpdateListOne;
            m_baseInfoPanel = transform.Find("MAndPInfoBasePanel").GetComponent<MAndPInfoBasePanel>();
            m_list = transform.Find("Content/List");
            m_node = transform.Find("Content/List/0");
            m_quality = m_list.Find("quality0");
            m_back = m_list.Find("back");
        }

        private void Start()
        {
            OnUpdateListAll();
        }

        private void OnDestroy()
        {
            Game.Sig.MountAndPet.slot_OnUpdateOne -= NoticeUpdateListOne;
            // Children past index 2 are destroyed, leaving the first three children under the list
            // and removing the clones added behind them.
            for (int i = m_list.childCount - 1; i > 2; i--)
            {
                Object.Destroy(m_list.GetChild(i).gameObject);
            }
        }

        private void NoticeUpdateListOne(MAPNode info)
        {
            Transform node = m_list.Find(info.Index.ToString());
            if (node != null)
            {
                DisplayOne(info, node);
                // m_curSelected is cleared first so the early return in OnSelected does not skip
                // refreshing the info panel for the redrawn entry.
                if (node.gameObject == m_curSelected)
                {
                    m_curSelected = null;
                    OnSelected(node.gameObject);
                }
            }
        }

        private void OnUpdateListAll()
        {
            // Each header uses a 90-unit band above and below it, starting from a top of 288. For
            // example, the first header sits at 198 and its first row at 108.
            float qHeight = 90f;
            float top = 288f;
            sbyte prequal = -1;
            sbyte qi = 0;
            int ni = 0;
            int no = 0;
            bool hasSpecial = false; //是否有限定的MnP宠物
            int quality = 0;
            Transform curSelectTrans = null;
            System.Collections.Generic.List<MAPNode> list = Singleton<MAndPManager>.Instance.MAPetList;
            for (int i = 0; i < list.Count; i++)
            {
                MAPNode info = list[i];
                if (info.IsSpecial)
                {
                    // A special pet counts as lit only while the server time has not passed its
                    // expiry.
                    info.IsLight = GameTime.GetCurServeTime <= info.Time;
                }
                // A header is started when the quality changes, or at the first special pet in the
                // list. Special pets all share the last entry of the type name table as their
                // header text.
                if (prequal != info.Quality || (hasSpecial == false && info.IsSpecial))
                {
                    if (prequal != info.Quality)
                    {
                        quality = info.Quality;
                    }
                    if (info.IsSpecial)
                    {
                        hasSpecial = true;
                        quality = Singleton<MAndPManager>.Instance.MAPTypeName.Length - 1;
                    }
                    Transform label = m_quality;
                    // The first header reuses the template; later ones are cloned and named by
                    // their header count.
                    if (qi != 0)
                    {
                        GameObject go = Object.Instantiate(m_quality.gameObject) as GameObject;
                        label = go.transform;
                        label.name = "quality" + qi.ToString();
                        label.parent = m_list;
                        label.localScale = Vector3.one;
                    }
                    top -= qHeight;
                    label.localPosition = new Vector3(m_quality.transform.localPosition.x, top, 0);
                    top -= qHeight;
                    label.Find("Value").GetComponent<UILabel>().text = Singleton<MAndPManager>.Instance.MAPTypeName[quality];
                    prequal = (sbyte)info.Quality;
                    qi++;
                    no = 0;
                }

                Transform node = m_node;
                if (ni != 0)
                {
                    GameObject go = Object.Instantiate(m_node.gameObject) as GameObject;
                    node = go.transform;
                    node.name = i.ToString();
                    info.Index = i;
                    node.parent = m_list;
                    node.localScale = Vector3.one;
                }
                // Three entries fit in a row at x = -125, 0 and 125; a fourth entry wraps to a new
                // row 128 units lower.
                if (no > 2)
                {
                    no = 0;
                    top -= 128f;
                }
                node.localPosition = new Vector3(-125 + no % 4 * 125, top, 0);
                ni++;
                no++;
                DisplayOne(info, node);
                if (Singleton<MAndPManager>.Instance.CurBattleInfo != null && Singleton<MAndPManager>.Instance.CurBattleInfo.ID == info.ID)
                {
                    curSelectTrans = node;
                }
            }
            // When the battle pet is not in the list, selection falls back to the template entry,
            // which holds the first pet.
            if (curSelectTrans == null && list.Count > 0)
            {
                curSelectTrans = m_node;
            }
            OnSelected(curSelectTrans == null ? null : curSelectTrans.gameObject);
            // The templates are hidden when nothing was placed on them.
            m_node.gameObject.SetActive(ni != 0);
            m_quality.gameObject.SetActive(qi != 0);
            UISprite s = m_back.GetComponent<UISprite>();
            // The height is 230 - top + 61, so a final top of 108 gives a 183-unit background.
            s.height = (int)(230 - top + 61);
            BoxCollider b = m_back.GetComponent<BoxCollider>();
            b.size = new Vector3(b.size.x, s.height, 0f);
            UIScrollView sv = m_list.GetComponent<UIScrollView>();
            sv.ResetPosition();
        }

        private void DisplayOne(MAPNode info, Transform node)
        {
            UISprite icon = node.Find("Item/Icon").GetComponent<UISprite>();
            UISprite qua = node.Find("Item/Quality").GetComponent<UISprite>();
            qua.spriteName = "Gridbak_" + info.Quality.ToString();
            Database.Pet temp = Database.Pet.Get((int)info.ID);
            if (temp != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Item, icon, info.Icon.ToString());
            }
            icon.color = info.IsLight ? Color.white : Color.gray;

            // Each star represents MaxStarLevel / MaxStarCount levels. With 10 levels and 5 stars,
            // Star 5 fills the stars 1, 1, 0.5, 0 and 0. Unlit pets show empty stars.
            float starLevelPerStar = (float)Singleton<MAndPManager>.Instance.MaxStarLevel / (float)Singleton<MAndPManager>.Instance.MaxStarCount;
            float rSLevel = info.IsLight ? info.Star : 0;

            for (int i = 0; i < Singleton<MAndPManager>.Instance.MaxStarCount; i++)
            {
                UISprite btStar = CommonHelper.UIHelps.GetComponentInChild<UISprite>(node, i.ToString());
                if (btStar != null)
                {
                    MAndPAttributePanel.FillStar(btStar, "SmallStar", Mathf.Clamp01(rSLevel / starLevelPerStar));
                    rSLevel -= starLevelPerStar;
                }
            }

            // The battle marker appears for any status at or above Battle.
            node.Find("Battle").gameObject.SetActive((int)info.Status >= (int)MAPStatus.Battle);
            UISprite back = node.GetComponent<UISprite>();
            back.color = info.IsLight ? Color.white : Color.gray;

            UILabel reborn = node.Find("Reborn").GetComponent<UILabel>();
            reborn.text = string.Format("+{0}", info.reBorn);
            reborn.gameObject.SetActive((info.reBorn > 0));

            // The node is attached here so OnSelected and the tint restore can read it back from
            // the entry.
            UICustomDataHolder.Get(node.gameObject).data = info;
            UIEventListener.Get(node.gameObject).onClick = OnSelected;

            int stuffID = 0;
            int stuffNumber = 0;
            if (temp != null && temp.avatar != null)
            {
                MAndPAttributePanel.GetStuffIDAndNumber(temp.avatar, info.reBorn, ref stuffNumber, ref stuffID);
            }
            int stuffNumberAll = Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(stuffID);

            UISprite up = node.Find("Up").GetComponent<UISprite>();
            // The up arrow marks a lit pet below the maximum reborn level whose bag count already
            // covers the rebirth material.
            up.gameObject.SetActive(info.IsLight && info.reBorn < Singleton<MAndPManager>.Instance.MaxRebornLevel && stuffNumber <= stuffNumberAll);
        }

        private void OnSelected(GameObject go)
        {
            // Clicking the entry that is already selected does nothing.
            if(m_curSelected != null && go == m_curSelected)
            {
                return;
            }
            MAPNode data = null;
            if (go != null)
            {
                data = UICustomDataHolder.Get(go).data as MAPNode;
            }

            if (m_curSelected != null)
            {
                MAPNode preData = UICustomDataHolder.Get(m_curSelected).data as MAPNode;
                // The previous entry returns to white if its pet is lit, and to grey otherwise,
                // including when it has no data.
                m_curSelected.GetComponent<UISprite>().color = preData == null ? Color.gray : (preData.IsLight ? Color.white : Color.gray);
            }
            m_curSelected = go;
            if (m_curSelected != null)
            {
                m_curSelected.GetComponent<UISprite>().color = Color.red;
            }
            
            if (go != null)
            {
                // A null selection only clears the highlight and leaves the info panel unchanged.
                m_baseInfoPanel.UpdataUI(data, true);
            }
        }
    }
}
