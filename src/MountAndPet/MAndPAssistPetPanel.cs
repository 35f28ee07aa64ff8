/*
 * Shows the player's pets on the assist tab in three sections: a vertical list of lit pets in
 * Normal or Assist state sorted by assist value, a row of assist slots filled from pets in Assist
 * state, and the summed assist attributes. All three are drawn when the sibling toggle
 * Option/Assist turns on, which also subscribes OnUpdateOne to the pet update signal. Turning the
 * toggle off or destroying the panel removes that subscription. Pet rows and assist slots store
 * the pet ID in their UIEventListener parameter, and OnClickOpt sends a battle request built from
 * that pet's current status. The panel never changes a pet's status itself; rows change only when
 * UpdateUI or OnUpdateOne redraws them from MAndPManager.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Common;
using Database;
using Network;
using Locale;

namespace MountAndPet
{
	public class MAndPAssistPetPanel : MonoBehaviour
	{
	    /// <summary>
	    /// Number of slots DisplayAssistPets always lays out; slots beyond the count of assisting
	    /// pets are drawn empty, and assisting pets beyond this count get no slot.
	    /// </summary>
	    private int     m_maxAssist = 6;

		void Awake()
		{
			// The toggle is looked up under the parent, not under this panel, so the panel must
			// sit beside an Option/Assist child that carries a UIToggle.
			Transform tf = transform.parent.Find("Option/Assist");
			tf.GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnChoiceType));
		}

		void OnDestroy()
		{
			// Drops the subscription that OnChoiceType may have left in place while the toggle was
			// on; removing a handler that is not attached does nothing for a C# event.
			Game.Sig.MountAndPet.slot_OnUpdateOne -= OnUpdateOne;
		}

		void OnChoiceType()
		{
			// UIToggle.current is the toggle whose change is being reported, so its value tells
			// whether the assist tab has just been shown or hidden.
			if (UIToggle.current.value)
			{
				// The full redraw comes first and the subscription after it, so later single-pet
				// updates refresh rows that already exist.
				UpdateUI();
				Game.Sig.MountAndPet.slot_OnUpdateOne += OnUpdateOne;
			}
			else
			{
				Game.Sig.MountAndPet.slot_OnUpdateOne -= OnUpdateOne;
			}
		}

		/// <summary>
		/// Ignores which pet changed: every row under the list, hidden or shown, is refreshed from
		/// the ID stored in its Opt listener, and then both other sections are rebuilt. The list is
		/// not re-sorted here, so a row keeps its position even if its assist value changed.
		/// </summary>
		private void OnUpdateOne(MAPNode info)
		{
			Transform content = transform.FindChild("Anchor/Pets/List");
			if (content)
			{
				for (int i = 0; i < content.childCount; ++i)
				{
					Transform opt = content.GetChild(i).FindChild("Opt");
					if (opt)
					{
						UIEventListener listener = opt.GetComponent<UIEventListener>();
						if (listener != null)
						{
                            // The parameter was boxed from pet.ID in SetupPet, so it unboxes as
                            // ushort.
                            MAPNode pet = Singleton<MAndPManager>.Instance.GetInfoByID((ushort) listener.parameter);
							SetupPet(content.GetChild(i), pet);
						}
					}
				}
			}

            DisplayAssistPets();
            DisplayAllAttribute();
		}

        private void UpdateUI()
        {
            DisplayPets();
            DisplayAssistPets();
            DisplayAllAttribute();
        }

        /// <summary>
        /// Rebuilds the pet list, reusing child rows by index and cloning the first child as a
        /// template when more rows are needed.
        /// </summary>
        private void DisplayPets()
        {
            Transform content = transform.FindChild("Anchor/Pets/List");
            GameObject item = content != null && content.childCount > 0 ? content.GetChild(0).gameObject : null;
            UIScrollView uiScroll = content != null ? content.GetComponent<UIScrollView>() : null;
            // The template is hidden here and is shown again only if it is reused as row 0 below.
            item.SetActive(false);

            List<MAPNode> list = Singleton<MAndPManager>.Instance.MAPetList;
            List<TTmpNode> tPetList = new List<TTmpNode>();
            int i;
            for (i = 0; i < list.Count; i++)
            {
                // Only lit pets that are idle or assisting are listed; pets in any other state are
                // left out.
                if (list[i].IsLight && (list[i].Status == TState.Normal || list[i].Status == TState.Assist))
                {
                    TTmpNode node = new TTmpNode();
                    node.m_node     = list[i];
                    node.m_assist   = Singleton<MAndPManager>.Instance.GetAssist(node.m_node.ID);
                    tPetList.Add(node);
                }
            }
            // Sorts by assist value, highest first; List.Sort is not stable, so pets with equal
            // values have no fixed order.
            tPetList.Sort(delegate(TTmpNode a, TTmpNode b)
            {
                if (a.m_assist > b.m_assist)
                    return -1;
                else if (a.m_assist < b.m_assist)
                    return 1;
                return 0;
            });

            int j = 0;
            for (i = 0; i < tPetList.Count; ++i)
            {
                GameObject obj = null;
                if (j < content.childCount)
                {
                    obj = content.GetChild(j).gameObject;
                }
                else
                {
                    obj = NGUITools.AddChild(content.gameObject, item);
                    obj.name    = j.ToString();
                    obj.transform.parent = content;
                }
                // Rows step down 85 units from near the top of the scroll bounds: with bounds 400
                // high, row 0 sits at y 242.5 and row 1 at 157.5.
                obj.transform.localPosition = new Vector3(item.transform.localPosition.x, uiScroll.bounds.size.y / 2 - 85 * (j - 0.5f), 0);
                obj.SetActive(true);
                SetupPet(obj.transform, tPetList[i].m_node);
                ++j;
            }
            // Rows left over from a longer earlier list are hidden, not destroyed, so they can be
            // reused.
            for (i = j; i < content.childCount; ++i)
            {
                content.GetChild(i).gameObject.SetActive(false);
            }
            uiScroll.ResetPosition();
        }

        /// <summary>
        /// Fills one row's name, icon, stars, quality frame, action button and rebirth label; each
        /// child is looked up separately and skipped when it is not found.
        /// </summary>
        private void SetupPet(Transform item, MAPNode pet)
        {
            Transform obj = item.FindChild("Name");
            UILabel label = obj != null ? obj.GetComponent<UILabel>() : null;
            if (label)
            {
                label.text = pet.Name;
            }

            obj = item.FindChild("Icon");
            UISprite icon = obj != null ? obj.GetComponent<UISprite>() : null;
            if (icon)
            {
                // 宠物都用自己的图
                UIResourPath.SetAllIcon(ResourceType.Item, icon, pet.Icon.ToString());
            }

            obj = item.FindChild("Star");
            if (obj)
            {
				// Star counts half-star steps, two per full star. For Star 7, star is 3, so stars
				// 1 to 3 are full, star 4 is half filled because 7 is odd, and star 5 is hidden.
				int star = (pet.Star / 2);
                for (int i = 1; i <= 5; i++)
                {
					Transform tf = obj.FindChild("Star"+i);
					Transform tfLight = tf == null ? null : tf.FindChild("Light");
					if (tfLight != null)
					{
						icon = tfLight.GetComponent<UISprite>();
						if (i <= star)
						{
							tfLight.gameObject.SetActive(true);
							icon.fillAmount = 1f;
						}
						else if (i == (star + 1) && ((pet.Star & 0x01) != 0))
						{
							tfLight.gameObject.SetActive(true);
							icon.fillAmount = 0.5f;
						}
						else
						{
							tfLight.gameObject.SetActive(false);
						}
					}
                }
            }

            obj = item.FindChild("Quality");
            icon = obj != null ? obj.GetComponent<UISprite>() : null;
            if (icon)
            {
                icon.spriteName = "Gridbak_" + pet.Quality;
            }

            obj = item.FindChild("Opt");
            if (obj)
            {
                UIEventListener listener = UIEventListener.Get(obj.gameObject);
                // The pet ID stored on the button is read back by OnClickOpt and OnUpdateOne.
                listener.parameter  = pet.ID;
                listener.onClick    = OnClickOpt;
            }

            obj   = item.FindChild("Opt/Text");
            label = obj != null ? obj.GetComponent<UILabel>() : null;
            if (label)
            {
                // Idle pets offer setting as assist; any other status offers cancelling.
                if (pet.Status == TState.Normal)
                {
                    label.text = TextManager.GetText_S(TextDef.MandP_AssistSet);
                }
                else
                {
                    label.text = TextManager.GetText_S(TextDef.MandP_AssistCancel);
                }
            }

            obj = item.FindChild("Reborn");
            label = obj != null ? obj.GetComponent<UILabel>() : null;
            if (label)
            {
                // Shows the rebirth count as +N, and only when it is above zero.
                label.text = string.Format("+{0}", pet.reBorn);
                label.gameObject.SetActive(pet.reBorn > 0);
            }
        }

        /// <summary>
        /// Fills m_maxAssist slots left to right with the pets in Assist state, in MAndPManager's
        /// list order.
        /// </summary>
        private void DisplayAssistPets()
        {
            List<MAPNode> list = Singleton<MAndPManager>.Instance.MAPetList;
            List<MAPNode> tAryAssist = new List<MAPNode>();

            int i;
            for (i = 0; i < list.Count; ++i)
            {
                if (list[i].Status == TState.Assist)
                    tAryAssist.Add(list[i]);
            }

            Transform content   = transform.FindChild("Anchor/Assist/List");
            GameObject item     = content != null && content.childCount > 0 ? content.GetChild(0).gameObject : null;
            UIScrollView uiScroll = content != null ? content.GetComponent<UIScrollView>() : null;

            // Returns before any layout when the list root, its template child or its scroll view
            // is missing.
            if(uiScroll == null || item == null || list == null)
                return;

            int j = 0;
            for (i = 0; i < m_maxAssist; ++i)
            {
                GameObject obj = null;
                if (j < content.childCount)
                {
                    obj = content.GetChild(j).gameObject;
                }
                else
                {
                    obj = NGUITools.AddChild(content.gameObject, item);
                    obj.name    = j.ToString();
                    obj.transform.parent = content;
                }
                // Slots step 100 units right from the left edge: with bounds 600 wide, slot 0 is
                // at x -350 and slot 1 at -250.
                obj.transform.localPosition = new Vector3(-uiScroll.bounds.size.x / 2 + 100 * (j-0.5f), 0, 0);
                obj.SetActive(true);
                if (i < tAryAssist.Count)
                {
                    SetupAssistPet(obj.transform, tAryAssist[i]);
                }
                else
                {
                    SetupAssistPet(obj.transform, null);
                }
                ++j;
            }

            for (i = j; i < content.childCount; ++i)
            {
                content.GetChild(i).gameObject.SetActive(false);
            }
            uiScroll.ResetPosition();
        }

        /// <summary>
        /// A null pet clears the slot's icon and frame sprites and hides the rebirth label.
        /// </summary>
        private void SetupAssistPet(Transform item, MAPNode pet)
        {
            Transform obj   = item.FindChild("Icon");
            UISprite icon     = obj != null ? obj.GetComponent<UISprite>() : null;
            if (icon)
            {
                if (pet != null)
                {
                    UIResourPath.SetAllIcon(ResourceType.Item, icon, pet.Icon.ToString());
                }
                else
                {
                    icon.spriteName = string.Empty;
                }
            }

            obj     = item.FindChild("Quality");
            icon	= obj != null ? obj.GetComponent<UISprite>() : null;
            if (icon)
            {
                if (pet != null)
                {
                    icon.spriteName = "Gridbak_" + pet.Quality;
                }
                else
                {
                    icon.spriteName = string.Empty;
                }
            }

			obj			= item.FindChild("Bg");
			UIEventListener listener = obj == null ? null : NGUITools.AddMissingComponent<UIEventListener>(obj.gameObject);
            if (listener)
            {
                // Empty slots carry ID 0; OnClickOpt sends nothing when no pet is found for the
                // ID.
                listener.parameter = (pet != null ? pet.ID : (ushort)0);
                listener.onClick   = OnClickOpt;
            }

            obj = item.FindChild("Reborn");
            obj.gameObject.SetActive(pet != null && pet.reBorn > 0);
            UILabel label = obj != null ? obj.GetComponent<UILabel>() : null;
            if (label && pet != null)
            {
                label.text = string.Format("+{0}", pet.reBorn);
            }
        }

        /// <summary>
        /// Lists the summed assist attributes from MAndPManager, skipping zero values and keys
        /// without a BattlePropInfo entry. j counts only the rows actually shown, so skipped
        /// entries leave no gaps; rows are 40 units apart.
        /// </summary>
        private void DisplayAllAttribute()
        {
            Transform content   = transform.FindChild("Anchor/AllProps/List");
            GameObject item     = content != null && content.childCount > 0 ? content.GetChild(0).gameObject : null;
            UIScrollView uiScroll = content != null ? content.GetComponent<UIScrollView>() : null;

            if(uiScroll == null || item == null)
                return;

            List<PropsDefine> list = new List<PropsDefine>();
            Singleton<MAndPManager>.Instance.GetAllAssistPros(list);

            int j = 0;
            int i;
            for (i = 0; i < list.Count; ++i)
            {
                PropsDefine pros = list[i];
                if (pros.value == 0) continue;

                BattlePropInfo info = BattlePropInfo.Get(pros.key);
                if (info == null)
                    continue;

                GameObject obj = null;
                if (j < content.childCount)
                {
                    obj = content.GetChild(j).gameObject;
                }
                else
                {
                    obj = NGUITools.AddChild(content.gameObject, item);
                    obj.name    = j.ToString();
                    obj.transform.parent = content;
                }
                obj.SetActive(true);
                obj.transform.localPosition = new Vector3(0, uiScroll.bounds.size.y / 2 - 40 * (j - 0.5f), 0);
                Transform tf    = obj.transform;
                // Key 18 gets the localized quality text instead of the table description.
                tf.FindChild("Label").GetComponent<UILabel>().text = (pros.key == 18 ? TextManager.GetText_S(TextDef.MAndP_Quality) : info.desc);
                tf.FindChild("Value").GetComponent<UILabel>().text = UIData.GetAttributrInfo(info.display, pros.value);
                ++j;
            }

            for (i = j; i < content.childCount; ++i)
            {
                content.GetChild(i).gameObject.SetActive(false);
            }
            uiScroll.ResetPosition();
        }

        /// <summary>
        /// Asks for a status change for the clicked pet: 1 when the pet is idle, 0 otherwise.
        /// </summary>
        private void OnClickOpt(GameObject go)
        {
            UIEventListener listener = go.GetComponent<UIEventListener>();
            if (listener)
            {
                ushort id       = (ushort)listener.parameter;
                MAPNode pet     = Singleton<MAndPManager>.Instance.GetInfoByID(id);
                if (pet != null)
                {
                    Network.Messages.U2GS_PetBattle req = new Network.Messages.U2GS_PetBattle();
                    req.m_petID     = id;
                    req.m_status    = (pet.Status == TState.Normal ? (byte)1 : (byte)0);
                    Network.Networker.Instance.SendMessage(req);
                }
            }
        }

        /// <summary>
        /// Pairs a pet with its assist value so DisplayPets can sort without looking the value up
        /// again.
        /// </summary>
        private class TTmpNode
        {
            public int          m_assist;
            public MAPNode      m_node;
        }
	}
}
