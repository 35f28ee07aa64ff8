/*
 * Shows one pet's surface view: its name in a quality colour, its conversion rate, the time left
 * for special pets, the material cost of the next rebirth, and a 3D model that can be turned by
 * dragging. OnUpdatePet is the entry point. It remembers the last node, ID and rebirth level it
 * showed, so the model is rebuilt only when the pet ID changes, and equipment is reapplied when
 * the ID or rebirth level changes. DisplayStuffUI works out the material and its required count,
 * and the Reborn button either sends a rebirth request or jumps to a way of getting the item.
 * While enabled, the panel listens for the pet-reborn signal and plays an effect on the model when
 * the signal matches the shown pet.
 */
using Common;
using Database;
using Game;
using Goods;
using PelnoTra;
using Locale;
using MaskWordsDll;
using Network;
using Network.Messages;
using UniScene;
using UniScene.VFX;
using UnityEngine;

namespace MountAndPet
{
    public class MAndPSurfacePanel : UIScene
    {
        private Transform m_model;
        private UILabel m_name;
        private UILabel m_convertDes;
        private UILabel m_restrictTime;
        /// <summary>
        /// Prefix text read from the time label in Awake, before OnUpdatePet overwrites that label.
        /// </summary>
        private string m_restrictTimeStr;
        private UILabel m_stuffValue;
        private UISprite m_stuffIcon;
        /// <summary>
        /// m_stuffNumberAll is the count held in the bag and m_stuffNumber is the count needed;
        /// DisplayStuffUI refreshes both, and OnButtonReborn compares them.
        /// </summary>
        private int m_stuffNumberAll;
        private int m_stuffNumber;
        private int m_stuffID;
        private Transform m_buttonReborn;

        /// <summary>
        /// The last node shown, with its rebirth level and ID kept beside it; OnUpdatePet compares
        /// the next call against these to decide what to rebuild.
        /// </summary>
        private MAPNode m_data;
        private byte m_postReBorn = 0;
        private ushort m_postID = 0;
        private PetSkinUI m_roleSkinUi;

        private BindVFXContainer m_vfxCont = new BindVFXContainer();

        public void OnUpdatePet(MAPNode info)
        {
            // 刷新信息
            m_name.text = info.Name;
            m_name.color = GoodsValue.GetColor(info.Quality);
            m_convertDes.text = string.Format(TextManager.GetText_S((TextDef)390521), UIData.GetAttributrInfo(2, info.ConvertRate));

            // 限时信息
            m_restrictTime.gameObject.SetActive(info.IsSpecial);

            if (info.IsSpecial)
            {
                // An expired pet gives a negative remainder; it is clamped to 0 so the ulong cast
                // below cannot turn it into a huge duration.
                long time = (long)(info.Time - GameTime.GetCurServeTime);
                if (time < 0)
                {
                    time = 0;
                }

                // The label becomes the saved prefix followed by the formatted remaining time.
                m_restrictTime.text = string.Format("{0}{1}", m_restrictTimeStr, GameTime.GetTimeDescrip((ulong)time));
            }

            // 材料信息
            DisplayStuffUI(info);

            // 模型更新
            if ((m_data == null) || (m_postID != info.ID))
            {
                // The previous skin is destroyed before it is replaced, so the old model does not
                // stay parented under m_model.
                if (m_roleSkinUi != null)
                {
                    m_roleSkinUi.Destroy();
                }

                m_roleSkinUi = new PetSkinUI(info.ID);

                if ((m_roleSkinUi != null) && (m_roleSkinUi.root != null))
                {
                    float scale = 110;  // 宠物模型过小，调整为角色大小
                    // The fixed factor is multiplied by the pet's own UI scale; for example, a
                    // UIModelScale of 0.5 gives a uniform scale of 55.
                    this.m_model.localScale = scale * info.UIModelScale * Vector3.one;
                    this.m_model.localRotation = Quaternion.Euler(0, -140, 0);
                    m_roleSkinUi.root.parent = m_model;
                    m_roleSkinUi.root.Reset();
                    m_roleSkinUi.Play("idle", WrapMode.Loop);
                }

                // This runs for every new skin, even when its root was missing and it was never
                // attached.
                m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
            }

			// Equipment is reapplied on the first show, when the pet changed, or when the rebirth
			// level changed.
			if ((m_data == null) || (m_postReBorn != info.reBorn) || (m_postID != info.ID))
            {
                // 装备更新-变更
                m_roleSkinUi.SetEquipData(1, info.reBorn);
            }

            // The current values are stored only after both comparisons above, so each call
            // compares against the previous call.
            m_data = info;
            m_postReBorn = info.reBorn;
            m_postID = info.ID;
        }

        #region MonoBehaviour

		private void Awake()
        {
            this.m_model = transform.Find("Preview/Role");
            this.m_name = transform.Find("Name").GetComponent<UILabel>();
            this.m_convertDes = transform.Find("ConvertDes").GetComponent<UILabel>();
            this.m_restrictTime = transform.Find("TimeRestrict").GetComponent<UILabel>();
            this.m_restrictTimeStr = m_restrictTime.text;
            this.m_stuffValue = transform.Find("Stuff/Value").GetComponent<UILabel>();
            this.m_stuffIcon = transform.Find("Stuff/Icon").GetComponent<UISprite>();
            this.m_buttonReborn = transform.Find("ButtonReborn");
            UIEventListener.Get(this.m_buttonReborn.gameObject).onClick += OnButtonReborn;
            UIEventListener.Get(transform.Find("Stuff").gameObject).onClick += OnButtonStuff;
            UIEventListener.Get(transform.Find("ButtonDetail").gameObject).onClick += OnButtonDetail;
            // A drag on the preview area turns the model; see OnDragWhirl.
            UIEventListener.Get(transform.Find("Preview/Drag").gameObject).onDrag = OnDragWhirl;
		}

        void OnDestroy()
        {
            // 关闭
            if (m_roleSkinUi != null)
            {
                m_roleSkinUi.Destroy();
            }

            if (m_vfxCont != null)
            {
                m_vfxCont.StopAll();
            }
        }

		private void Start()
		{
            base.Start();
            TextureLoader.AsyncLoadTexture("Textures/UI/Mount_bak", retObject =>
            {
                Texture2D tex = retObject as Texture2D;
                if (tex != null)
                {
                    // The load may finish after the panel is destroyed; in that case the texture
                    // is unloaded instead of being recorded in m_dynaUsedTextures and shown.
                    if (m_dynaUsedTextures != null && this != null && this.transform != null)
                    {
                        m_dynaUsedTextures.Add(tex);

                        Transform t1 = this.transform.FindChild("Texture");
                        if (t1 != null)
                        {
                            UITexture tt = t1.GetComponent<UITexture>();
                            if (tt != null)
                            {
                                tt.mainTexture = tex;
                            }
                        }
                    }
                    else
                    {
                        TextureLoader.UnloadTexture(ref tex);
                    }
                }
            });
		}

        void OnEnable()
        {
            Animation anim;
            // When the panel is shown again, the looping idle clip is restarted on the existing
            // model.
            if ((m_roleSkinUi != null) && (m_roleSkinUi.root != null))
            {
                anim = m_roleSkinUi.root.GetComponent < Animation>();
                if (anim != null)
                {
                    anim.wrapMode = WrapMode.Loop;
                    anim.Play("idle");
                    anim.cullingType = AnimationCullingType.BasedOnRenderers;
                }
            }

            // Material counts are recomputed on every show, because the bag may have changed while
            // the panel was hidden.
            if (m_data != null)
            {
                DisplayStuffUI(m_data);
            }

            // This subscription is paired with the removal in OnDisable, so rebirth effects play
            // only while the panel is visible.
            Sig.MountAndPet.slot_PetReborn += NoticeReborn;
        }

        void OnDisable()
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
            {
                m_roleSkinUi.Update();
            }
        }
        #endregion

        #region 事件
        private void OnDragWhirl(GameObject go, Vector2 m)
        {
            if ((m_roleSkinUi != null) && (m_roleSkinUi.root != null))
            {
                // A horizontal drag turns the model about its Y axis by the opposite of the drag
                // delta; a drag of 10 to the right turns it by -10 degrees.
                m_roleSkinUi.root.transform.Rotate(0, -m.x, 0);
            }
        }

        private void OnButtonStuff(GameObject go)
        {
            Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(m_stuffID, go, true);
        }

        private void OnButtonReborn(GameObject go)
        {
            // With enough material the rebirth request is sent; otherwise the player is sent to
            // obtain it. For example, holding 3 when 5 are needed opens the item jump.
            if (m_stuffNumberAll >= m_stuffNumber)
            {// 数量
                if (m_data != null)
                {
                    // The 0.5-second operation cooldown blocks repeated requests from rapid
                    // clicks.
                    if (!OperateCD.OpCdHandle(0, true, 0.5f))
                    {
                        return;
                    }

                    U2GS_RawPet send = new U2GS_RawPet();
                    send.m_petID = m_data.ID;
                    Network.Networker.Instance.SendMessage(send);
                }
            }
            else
            {// 快捷购买
                ItemJumpPanel.ItemJump(m_stuffID, new UIPanelName[] { UIPanelName.MAndPPanel });
            }
        }


        private void OnButtonDetail(GameObject go)
        {
            MAndPDetailPanel.Open(m_data);
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// The three material fields are reset first; if the pet has no record or avatar, the
        /// material ID stays 0 and the counts are read for item 0.
        /// </summary>
        private void DisplayStuffUI(MAPNode info)
        {
            m_stuffID = 0;
            m_stuffNumber = 0;
            m_stuffNumberAll = 0;

            Database.Pet pet = Database.Pet.Get((int)info.ID);
            if (pet != null && pet.avatar != null)
            {
                MAndPAttributePanel.GetStuffIDAndNumber(pet.avatar, info.reBorn, ref m_stuffNumber, ref m_stuffID);
            }

            Database.Item itemInfo = Database.Item.Get(m_stuffID);
            if (itemInfo != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Item, m_stuffIcon, itemInfo.iconPath.ToString());
            }

            m_stuffNumberAll = BackpackInfoManager.Instance.GetItemCountInBag(m_stuffID);
            UILabelTool.SetMaterial(m_stuffValue, m_stuffID, m_stuffNumber);

            // The panel is locked when the pet is not lit or has reached the maximum rebirth
            // level. It then shows "-/-", and the disabled collider keeps clicks from reaching
            // OnButtonReborn.
            bool islock = !info.IsLight || (info.reBorn >= MAndPManager.Instance.MaxRebornLevel);
            if (islock)
            {
                m_stuffValue.text = "-/-";
            }

            m_buttonReborn.GetComponent<UISprite>().color = islock ? Color.gray : Color.white;
            m_buttonReborn.GetComponent<BoxCollider>().enabled = !islock;
        }

        private void NoticeReborn(MAPNode info)
        {
            // Rebirth notices for other pets are ignored; only the pet on display gets the effect.
            if ((m_data != null) && (m_data.ID == info.ID))
            {
                if (m_vfxCont != null)
                {
                    m_vfxCont.StopAll();
                }

                m_vfxCont.Bind(m_model);
                // Any effect already playing is stopped first, and the new one is bound to the
                // model, placed 3 units below it.
                m_vfxCont.Play(MAndPInfoPanel.RebornEffectPath, true, m_model, null, LayerUtils.UIRole, 1.0f, 0.6f, new Vector3(0, -3.0f, 0));
            }
        }
        #endregion
    }
}
