// The hp of one of the player's pets after a battle (the rows of the battle's result panel; the
// PetBeAttack signal carries them too).
public class RoundBattleResultHp
{
    // the pet's table id
    public uint m_petId;
    public int m_hp;
    public int m_maxHp;
}
