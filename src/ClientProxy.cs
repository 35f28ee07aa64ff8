using Common;
using Common.GameManager;
using PelnoTra.SceneStateCharacterSelect;
using Network;
using UnityEngine;

// The game's driver: builds the launch state machine on Awake, enters the update state, and each
// frame ticks the current state's module and the services that run on the main thread.
public class ClientProxy : MonoBehaviour
{
    public static ClientProxy sharedInstance;

    void Awake()
    {
        sharedInstance = this;
        ULogFile.sharedInstance.LogEx("UpdateLaunchFlow", "ClientProxy. Awake under {0}", transform.parent != null ? transform.parent.name : "none");

        GameScene scene = new GameScene();
        scene.AddState(GameStateId.Default, () => new GameUpdateModule());
        scene.AddState(GameStateId.Login, () => new GameLoginModule());
        scene.AddState(GameStateId.CreatePlayer, () => new CreatePlayerState());
        scene.AddState(GameStateId.SelectPlayer, () => new SelectPlayerState());
        scene.AddState(GameStateId.SceneLoading, () => new SceneLoadingState());
        scene.AddState(GameStateId.World, () => new WorldState());
        GameSceneManager.sharedInstance.SetCurrentTickScene(scene);
        scene.ChangeToState<GameStateId>(GameStateId.Default, null, ReservedAction.MODULE_UNLOAD);
    }

    void Update()
    {
        Networker.Instance.Update();
        GameSceneManager.sharedInstance.Tick(Time.deltaTime);
        Singleton<LoginResSyncLoadManager>.Instance.Tick();
        Singleton<MountAndPet.PetActivityManager>.Instance.Tick(Time.deltaTime);
    }

    void OnDestroy()
    {
        if (sharedInstance == this)
        {
            sharedInstance = null;
        }
    }
}
