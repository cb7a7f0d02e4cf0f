namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public enum ErrorViewEnum
    {
        ShortView = 1,
        DetailedView = 2,
        LocalOnlyDetailedView = 3,
        // The names the verification station's settings use for the same views.
        Client = ShortView,
        Evolved = DetailedView,
        Smart = LocalOnlyDetailedView
    }
}
