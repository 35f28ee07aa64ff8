/*
 * Shows the details of the manager's current battle pet: the player level, the name coloured by
 * quality, the battle value, the reborn count, the conversion text, the time left for special
 * pets, the rebirth material and a rotatable 3D preview. Awake caches child widgets and subscribes
 * to update signals, and Start fills everything through UpdataUI. UpdataUI compares the incoming
 * node with the ID and reborn level it remembered last time, and rebuilds the preview model or its
 * back-slot equipment only when those change. The reborn button sends a rebirth request when the
 * bag holds enough material, and otherwise opens an item jump. A reborn signal for the shown pet
 * plays an effect on the preview.
 */
using Common;
using Common.UIAvataPreview;
using Game;
using Locale;
using UILib;
using UniScene;
using UniScene.VFX;
using UnityEngine;

namespace MountAndPet
{
    public class MAndPInfoPanel : MonoBehaviour
    {
        private Transform m_model;
        private UILabel m_level;
        private UILabel m_name;
        private UILabel m_battleValue;
        private UILabel m_reborn;
        private UILabel m_convertDes;
        private UILabel m_restrictTime;
        /// <summary>
        /// Prefix for the time-limit label, read from the label's own text in Awake.
        /// </summary>
        private string m_restrictTimeStr;
        private UILabel m_stuffValue;
        private UISprite m_stuffIcon;
        private int m_stuffNumberAll;
        private int m_stuffNumber;
        private int m_stuffID;
        private Transform m_buttonReborn;
        private Transform m_buttonRename;
        private MAndPInfoBasePanel m_baseInfoPanel;
        /// <summary>
        /// Format template taken from the battle value label's initial text; the value is placed
        /// into it.
        /// </summary>
        private string m_battleString = string.Empty;
        private MAPNode m_data;
        /// <summary>
        /// Reborn level and pet ID of the last node shown, used to skip rebuilding the preview when
        /// they have not changed.
        /// </summary>
        private byte m_postReBorn;
        private ushort m_postID;
        public static string RebornEffectPath = "eternal/ns_4";
        private BindVFXContainer m_vfxCont = new BindVFXContainer();

        private PetSkinUI m_roleSkinUi;

        private void UpdataUI(MAPNode info)
        {
            if (info != null)
            {
                // The level shown belongs to the local player's base properties, not to the pet
                // node.
                m_level.text = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level).ToString();
                m_name.text = info.Name;
                m_name.color = Goods.GoodsValue.GetColor(info.Quality);
                m_battleValue.text = string.Format(m_battleString, Singleton<MAndPManager>.Instance.GetCurBattleValue());
                m_reborn.text = string.Format(TextManager.GetText_S(TextDef.MnP_Reborn), info.reBorn);
                m_convertDes.text = string.Format(TextManager.GetText_S(TextDef.MAndP_Text18), UIData.GetAttributrInfo(2, info.ConvertRate, false));
                m_restrictTime.gameObject.SetActive(info.IsSpecial);
                if (info.IsSpecial)
                {
                    // Remaining time is expiry minus server time. For example, expiry 1000 and
                    // server time 1200 gives -200, which is clamped to 0 so the ulong cast below
                    // shows zero rather than a huge value.
                    long time = (long)(info.Time - GameTime.GetCurServeTime);
                    if (time < 0)
                    {
                        time = 0;
                    }
                    m_restrictTime.text = string.Format("{0}{1}", m_restrictTimeStr, GameTime.GetTimeDescrip((ulong)time));
                }
                DisplayStuffUI(info);

                m_baseInfoPanel.UpdataUI(info, false);

                // A null m_data means this is the first call, so the preview is built even when
                // the ID matches the default.
                if (m_data == null || m_postID != info.ID)
                {
                    if (m_roleSkinUi != null)
                        m_roleSkinUi.Destroy();

                    m_roleSkinUi = new PetSkinUI(info.ID);

                    if(m_roleSkinUi != null && m_roleSkinUi.root != null)
                    {
                        // The root scale is 110 times the pet's UI scale, so a UIModelScale of 0.5
                        // gives 55.
                        float scale = 110f * info.UIModelScale;
                        m_model.localScale = scale * Vector3.one;
                        m_model.localRotation = Quaternion.Euler(0f, -140f, 0f);
                        m_roleSkinUi.root.parent = m_model;
                        Common.UnityUtils.Reset(m_roleSkinUi.root);
                        m_roleSkinUi.Play("idle", WrapMode.Loop,true, 0.1f, 1f, 0f);
                    }

                    m_roleSkinUi.SetEnhanceLevel(PelnoTra.LPersistentData.props.minEnhanceLevel);
                }

                // The back-slot equipment follows the reborn level, so it is refreshed only on the
                // first call or when the reborn level has changed.
                if (m_data == null || m_postReBorn != info.reBorn)
                        m_roleSkinUi.SetEquipData(SlotType.st_Back, info.reBorn);
            }
            // m_data is stored even when info is null, but the remembered ID and reborn level keep
            // their previous values in that case.
            this.m_data = info;
            if (info != null)
            {
                m_postReBorn = info.reBorn;
                m_postID = info.ID;
            }
        }

        private void Awake()
        {
            // These two subscriptions last for the object's lifetime and are removed in OnDestroy.
            // The reborn signal is hooked only while the panel is enabled.
            Sig.MountAndPet.slot_OnUpdateOne += NoticeUpdateOne;
            Sig.property.slot_AttributeChange_UInt64 += NoticeBattleValue;
            m_buttonRename = transform.Find("Info/ButtonName");
            m_model = transform.Find("Info/Preview/Role");
            m_level = transform.Find("Info/Level/Value").GetComponent<UILabel>();
            m_name = transform.Find("Info/ButtonName/Name").GetComponent<UILabel>();
            m_reborn = transform.Find("Info/reborn").GetComponent<UILabel>();
            m_convertDes = transform.Find("Info/ConvertDes").GetComponent<UILabel>();
            m_restrictTime = transform.Find("Info/TimeRestrict").GetComponent<UILabel>();
            m_battleValue = transform.Find("Info/BattleValue").GetComponent<UILabel>();
            // The templates must be read here, before UpdataUI overwrites the label texts.
            m_battleString = m_battleValue.text;
            m_restrictTimeStr = m_restrictTime.text;
            m_baseInfoPanel = transform.Find("MAndPInfoBasePanel").GetComponent<MAndPInfoBasePanel>();
            m_stuffValue = transform.Find("Info/Stuff/Value").GetComponent<UILabel>();
            m_stuffIcon = transform.Find("Info/Stuff/Icon").GetComponent<UISprite>();
            m_buttonReborn = transform.Find("Info/ButtonReborn");
            UIEventListener.Get(m_buttonReborn.gameObject).onClick += OnButtonReborn;
            UIEventListener.Get(transform.Find("Info/Stuff").gameObject).onClick += OnButtonStuff;
            UIEventListener.Get(m_buttonRename.gameObject).onClick += OnButtonRename;
            // onDrag is assigned rather than added, so it replaces any earlier drag handler on
            // this object.
            UIEventListener.Get(transform.Find("Info/Preview/Drag").gameObject).onDrag = OnDragWhirl;
        }

        private void OnDestroy()
        {
            Sig.MountAndPet.slot_OnUpdateOne -= NoticeUpdateOne;
            Sig.property.slot_AttributeChange_UInt64 -= NoticeBattleValue;
            if (m_roleSkinUi != null)
                m_roleSkinUi.Destroy();
            if (m_vfxCont != null)
            {
                m_vfxCont.StopAll();
            }
        }

        private void Start()
        {
            UpdataUI(Singleton<MAndPManager>.Instance.CurBattleInfo);
        }

        private void OnEnable()
        {
            // Restarts the looping idle animation on the existing preview when the panel is shown
            // again.
            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                Animation a = m_roleSkinUi.root.GetComponent<Animation>();
                if (a != null)
                {
                    a.wrapMode = WrapMode.Loop;
                    a.Play("idle");
                    a.cullingType = AnimationCullingType.BasedOnRenderers;
                }
            }
            if (m_data != null)
            {
                // Recomputes the material counts, because the bag contents may have changed while
                // the panel was hidden.
                DisplayStuffUI(m_data);
            }
            Sig.MountAndPet.slot_PetReborn += NoticeReborn;
        }
        private void OnDisable()
        {
            Sig.MountAndPet.slot_PetReborn -= NoticeReborn;
            if (m_vfxCont != null)
            {
                m_vfxCont.StopAll();
            }
        }
        private void Update()
        {
            if (m_roleSkinUi != null)
                m_roleSkinUi.Update();
        }

        private void OnDragWhirl(GameObject go, Vector2 m)
        {
            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                // Horizontal drag spins the model about its Y axis; a drag of 10 on x rotates it
                // by -10 degrees.
                m_roleSkinUi.root.transform.Rotate(0f, -m.x, 0f);
            }
        }

        private void NoticeUpdateOne(MAPNode info)
        {
            // Updates for other pets are ignored; only the current battle pet refreshes this
            // panel.
            if (Singleton<MAndPManager>.Instance.CurBattleInfo != null && Singleton<MAndPManager>.Instance.CurBattleInfo.ID == info.ID)
            {
                UpdataUI(info);
            }
        }

        private void NoticeBattleValue(PelnoTra.Character character, RolebaseAttribute type, ulong value)
        {
            if (character == null)
                return;
            // Only the local character's pet force attribute changes the battle value text.
            if(character.IsLocal() && type == RolebaseAttribute.PriProp_PetForce)
            {
                m_battleValue.text = string.Format(m_battleString, value);
            }
        }

        private void NoticeReborn(MAPNode info)
        {
            if(m_data != null && m_data.ID == info.ID)
            {
                if (m_vfxCont != null)
                {
                    m_vfxCont.StopAll();
                }
                // Any running effect is stopped first, so repeated reborn signals do not stack
                // effects; the new effect plays 3 units below the model.
                m_vfxCont.Bind(m_model);
                m_vfxCont.Play(RebornEffectPath, true, m_model, null, LayerUtils.UIRole, 1, 0.6f, new Vector3(0f, -3f, 0f), true, false);
            }
        }

        private void OnButtonRename(GameObject go)
        {
            if (Singleton<MAndPManager>.Instance.CurBattleInfo != null)
            {
                MAndPReNamePanel.Open(Singleton<MAndPManager>.Instance.CurBattleInfo);
            }
        }

        private void OnButtonStuff(GameObject go)
        {
            Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(m_stuffID, go);
        }

        private void OnButtonReborn(GameObject go)
        {
            // When the bag holds at least the needed amount, a request is sent, throttled by a 0.5
            // s operation cooldown. Otherwise the player is sent to where the material can be
            // obtained.
            if (m_stuffNumberAll >= m_stuffNumber)
            {
                if (m_data != null)
                {
                    if (!OperateCD.OpCdHandle(OperateCD.OpKey.RawPet_Req, true, 0.5f))
                    {
                        return;
                    }
                    Network.Messages.U2GS_RawPet msg = new Network.Messages.U2GS_RawPet();
                    msg.m_petID = m_data.ID;
                    Network.Networker.Instance.SendMessage(msg);
                }
            }
            else
            {
                ItemJumpPanel.ItemJump(m_stuffID, UIPanelName.MAndPPanel);
            }
        }

        private void DisplayStuffUI(MAPNode info)
        {
            // The counters are reset first, so a pet with no table entry or avatar ends with item
            // ID 0 and a need of 0.
            m_stuffID = 0;
            m_stuffNumber = 0;
            m_stuffNumberAll = 0;
            Database.Pet pet = Database.Pet.Get((int)info.ID);
            if (pet != null && pet.avatar != null)
            {
                MAndPAttributePanel.GetStuffIDAndNumber(pet.avatar, info.reBorn, ref m_stuffNumber, ref m_stuffID);
            }
            Database.Item temp = Database.Item.Get(m_stuffID);
            if (temp != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Item, m_stuffIcon, temp.iconPath.ToString());
            }
            m_stuffNumberAll = Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(m_stuffID);
            UILabelTool.SetMaterial(m_stuffValue, m_stuffID, m_stuffNumber);
            // Rebirth is possible only for a lit pet below the maximum reborn level. Otherwise the
            // material text becomes "-/-" and the button is greyed, with its collider off so it
            // cannot be clicked.
            bool enable = info.IsLight && (info.reBorn < Singleton<MAndPManager>.Instance.MaxRebornLevel);
            if (enable == false)
            {
                m_stuffValue.text = "-/-";
            }
            m_buttonReborn.GetComponent<UISprite>().color = enable ? Color.white : Color.gray;
            m_buttonReborn.GetComponent<BoxCollider>().enabled = enable;
        }
    }
}
