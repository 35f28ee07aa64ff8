using Common;
using UnityEngine;

// The start screen's background, shown from boot until the game world takes over.
public class StartBgPanel : UIScene
{
    public const string Path = "UI/Panel/Start/StartBgPanel";
    public const string BackgroundTexture = "Textures/UI/StartBg";

    public static StartBgPanel Open()
    {
        StartBgPanel panel = UIManager.Instance.FindUISceneByType<StartBgPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<StartBgPanel>(Path, false, true);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }
        return panel;
    }

    // The texture arrives later; if the panel has gone by then, the texture is given back.
    protected override void OnStart()
    {
        base.OnStart();
        TextureLoader.AsyncLoadTexture(BackgroundTexture, o =>
        {
            Texture2D tex = o as Texture2D;
            StartBgPanel panel = UIManager.Instance.FindUISceneByType<StartBgPanel>();
            if (panel != null)
            {
                panel.AddDynaUsedTextures(tex);
                panel.GetChildComponent<UITexture>("Background").mainTexture = tex;
            }
            else
            {
                TextureLoader.UnloadTexture(ref tex);
            }
        });
    }
}
