/*
 * Opens the rename dialog for one MAPNode, or reuses an open one, and fills its input with the
 * pet's current name. On OK it sends a PetReName with the pet's ID and the trimmed new name, then
 * closes.
 */
using Common;
using Network;
using Network.Messages;
using UnityEngine;

namespace MountAndPet
{
    // Renames a pet: the typed name goes to the server, whose answer renames it in MAndPManager.
    public class MAndPReNamePanel : UIScene
    {
        public const string Path = "UI/Panel/MountAndPet/MAndPReNamePanel";

        private MAPNode m_data;

        public static MAndPReNamePanel Open(MAPNode info)
        {
            MAndPReNamePanel panel = Singleton<UIManager>.Instance.FindUISceneByType<MAndPReNamePanel>();
            if (panel == null)
            {
                panel = Singleton<UIManager>.Instance.OpenScene<MAndPReNamePanel>(Path, true, true, true);
            }
            // This is set on every Open, also when the panel is reused, so OK always acts on the
            // last pet passed in.
            panel.m_data = info;
            panel.GetChildComponent<UILabel>("Anchor/Input/Label").text = info.Name;
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/ButtonOK").gameObject).onClick += OnOK;
            UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += go => Singleton<UIManager>.Instance.CloseScene(this);
        }

        void OnOK(GameObject go)
        {
            string name = GetChildComponent<UILabel>("Anchor/Input/Label").text.Trim();
            // An empty or unchanged name sends nothing, but the dialog still closes below.
            if (name.Length > 0 && name != m_data.Name)
            {
                PetReName msg = new PetReName();
                msg.m_petID = m_data.ID;
                msg.m_name = name;
                Networker.Instance.SendMessage(msg);
            }
            Singleton<UIManager>.Instance.CloseScene(this);
        }
    }
}
