/*
 * Shows one pet's name, star and rebirth in a panel that is opened once and refilled on every Open
 * call. The panel closes from its close button.
 */
using Common;
using UnityEngine;

namespace MountAndPet
{
    // A pet's details: name, star and rebirth levels.
    public class MAndPDetailPanel : UIScene
    {
        public const string Path = "UI/Panel/MountAndPet/MAndPDetailPanel";

        public static MAndPDetailPanel Open(MAPNode info)
        {
            MAndPDetailPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<MAndPDetailPanel>();
            if (panel == null)
            {
                panel = Singleton<UIManager>.Instance.OpenScene<MAndPDetailPanel>(Path, true, true, true);
            }
            panel.GetChildComponent<UILabel>("Anchor/Name").text = info.Name;
            panel.GetChildComponent<UILabel>("Anchor/Star").text = info.Star.ToString();
            // Rebirth is shown with a plus sign, so reBorn 2 reads +2.
            panel.GetChildComponent<UILabel>("Anchor/Reborn").text = string.Format("+{0}", info.reBorn);
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += go => Singleton<UIManager>.Instance.CloseScene(this);
        }
    }
}
