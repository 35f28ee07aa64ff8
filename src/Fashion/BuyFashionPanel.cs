/*
 * Opens or reuses the fashion purchase panel and fills its name and icon from a FashionData for
 * the player's career; the close button closes the panel.
 */
using Common;
using UnityEngine;

namespace Fashion
{
    // The fashion to buy or renew, by name and icon.
    public class BuyFashionPanel : UIScene
    {
        public const string Path = "UI/Panel/Fashion/BuyFashionPanel";

        public FashionData m_data;

        public static BuyFashionPanel Open(FashionData data)
        {
            BuyFashionPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<BuyFashionPanel>();
            if (panel == null)
            {
                panel = Singleton<UIManager>.Instance.OpenScene<BuyFashionPanel>(Path, true, true);
            }
            panel.m_data = data;
            int career = ItemCheck.GetCareer;
            // Name and IconAry hold one entry per career plus index 0, so the career value indexes
            // them directly; e.g. career 2 reads Name[2], the second entry of the table's name
            // list.
            panel.GetChildComponent<UILabel>("Anchor/Name").text = data.Name[career];
            UIResourPath.SetAllIcon(ResourceType.Item, panel.GetChildComponent<UISprite>("Anchor/Icon"), data.IconAry[career].ToString());
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += go => Singleton<UIManager>.Instance.CloseScene(this);
        }
    }
}
