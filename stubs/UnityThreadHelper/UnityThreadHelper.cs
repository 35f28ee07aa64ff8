// Stand-in for UnityThreadHelper: a hidden component that runs the Dispatcher's actions each frame.
// As with Unity's, EnsureHelper must first be called on the main thread; later calls from other
// threads find the helper made.
using UnityEngine;

public class UnityThreadHelper : MonoBehaviour
{
    private static readonly object s_lock = new object();
    private static UnityThreadHelper s_instance;
    private static Dispatcher s_dispatcher;

    public static Dispatcher Dispatcher
    {
        get { return s_dispatcher; }
    }

    public static void EnsureHelper()
    {
        lock (s_lock)
        {
            if (s_instance == null)
            {
                s_dispatcher = new Dispatcher();
                GameObject go = new GameObject("[UnityThreadHelper]");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<UnityThreadHelper>();
            }
        }
    }

    private void Update()
    {
        s_dispatcher.ProcessTasks();
    }
}
