// Stand-in for WellFired uSequencer's timeline reader and ParentTo: builds a timeline of the kind named by "Type" from a Lua table.
using Common;
using UniLuax;
using UnityEngine;

namespace WellFired
{
    public static class USTimelineExtensions
    {
        public static void ReadFromTable(this LuaTinker.Table table, out USTimelineBase timeline)
        {
            GameObject go = new GameObject(table.Get<string>("Name"));
            switch (table.Get<string>("Type"))
            {
                case "USTimelineProperty":
                    USTimelineProperty property = go.AddComponent<USTimelineProperty>();
                    property.Properties = LuaSerializer.ReadTableValueList<USPropertyInfo>(table, "Properties");
                    timeline = property;
                    break;
                case "USTimelineEvent":
                    LuaSerializer.ReadTableValues<USEventBase>(table, "Events").ParentTo(go.transform);
                    timeline = go.AddComponent<USTimelineEvent>();
                    break;
                default:
                    timeline = go.AddComponent<USTimelineBase>();
                    break;
            }
        }

        // A missing list (null) parents nothing.
        public static void ParentTo<T>(this T[] items, Transform parent) where T : Component
        {
            if (items == null) return;
            foreach (T item in items)
            {
                if (item) item.transform.parent = parent;
            }
        }
    }
}
