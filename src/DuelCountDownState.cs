// What a duel or battle countdown panel shows.
public enum DuelCountDownState
{
    Start,      // the seconds until the fight starts
}
