namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public enum ErrorViewEnum
    {
        /// <summary>
        /// Values start at 1, so default(ErrorViewEnum) is 0 and names no member.
        /// </summary>
        ShortView = 1,
        DetailedView = 2,
        LocalOnlyDetailedView = 3,
        // The names the configuration uses (appSetting "ErrorView").
        Client = ShortView,
        Evolved = DetailedView,
        Smart = LocalOnlyDetailedView
    }
}
