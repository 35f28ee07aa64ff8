using System.Text;

namespace Common
{
    /// <summary>
    /// Small string helpers.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// A fresh, empty builder on every read.
        /// </summary>
        public static StringBuilder newStringBuilder
        {
            get { return new StringBuilder(); }
        }

        public static int CountOf(string s, char c)
        {
            int count = 0;
            if (s != null)
            {
                for (int i = 0; i < s.Length; ++i)
                {
                    if (s[i] == c)
                    {
                        ++count;
                    }
                }
            }
            return count;
        }
    }
}
