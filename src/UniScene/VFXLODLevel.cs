/*
 * Declares the effect detail levels; Default is its only member.
 */
namespace UniScene
{
    public enum VFXLODLevel
    {
        Default,
    }
}
