using Common;
using UnityEngine;

namespace MountAndPet
{
    /// <summary>
    /// The pet screen: the tabs under Option (List, Info, Assist) each show their panel, the pet
    /// list, the battle pet's info or the assist pets.
    /// </summary>
    public class MAndPPanel : UIScene
    {
        public const string Path = "UI/Panel/MountAndPet/MAndPPanel";

        public static MAndPPanel Open()
        {
            MAndPPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<MAndPPanel>();
            if (panel == null)
            {
                panel = Singleton<UIManager>.Instance.OpenScene<MAndPPanel>(Path, true, true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }
            return panel;
        }

        void Awake()
        {
            foreach (Transform tab in transform.Find("Option"))
            {
                tab.GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnChoiceType));
            }
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick += OnClose;
        }

        // The tab's panel is named MAndP<tab>Panel or MAndP<tab>PetPanel.
        void OnChoiceType()
        {
            UIToggle tab = UIToggle.current;
            Transform panel = transform.Find("MAndP" + tab.name + "Panel") ?? transform.Find("MAndP" + tab.name + "PetPanel");
            panel.gameObject.SetActive(tab.value);
        }

        void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }
    }
}
