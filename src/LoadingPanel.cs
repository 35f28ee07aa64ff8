using Common;

// The loading screen; it opens on the OpenLoadingPanel signal and the launch states close it.
public class LoadingPanel : UIScene
{
    public const string Path = "UI/Panel/Loading/LoadingPanel";

    public static LoadingPanel Open()
    {
        LoadingPanel panel = UIManager.Instance.FindUISceneByType<LoadingPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<LoadingPanel>(Path, true, true);
        }
        return panel;
    }
}
