using System.Collections.Generic;

namespace Common.CommonHelper.ContainerUtils
{
    public class DictionaryOptimised_NormalType<K, V> : Dictionary<K, V>
    {
    }
}
