namespace Network
{
    // The battle properties of a character (carried by the BattleProp signal); GS2U_AllBattleProp
    // lists them by this index.
    public enum AllBattleProp
    {
        Maxhp = 1,
        Physicaldamage,
        Holydamage,
        Shadowdamage,
        Elementdamage,
        Physicaldefence,
        Magicdefence,
        Physicalresist,
        Holyresist,
        Shadowresist,
        Elementresist,
        Critical,
        Criticalfactor,
        Dodge,
        Parry,
        Block,
        Blockfactor,
        Attackspeed,
        Coolspeed,
        EnergySave,
        HurtMaster,
        Movespeed,
    }
}
