using System.Collections.Generic;
using UnityEngine;

namespace PelnoTra
{
    /// <summary>
    /// A role's model shown in a panel, with its career's body and the equipment and fashion worn.
    /// Models are art, so the career's model path loads as a blank placeholder.
    /// </summary>
    public class RoleSkinUI
    {
        public const string ModelRoot = "Model/Role/";

        public Transform root;
        public int[] m_equips;
        public int m_wingModelId;
        public int m_enhanceLevel;
        public readonly Dictionary<RoleSkin.EquipType, int> m_fashions = new Dictionary<RoleSkin.EquipType, int>();
        private string m_anim;

        public RoleSkinUI(Career career, int weapon, int offhand, int body)
        {
            m_equips = new int[] { weapon, offhand, body };
            GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(ModelRoot + (int)career);
            GameObject go = Object.Instantiate(prefab);
            Common.UnityUtils.SetLayer(go, UniScene.LayerUtils.UIRole);
            root = go.transform;
        }

        public void SetWingModelId(int id)
        {
            m_wingModelId = id;
        }

        // Fashion id 0 shows the equipment again.
        public void SetFashionId(RoleSkin.EquipType type, int id)
        {
            m_fashions[type] = id;
        }

        public void SetEnhanceLevel(int level)
        {
            m_enhanceLevel = level;
        }

        public void Play(string anim, WrapMode mode, bool crossFade = false, float fadeTime = 0f, float speed = 1f, float startTime = 0f)
        {
            m_anim = anim;
            UpdateAnimation();
        }

        // Keeps the asked animation playing on the model.
        public void UpdateAnimation()
        {
            Animation a = root.GetComponent<Animation>();
            if (a != null && !a.IsPlaying(m_anim))
            {
                a.Play(m_anim);
            }
        }

        // A placeholder model has nothing to move each frame.
        public void Update()
        {
        }

        public void Destroy()
        {
            if (root != null)
            {
                Object.Destroy(root.gameObject);
            }
            root = null;
        }
    }
}
