namespace AresResources
{
    // An entry of UnlockedActionQueues: a waiting load that no lock holds.
    public class UnlockedActionParams
    {
    }
}
