/*
 * Property bag with no behaviour that carries one error's text, numeric code and origin to a view,
 * along with two flags that callers set.
 */
namespace Torlatix.WelleLia.WebCommon.ViewModels.Common
{
    public sealed class ErrorModel
    {
        public string Message { get; set; }
        public string Description { get; set; }
        public string BaseTypeName { get; set; }
        public int Code { get; set; }
        public string Origin { get; set; }
        public bool IsInline { get; set; }
        public bool IsDetailed { get; set; }
    }
}
