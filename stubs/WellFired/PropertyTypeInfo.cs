// Stand-in for WellFired uSequencer's PropertyTypeInfo: the value type of an animated property.
namespace WellFired
{
    public enum PropertyTypeInfo
    {
        Invalid,
        Bool,
        Colour,
        Double,
        Float,
        Int,
        Long,
        Quat,
        Vector2,
        Vector3,
        Vector4,
    }
}
