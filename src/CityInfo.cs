// One city of the city list (carried by the city signals); its area fills in its members.
public class CityInfo
{
}
