namespace Welfare
{
    // How a welfare entry shows, least prominent first (the list sorts on the value).
    public enum WelfareShowType
    {
        NoShow = 0,
        GrayShow = 1,
        ShowNoVfx = 2,
        ShowAndVfx = 3,
    }
}
