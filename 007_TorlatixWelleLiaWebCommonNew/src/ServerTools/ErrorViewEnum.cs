namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public enum ErrorViewEnum
    {
        ShortView = 1,
        DetailedView = 2,
        LocalOnlyDetailedView = 3
    }
}
