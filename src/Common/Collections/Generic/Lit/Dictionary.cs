namespace Common.Collections.Generic.Lit
{
    /// <summary>
    /// The light dictionary the Database tables keep their read rows in.
    /// </summary>
    public class Dictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
    {
    }
}
