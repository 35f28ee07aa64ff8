// The hp of one pet after a battle round (carried by the PetBeAttack signal); the pet battle fills in its members.
public class RoundBattleResultHp
{
}
