using System.Collections.Generic;
using System.Text;
using Common;
using Locale;

// The result screen of a turn-based pet battle: the outcome and the hp each of the player's pets
// has left, closed by its button; a new battle closes one still open.
public class PetRoundBattleResultPanel : UIScene
{
    public const string Path = "UI/Panel/MountAndPet/PetRoundBattleResultPanel";

    public static PetRoundBattleResultPanel Open(bool won, List<RoundBattleResultHp> pets)
    {
        PetRoundBattleResultPanel panel = UIManager.Instance.FindUISceneByType<PetRoundBattleResultPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<PetRoundBattleResultPanel>(Path, true, true);
        }
        panel.GetChildComponent<UILabel>("Anchor/Result").text = TextManager.GetText_S(won ? TextDef.common_PetBattle_Win : TextDef.common_PetBattle_Loose);
        // a line a pet: its name, the hp left and its full hp
        StringBuilder hp = new StringBuilder();
        foreach (RoundBattleResultHp pet in pets)
        {
            Database.Pet row = Database.Pet.Get((int)pet.m_petId);
            hp.AppendFormat("{0} {1}/{2}\n", row != null ? row.name : pet.m_petId.ToString(), pet.m_hp, pet.m_maxHp);
        }
        panel.GetChildComponent<UILabel>("Anchor/Hp").text = hp.ToString().TrimEnd();
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += go => UIManager.Instance.CloseScene(this);
    }
}
