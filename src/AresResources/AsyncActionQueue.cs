using System.Collections.Generic;

namespace AresResources
{
    // The asset loads of one action.
    public class AsyncActionQueue
    {
        public List<AsyncActionItem> m_items = new List<AsyncActionItem>();

        // True when a load of the queue is for the given asset path; that load is handed back.
        public bool IsLoading(string assetsPath, out AsyncActionItem outActionItem)
        {
            for (int i = 0; i < m_items.Count; ++i)
            {
                AsyncActionItem item = m_items[i];
                if (item.m_fileClasses != null && item.m_fileClasses.m_assetsPath == assetsPath)
                {
                    outActionItem = item;
                    return true;
                }
            }
            outActionItem = null;
            return false;
        }
    }
}
