/*
 * Declares a provider that pairs one cached Type with a generic string-key builder.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public interface ICacheKeyProvider
    {
        Type GetCachedType();

        string GetKey<T>(T cachedObject);
    }
}
