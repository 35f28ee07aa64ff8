// The result screen of a turn-based pet battle; a new battle closes one still open.
public class PetRoundBattleResultPanel : UIScene
{
}
