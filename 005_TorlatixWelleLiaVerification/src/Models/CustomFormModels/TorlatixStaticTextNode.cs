/*
 * A form node of static text, typed TorlatixStaticText, that carries a LocalizationInfo for its
 * content.
 */
namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class TorlatixStaticTextNode : TorlatixBasicNode
    {
        public TorlatixStaticTextNode() : base(NodeTypes.TorlatixStaticText)
        {
        }

        public LocalizationInfo Localization { get; set; }
    }
}
