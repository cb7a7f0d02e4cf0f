/*
 * Declares one generic method that turns any cached object into a string key.
 */
namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public interface ICacheKeyService
    {
        string GetKey<T>(T cachedObject);
    }
}
