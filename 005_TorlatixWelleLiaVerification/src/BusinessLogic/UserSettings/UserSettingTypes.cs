using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.BusinessLogic.UserSettings
{
    /// <summary>
    /// Определяет способ сохранения настроек пользователя
    /// </summary>
    public enum UserSettingStoreType
    {
        /// <summary>
        /// Сохранение в cookie
        /// </summary>
        Cookie = 1,

        /// <summary>
        /// Сохранение в БД
        /// </summary>
        DataBase = 2,
    }

    /// <summary>
    /// Описывает параметры пользовательских настроек
    /// </summary>
    public enum UserSettingTypes
    {
        /// <summary>
        /// Аутентификационный тикет
        /// </summary>
        [UserSetting("WelleLiaTmpPrn", StorageChildName = "Ticket", EncodeValue = false)]
        AuthTicket = 0,


        /// <summary>
        /// Имя проекта, с которым работает пользователь
        /// </summary>
        [UserSetting("FCCurrentProjectName")]
        CurrentProjectName = 4,

        /// <summary>
        /// Роль пользователя
        /// </summary>
        [UserSetting("CurrentVerificationUserRole", typeof(Role), Storage = UserSettingStoreType.DataBase)]
        UserRole = 6,

        /// <summary>
        /// Идентификатор проекта пользователя
        /// </summary>
        [UserSetting("CurrentProjectId", typeof(int), Storage = UserSettingStoreType.DataBase)]
        CurrentProjectId = 7,

        /// <summary>
        /// Содержит формат распознаваемых изображений
        /// </summary>
        [UserSetting("LoadImagesMode", typeof(int), Storage = UserSettingStoreType.DataBase)]
        LoadImagesMode = 100,
    }
}
