/*
 * A game state that drives one LoginModule. Enter makes the module through the factory if there is
 * none yet and initialises it with the state's scene and the argument. Tick forwards frame time to
 * the module, and Exit unloads it.
 */
namespace Common
{
    // One state of the game scene; the module it runs is made on first entry and dropped when the
    // state is left with MODULE_UNLOAD.
    public class GameStateBase
    {
        public LoginModule m_module;
        public IGameScene gameScene;

        private GameStateId m_stateId;
        /// <summary>
        /// May be null; Enter then only initialises a module that was assigned to m_module
        /// directly.
        /// </summary>
        private System.Func<LoginModule> m_createModule;

        public GameStateBase(GameStateId stateId, IGameScene scene, System.Func<LoginModule> createModule)
        {
            m_stateId = stateId;
            gameScene = scene;
            m_createModule = createModule;
        }

        public GameStateId GetStateId()
        {
            return m_stateId;
        }

        public void Enter(object arg)
        {
            // A module kept by Exit(false) is reused and initialised again here, not rebuilt.
            if (m_module == null && m_createModule != null)
            {
                m_module = m_createModule();
            }
            if (m_module != null)
            {
                m_module.InitModule(gameScene, arg);
            }
        }

        public void Exit(bool unloadModule)
        {
            if (m_module != null)
            {
                m_module.UnLoadModule();
                // UnLoadModule runs on every exit; only the reference to the module depends on the
                // flag.
                if (unloadModule)
                {
                    m_module = null;
                }
            }
        }

        public void Tick(float deltaTime)
        {
            if (m_module != null)
            {
                m_module.OnUpdateModule(deltaTime);
            }
        }
    }
}
