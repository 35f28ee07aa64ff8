/*
 * Names the states of the game flow; each GameStateBase carries one.
 */
namespace Common
{
    public enum GameStateId
    {
        Default,
        Login,
        CreatePlayer,
        SelectPlayer,
        SceneLoading,
        World,
    }
}
