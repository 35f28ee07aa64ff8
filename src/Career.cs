// The player's career (RolebaseAttribute.Career). Careers are numbered from 1; 0 is none.
public enum Career
{
    Undefine = 0,
}
