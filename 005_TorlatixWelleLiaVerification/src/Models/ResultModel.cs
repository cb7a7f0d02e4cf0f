/*
 * Wraps a reply as a Result of type T, an ErrorModel and a RedirectUrl. Nothing here enforces
 * which of them are set.
 */
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;

namespace Torlatix.WelleLia.Verification.Models
{
    public class ResultModel<T>
    {
        public T Result { get; set; }

        public ErrorModel Error { get; set; }

        public string RedirectUrl { get; set; }
    }
}
