/*
 * Input kinds a TorlatixInputNode can take: text, selection or checkbox.
 */
namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public enum TorlatixInputType
    {
        Text,
        Select,
        Checkbox
    }
}
