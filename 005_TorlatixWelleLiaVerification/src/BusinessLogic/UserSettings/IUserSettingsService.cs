/*
 * Declares typed access to per-user settings keyed by UserSettingTypes. Each typed getter and
 * setter exists both as a Task-returning method and as a blocking Sync-suffixed twin, while the
 * auth ticket token pair is blocking only. The int, bool and Guid variants fix the value type; the
 * generic pair takes the caller's conversion in each direction. Each UserSettingTypes member
 * carries a UserSetting attribute giving its key, and some set Storage to DataBase.
 */
using System;
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic.UserSettings
{
    public interface IUserSettingsService
    {
        Task<string> Get(UserSettingTypes settingType);
        Task Set(UserSettingTypes settingType, string value);
        Task<int> GetInt(UserSettingTypes settingType);
        Task SetInt(UserSettingTypes settingType, int value);
        Task<bool> GetBoolean(UserSettingTypes settingType);
        Task SetBoolean(UserSettingTypes settingType, bool value);
        Task<Guid> GetGuid(UserSettingTypes settingType);
        Task SetGuid(UserSettingTypes settingType, Guid value);
        /// <summary>
        /// fromString turns the stored string into T, and Set&lt;T&gt; uses toString for the
        /// reverse, so the two delegates should round-trip.
        /// </summary>
        Task<T> Get<T>(UserSettingTypes settingType, T defaultValue, Func<string, T> fromString);
        Task Set<T>(UserSettingTypes settingType, T value, Func<T, string> toString);

        string GetAuthTicketToken();
        void SetAuthTicketToken(string ticket);

        string GetSync(UserSettingTypes settingType);
        void SetSync(UserSettingTypes settingType, string value);
        int GetIntSync(UserSettingTypes settingType);
        void SetIntSync(UserSettingTypes settingType, int value);
        bool GetBooleanSync(UserSettingTypes settingType);
        void SetBooleanSync(UserSettingTypes settingType, bool value);
        Guid GetGuidSync(UserSettingTypes settingType);
        void SetGuidSync(UserSettingTypes settingType, Guid value);
        T GetSync<T>(UserSettingTypes settingType, T defaultValue, Func<string, T> fromString);
        void SetSync<T>(UserSettingTypes settingType, T value, Func<T, string> toString);
    }
}
