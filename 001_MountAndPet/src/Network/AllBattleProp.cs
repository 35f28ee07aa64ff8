namespace Network
{
    // The battle properties of a character (carried by the BattleProp signal); the entity model fills in its members.
    public enum AllBattleProp
    {
    }
}
