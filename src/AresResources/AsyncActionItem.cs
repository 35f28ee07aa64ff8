namespace AresResources
{
    // One asset load of an action queue: the file and, once loaded, the object.
    public class AsyncActionItem
    {
        public FileClasses m_fileClasses;
        public UnityEngine.Object m_retObject;
    }
}
