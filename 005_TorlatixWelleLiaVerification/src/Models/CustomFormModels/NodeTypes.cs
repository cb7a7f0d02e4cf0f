/*
 * The kinds of client-drawn form control that TorlatixBasicNode stores as NodeType.
 */
namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public enum NodeTypes
    {
        TorlatixInput,
        TorlatixStaticText,
        TorlatixButton,
        TorlatixTable,
        TorlatixGroup,
        TorlatixPicture
    }
}
