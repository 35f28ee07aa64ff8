namespace AresResources
{
    // One file of the resource list (.f.ls).
    public class FileClasses
    {
        public ClassesType m_type;
        public uint m_fileCode;         // the file's code (hash), its key in the list
        public string m_originPath;     // path in the project, e.g. Assets/Resources/UI/Panel/Shop/RchargeItem.prefab
        public string m_assetsPath;     // path of the shipped file that holds it
    }
}
