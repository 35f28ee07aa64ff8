namespace Common.Collections.Generic
{
    /// <summary>
    /// The project's dictionary (used by the script file watch dog).
    /// </summary>
    public class Dictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
    {
    }
}
