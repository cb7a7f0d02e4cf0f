/*
 * Image loading mode codes: 1 is black-and-white and 2 is colour; zero is not a member.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public enum LoadImagesModes
    {
        BlackAndWhite = 1,
        Color = 2,
    }
}
