/*
 * Keeps one GameScene as the scene ticked each frame. SetCurrentTickScene replaces it, Tick passes
 * the frame time on to it, and GetCurrentTickScene returns it through IGameScene.
 */
namespace Common
{
    // Holds the scene whose current state is ticked each frame.
    public class GameSceneManager
    {
        public static GameSceneManager sharedInstance = new GameSceneManager();

        private GameScene m_tickScene;

        public IGameScene GetCurrentTickScene()
        {
            return m_tickScene;
        }

        public void SetCurrentTickScene(GameScene scene)
        {
            m_tickScene = scene;
        }

        public void Tick(float deltaTime)
        {
            // Before any scene is set, or after it is set to null, Tick does nothing.
            if (m_tickScene != null)
            {
                m_tickScene.Tick(deltaTime);
            }
        }
    }
}
