/*
 * Shows a title and a text in one panel: Open reuses the panel already up or opens a new one, then
 * fills both labels, and the close button wired in Awake closes it.
 */
using Common;
using UnityEngine;

// A titled text of properties, closed by its button.
public class ViewPropertiesPanel : UIScene
{
    public const string Path = "UI/Panel/Common/ViewPropertiesPanel";

    public static ViewPropertiesPanel Open(string title, string text)
    {
        ViewPropertiesPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<ViewPropertiesPanel>();
        // A second Open while the panel is up replaces its title and text.
        if (panel == null)
        {
            panel = Singleton<UIManager>.Instance.OpenScene<ViewPropertiesPanel>(Path, true, true);
        }
        panel.GetChildComponent<UILabel>("Anchor/Title").text = title;
        panel.GetChildComponent<UILabel>("Anchor/Text").text = text;
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += go => Singleton<UIManager>.Instance.CloseScene(this);
    }
}
