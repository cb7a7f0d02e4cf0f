/*
 * Error view choices, numbered from one; zero, the default value, names none.
 */
namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public enum ErrorViewEnum
	{
		ShortView = 1,
		DetailedView = 2,
		LocalOnlyDetailedView = 3
	}
}
