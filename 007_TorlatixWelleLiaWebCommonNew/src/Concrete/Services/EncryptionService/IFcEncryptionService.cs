/*
 * Contract for turning strings into signed, encrypted hex and back.
 */
namespace Torlatix.WelleLia.WebCommonNew.Concrete.Services.EncryptionService
{
    public interface IFcEncryptionService
    {
        string EncryptString(string srcString);
        string DecryptString(string encryptedHexString);
    }
}
