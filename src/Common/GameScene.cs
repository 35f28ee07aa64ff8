using System.Collections.Generic;
using Common.GameManager;

namespace Common
{
    // The game's one scene: its states by id, the current one ticked each frame.
    public class GameScene : IGameScene
    {
        private Dictionary<GameStateId, GameStateBase> m_states = new Dictionary<GameStateId, GameStateBase>();
        private GameStateBase m_current;

        public void AddState(GameStateId id, System.Func<LoginModule> createModule)
        {
            m_states[id] = new GameStateBase(id, this, createModule);
        }

        public object GetCurrentState()
        {
            return m_current;
        }

        // The old state's module is unloaded (and dropped with MODULE_UNLOAD; ExitOne keeps it and its
        // data for the next entry), then the new state's module is initialised with arg.
        public void ChangeToState<T>(T stateId, object arg, ReservedAction action)
        {
            GameStateBase next;
            if (!m_states.TryGetValue((GameStateId)(object)stateId, out next))
            {
                ULogFile.sharedInstance.LogErrorEx("RunningLog", "GameScene. no state {0}", stateId);
                return;
            }
            GameStateBase prev = m_current;
            ULogFile.sharedInstance.LogEx("RunningLog", "GameScene. Change State {0} --> {1} ({2})",
                prev != null ? prev.GetStateId().ToString() : "none", stateId, action);
            if (prev != null)
            {
                prev.Exit(action == ReservedAction.MODULE_UNLOAD);
            }
            m_current = next;
            next.Enter(arg);
        }

        public void Tick(float deltaTime)
        {
            if (m_current != null)
            {
                m_current.Tick(deltaTime);
            }
        }
    }
}
