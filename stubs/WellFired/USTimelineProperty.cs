// Stand-in for WellFired uSequencer's USTimelineProperty: a timeline that animates properties by curves.
using System.Collections.Generic;

namespace WellFired
{
    public class USTimelineProperty : USTimelineBase
    {
        public List<USPropertyInfo> Properties;
    }
}
