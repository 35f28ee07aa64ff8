namespace Common
{
    /// <summary>
    /// String joining used to build dotted type names.
    /// </summary>
    public static class StringExtensions
    {
        public static string Join(string separator, params string[] values)
        {
            return string.Join(separator, values);
        }
    }
}
