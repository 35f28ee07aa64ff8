using UnityEngine;

/// <summary>
/// The start screen: start the game, or change the account first.
/// </summary>
public class StartGamePanel : UIScene
{
    public void BindClickFunc(UIEventListener.VoidDelegate startGame, UIEventListener.VoidDelegate changeAccount)
    {
        UIEventListener.Get(GetChild("StartButton")).onClick = startGame;
        UIEventListener.Get(GetChild("ChangeAccountButton")).onClick = changeAccount;
    }
}
