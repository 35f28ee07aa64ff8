/*
 * Declares the model detail levels; Default is the only one.
 */
namespace UniScene
{
    public enum ModelLODLevel
    {
        Default,
    }
}
