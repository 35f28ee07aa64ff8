// Stand-in for WellFired uSequencer's USTimelineEvent: a timeline whose events are its children.
namespace WellFired
{
    public class USTimelineEvent : USTimelineBase
    {
        public USEventBase[] Events
        {
            get { return GetComponentsInChildren<USEventBase>(true); }
        }
    }
}
