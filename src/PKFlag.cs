// A player's PK mode, the number in RolebaseAttribute.PKMode; Error while unknown.
public enum PKFlag
{
    Error = -1,
    PeaceMode = 0,
    SoleMode = 1,
    BeastMode = 2,
}
