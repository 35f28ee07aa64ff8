using Common;
using UnityEngine;

// Shows or closes the countdown panel of a duel or battle.
public class CountDownPanelLogic
{
    public void SetCountDown(bool show, DuelCountDownState state, int seconds)
    {
        CountDownPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel();
        if (!show)
        {
            UIManager.Instance.CloseScene(panel);
            return;
        }
        if (panel == null)
        {
            panel = Open();
        }
        panel.SetCountDown(state, seconds);
    }

    // On a chain of its own: it shows while a battle hides the other chains, and the panels of the
    // base chain stay as they are.
    private static CountDownPanel Open()
    {
        UIManager.Instance.Initialize();
        UISceneChain chain = UIManager.Instance.canvas.CreateChain();
        GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(CountDownPanel.Path);
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.name = prefab.name;
        CountDownPanel panel = go.RequireComponent<CountDownPanel>();
        chain.AddScene(panel);
        panel.PlayToTransition();
        return panel;
    }
}
