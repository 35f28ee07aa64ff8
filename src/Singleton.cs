// Process-wide singleton base: the first Instance creates it; Initialize/Uninitialize are called by
// the code that owns its life (Reset clears its state through OnReset).
public class Singleton<T> where T : class, new()
{
    private static T ms_instance;

    public static T Instance
    {
        get
        {
            if (ms_instance == null)
            {
                ms_instance = new T();
            }
            return ms_instance;
        }
    }

    public virtual void Initialize()
    {
    }

    public virtual void Uninitialize()
    {
    }

    public void Reset()
    {
        OnReset();
    }

    protected virtual void OnReset()
    {
    }
}
