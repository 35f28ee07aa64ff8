// One shop entry (carried by the OnShopListOne signal); the shop area fills in its members.
public class LookInfoItem
{
}
