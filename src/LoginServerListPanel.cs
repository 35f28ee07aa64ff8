/*
 * Fills a grid with one clickable item per login server from the list assigned to loginServerList.
 * A click stores that server as the login choice, closes the panel and starts the login through
 * LoginLogic.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// The login servers to choose from, one item each under the grid (copies of its first item);
/// a click logs in to that server.
/// </summary>
public class LoginServerListPanel : UIScene
{
    public IGameScene gameScene;

    private List<GameLauncher.ServerListLauncher.LSInfo> m_loginServerList;

    public List<GameLauncher.ServerListLauncher.LSInfo> loginServerList
    {
        get { return m_loginServerList; }
        set
        {
            m_loginServerList = value;
            Transform grid = GetChild("Grid").transform;
            GameObject template = grid.GetChild(0).gameObject;
            // Counting down from the last child keeps the remaining indices valid while items are
            // destroyed. Child 0 is kept as the template and hidden.
            for (int i = grid.childCount - 1; i > 0; i--)
            {
                Object.Destroy(grid.GetChild(i).gameObject);
            }
            template.SetActive(false);
            foreach (GameLauncher.ServerListLauncher.LSInfo info in m_loginServerList)
            {
                GameObject item = (GameObject)Object.Instantiate(template);
                item.transform.parent = grid;
                item.name = info.serverid;
                item.SetActive(true);
                item.transform.Find("Name").GetComponent<UILabel>().text = info.name;
                UIEventListener listener = UIEventListener.Get(item);
                // The server info rides on the listener's parameter, which OnClickServer reads
                // back and casts.
                listener.parameter = info;
                listener.onClick = OnClickServer;
            }
            grid.GetComponent<UIGrid>().Reposition();
        }
    }

    private void OnClickServer(GameObject go)
    {
        LoginLogic.Instance.loginInfo.selectedLSInfo = (GameLauncher.ServerListLauncher.LSInfo)UIEventListener.Get(go).parameter;
        Singleton<UIManager>.Instance.CloseScene(this);
        LoginLogic.Instance.LoginLS();
    }
}
