namespace Database
{
    // One row of the map settings table (carried by the map signals); the config database fills in its members.
    public class Mapsetting
    {
    }
}
