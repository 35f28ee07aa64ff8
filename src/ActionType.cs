// The daily actions GameTime runs at their reset time (one of each kind at a time).
public enum ActionType
{
    CheckIn,
    DailyRecharge,
}
