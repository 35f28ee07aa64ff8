// How property values read on screen.
public static class UIData
{
    // display 1 is a whole number, 2 a rate shown in percent; isRate makes any value a rate.
    public static string GetAttributrInfo(int display, float value, bool isRate = false)
    {
        if (display == 2 || isRate)
        {
            return string.Format("{0:0.##}%", value * 100f);
        }
        return ((int)value).ToString();
    }
}
