// How the player is moving between game server lines; none while not changing.
public enum ChangeLineType
{
    CHANGELINENULL,
}
