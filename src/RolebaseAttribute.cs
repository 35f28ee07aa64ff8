// The base attributes of a character (carried by the AttributeChange signals).
public enum RolebaseAttribute
{
    Name,
    RoleID,
    Level,
    Career,
    Camp,
    Hp,
    PKMode,
    DarknessCamp,
    GuildName,
    LimiteTitle,
    Gold,
    BindGold,
    Diamond,
    MagicCrystal,
    // equips worn on the body, in a row
    AvatarId,
    EquipWingModelID,
    _FashionBegin,      // the weapon's fashion
    FashionMinorHand,
    FashionClothes,
    DressId,
    // refine level of the equip slots 0-7, in a row
    GearScore1,
    GearScore2,
    GearScore3,
    GearScore4,
    GearScore5,
    GearScore6,
    GearScore7,
    GearScore8,
    PriProp_PlayerForce,
    PriProp_PetForce,
    PriProp_PetSkillLucky,
    PriProp_PreRecharge,
    PriProp_RoleCreateTime,
    CombatState,        // not 0 while the character fights
}
