// Stand-in for WellFired uSequencer's event reader: builds an event on its own GameObject from a Lua table.
using UniLuax;
using UnityEngine;

namespace WellFired
{
    public static class USEventExtensions
    {
        public static void ReadFromTable(this LuaTinker.Table table, out USEventBase evt)
        {
            evt = new GameObject(table.Get<string>("Name")).AddComponent<USEventBase>();
            evt.FireTime = table.Get<float>("FireTime");
            evt.Duration = table.Get<float>("Duration");
        }
    }
}
