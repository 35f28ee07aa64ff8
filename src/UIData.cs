// How attribute values are written on screen.
public static class UIData
{
    /// <summary>
    /// display is the BattlePropInfo display kind: 2 is a rate shown as a percentage (0.05 gives
    /// "5%"), anything else a whole number. isRate (a property's calcType) shows any value as a
    /// rate.
    /// </summary>
    public static string GetAttributrInfo(int display, float value, bool isRate = false)
    {
        return display == 2 || isRate ? (value * 100f).ToString("0.##") + "%" : ((int)value).ToString();
    }
}
