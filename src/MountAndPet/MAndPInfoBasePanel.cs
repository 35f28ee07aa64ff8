using UnityEngine;

namespace MountAndPet
{
    /// <summary>
    /// The chosen pet's side of a tab: its stars and attributes (Attribute), its training
    /// (UpProps, in the list only), its model and rebirth (Surface, when asked for) and the skill
    /// reroll button.
    /// </summary>
    public class MAndPInfoBasePanel : MonoBehaviour
    {
        private MAndPAttributePanel m_attribute;
        private MAndPSurfacePanel m_surface;
        private PetUpProps m_upProps;
        private MAPNode m_data;

        void Awake()
        {
            m_attribute = transform.Find("Attribute").GetComponent<MAndPAttributePanel>();
            Transform surface = transform.Find("Surface");
            m_surface = surface != null ? surface.GetComponent<MAndPSurfacePanel>() : null;
            Transform upProps = transform.Find("UpProps");
            m_upProps = upProps != null ? upProps.GetComponent<PetUpProps>() : null;
            UIEventListener.Get(transform.Find("ButtonSkill").gameObject).onClick += OnButtonSkill;
        }

        // The info tab has a model of its own, so it leaves the surface out.
        public void UpdataUI(MAPNode info, bool showSurface)
        {
            m_data = info;
            m_attribute.OnUpdatePet(info);
            if (m_upProps != null)
            {
                m_upProps.OnUpdatePet(info);
            }
            if (m_surface != null)
            {
                m_surface.gameObject.SetActive(showSurface);
                if (showSurface)
                {
                    m_surface.OnUpdatePet(info);
                }
            }
        }

        void OnButtonSkill(GameObject go)
        {
            if (m_data != null && m_data.IsLight)
            {
                RideablePetSkillUpPanel.Open(m_data);
            }
        }
    }
}
