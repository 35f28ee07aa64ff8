using System.Collections.Generic;

namespace AresResources
{
    // The resource list (.f.ls): file code -> file.
    public class ResourcesClasses
    {
        public Dictionary<uint, FileClasses> m_fileList = new Dictionary<uint, FileClasses>();
    }
}
