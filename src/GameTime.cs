using System;
using System.Collections.Generic;
using UnityEngine;

// The game server's clock (seconds since 1970, set by GS2U_SyncServerTime and run on with the
// local clock) and the daily actions that run when that clock passes their time of day. Its
// component on a lasting object checks the actions each frame.
public class GameTime : MonoBehaviour
{
    class DailyAction
    {
        public TimeSpan clock;
        public ulong due;
        public Action func;
    }

    static ulong s_syncTime;
    static float s_syncRealtime;
    static bool s_synced = false;
    static GameTime s_ticker;
    static Dictionary<ActionType, DailyAction> s_actions = new Dictionary<ActionType, DailyAction>();

    // Now on the server's clock; the local clock until the server has sent its time.
    public static ulong GetCurTime
    {
        get
        {
            if (!s_synced)
            {
                return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
            return s_syncTime + (ulong)(Time.realtimeSinceStartup - s_syncRealtime);
        }
    }

    public static ulong SetCurTime
    {
        set
        {
            s_syncTime = value;
            s_syncRealtime = Time.realtimeSinceStartup;
            s_synced = true;
        }
    }

    public static ulong GetCurServeTime
    {
        get { return GetCurTime; }
    }

    // The server's now as a local date and time.
    public static DateTime GetCurDateTime
    {
        get { return ToDateTime(GetCurTime); }
    }

    // A duration as days, hours, minutes and seconds: "2d 03:04:05", or "03:04:05" under a day.
    public static string GetTimeDescrip(ulong seconds)
    {
        TimeSpan span = TimeSpan.FromSeconds(seconds);
        string time = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
        return span.Days > 0 ? string.Format("{0}d {1}", span.Days, time) : time;
    }

    public static long GetNowTimeMillisecond()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public static DateTime ToDateTime(ulong time)
    {
        return DateTimeOffset.FromUnixTimeSeconds((long)time).LocalDateTime;
    }

    // Runs func each day when the clock passes clock ("h:mm:ss"), first at the next such time after
    // from. A later call for the same type replaces the earlier one.
    public static void AddFunc(ActionType type, ulong from, Action func, string clock)
    {
        DailyAction action = new DailyAction();
        action.clock = TimeSpan.Parse(clock);
        action.func = func;
        action.due = NextAfter(from, action.clock);
        s_actions[type] = action;

        if (s_ticker == null)
        {
            GameObject go = new GameObject("[GameTime]");
            DontDestroyOnLoad(go);
            s_ticker = go.AddComponent<GameTime>();
        }
    }

    static ulong NextAfter(ulong time, TimeSpan clock)
    {
        DateTime at = ToDateTime(time);
        DateTime next = at.Date + clock;
        if (next <= at)
        {
            next = next.AddDays(1);
        }
        return (ulong)new DateTimeOffset(next).ToUnixTimeSeconds();
    }

    void Update()
    {
        ulong now = GetCurTime;
        foreach (DailyAction action in new List<DailyAction>(s_actions.Values))
        {
            if (now >= action.due)
            {
                action.due = NextAfter(now, action.clock);
                action.func();
            }
        }
    }
}
