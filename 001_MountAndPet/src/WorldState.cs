using Common;
using Network;
using Network.Messages;

/// <summary>
/// The game world, entered with the map the GS put the player on (arg).
/// </summary>
public class WorldState : LoginModule
{
    // The scene of the map the player is in; null outside the world.
    public static PelnoTra.Scene activeScene;

    public override void InitModule(IGameScene gamescene, object arg)
    {
        base.InitModule(gamescene, arg);
        Any_ChangeMap map = arg as Any_ChangeMap;
        LoginLogic.LogToFile(string.Format("World state entered, map {0}", map != null ? map.m_mapId : 0));
        Networker.Instance.SendMessage(new U2GS_EnteredMap());
    }
}
