// The character screen; its equipment part has a fashion mode while the fashion screen is open.
public class CharacterPanel : UIScene
{
    public RoleEquipPanel roleEquipPanel;
}
