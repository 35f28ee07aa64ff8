// Kinds of pet a player has out.
public enum PetType
{
    SystemPet,
}
