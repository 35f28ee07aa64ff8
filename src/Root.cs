using UniLuax;
using UnityEngine;

// The object that lives for the whole run: the program's other lasting objects hang under it, and
// its component runs the coroutines that no panel owns. It starts the Lua VM (before any Database
// table is touched) and steps the Lua scripts each frame.
public class Root : MonoBehaviour
{
    public static Transform root;
    public static Root coro;

    public static void Initialize()
    {
        if (coro != null)
        {
            return;
        }
        GameObject go = new GameObject("[Root]");
        Object.DontDestroyOnLoad(go);
        root = go.transform;
        coro = go.AddComponent<Root>();
        LuaStartup.Initialize();
    }

    void Update()
    {
        LuaTasker.Run((int)(Time.deltaTime * 1000));
    }
}
