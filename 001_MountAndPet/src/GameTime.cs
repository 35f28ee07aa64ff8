using System;

// The game server's clock, in seconds since 1970.
public static class GameTime
{
    public static ulong GetCurServeTime
    {
        get { return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    // A duration as days, hours, minutes and seconds: "2d 03:04:05", or "03:04:05" under a day.
    public static string GetTimeDescrip(ulong seconds)
    {
        TimeSpan span = TimeSpan.FromSeconds(seconds);
        string time = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
        return span.Days > 0 ? string.Format("{0}d {1}", span.Days, time) : time;
    }
}
