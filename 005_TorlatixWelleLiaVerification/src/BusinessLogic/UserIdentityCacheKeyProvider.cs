/*
 * Supplies cache keys for UserIdentity objects as user name, a dot and tenant name, so "user1" and
 * "tenantA" give "user1.tenantA"; a null object gets a null key.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public class UserIdentityCacheKeyProvider : ICacheKeyProvider
    {
        public Type GetCachedType()
        {
            return typeof(UserIdentity);
        }

        public string GetKey<T>(T cachedObject)
        {
            if (cachedObject == null)
                return null;

            var currentSettings = cachedObject as UserIdentity;

            return currentSettings.UserName + "." + currentSettings.TenantName;
        }
    }
}
