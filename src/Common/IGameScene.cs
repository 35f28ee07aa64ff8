/*
 * A scene reports its current state and switches to another one.
 */
using Common.GameManager;

namespace Common
{
    public interface IGameScene
    {
        object GetCurrentState();

        void ChangeToState<T>(T stateId, object arg, ReservedAction action);
    }
}
