// One entry of the pet catalog (carried by the SynCatalog signal); the pet area fills in its members.
public class CatalogInfo
{
}
