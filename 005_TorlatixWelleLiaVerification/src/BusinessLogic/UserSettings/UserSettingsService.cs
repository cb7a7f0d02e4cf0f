/*
 * Reads and writes per-user settings named by UserSettingTypes members, each of which carries a
 * UserSettingAttribute describing its storage. Each typed getter and setter first resolves that
 * attribute by reflection. It then goes either to a cookie in the current HttpContext or to the
 * user-settings repository, keyed by the Id of the user in the auth info storage. The int, bool,
 * Guid and string wrappers convert through string, because both stores hold strings. Most
 * operations exist twice, as an async method and a ...Sync twin with the same rules. Cookie values
 * may be Base64-encoded UTF-16 and may hold a named child segment.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Models;

namespace Torlatix.WelleLia.Verification.BusinessLogic.UserSettings
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Web;

  /// <summary>
  /// Сервис настроек пользователя.
  /// </summary>
  public sealed class UserSettingsService : IUserSettingsService
  {
    /// <summary>
    /// Supplies the signed-in user whose Id keys database settings. With no user, database reads
    /// give string.Empty and writes do nothing.
    /// </summary>
    private readonly IVerificationAuthInfoStorage _authInfoStorage;

    private readonly IUserSettingsRepository _userSettingsRepository;
    private readonly ICommonConfig _commonConfig;

    public UserSettingsService(
      IVerificationAuthInfoStorage authInfoStorage,
      IUserSettingsRepository userSettingsRepository,
      ICommonConfig commonConfig)
    {
      _authInfoStorage = authInfoStorage;
      _userSettingsRepository = userSettingsRepository;
      _commonConfig = commonConfig;
  }

    #region Public interface

    /// <summary>
    /// Асинхронное получение настройки пользователя.
    /// </summary>
    /// <typeparam name="T">Тип настройки</typeparam>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="defaultValue">Значение по умолчанию если настройка не найдена.</param>
    /// <param name="fromString">Функция преобразования строки в возвращаемый тип</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public async Task<T> Get<T>(UserSettingTypes settingType, T defaultValue, Func<string, T> fromString)
    {
      // An enum member without UserSettingAttribute returns defaultValue before any type check.
      var userSetting = GetUserSettingsAttribute(settingType);
      if (userSetting == null)
      {
        return defaultValue;
      }

      // The attribute's TypeOfValue must equal T exactly. For example, GetInt on a member declared
      // with the default typeof(string) throws here.
      if (userSetting.TypeOfValue != typeof(T))
      {
        throw new InvalidOperationException(
          string.Format(
            GlobalResources.Error_UserSettingTypeIsWrong,
            settingType.ToString()));
      }

      switch (userSetting.Storage)
      {
        case UserSettingStoreType.Cookie:
          // fromString is checked only once a cookie or database store is selected. A missing
          // cookie or database value reaches it as string.Empty, not as defaultValue.
          return fromString == null
            ? throw new ArgumentNullException(nameof(fromString))
            : fromString(GetCookieValue(userSetting));
        case UserSettingStoreType.DataBase:
          return fromString == null
            ? throw new ArgumentNullException(nameof(fromString))
            : fromString(await GetDatabaseSettingValue(userSetting).ConfigureAwait(false));
        // Any other store type falls back to defaultValue.
        default:
          return defaultValue;
      }
    }

    /// <summary>
    /// Асинхронное сохранение настройки пользователя в хранилище.
    /// </summary>
    /// <typeparam name="T">Тип настройки</typeparam>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    /// <param name="toString">Функция преобразования сохраняемого типа в строку</param>
    public async Task Set<T>(UserSettingTypes settingType, T value, Func<T, string> toString)
    {
      // Unlike Get, the value type is not compared with TypeOfValue. A member without the
      // attribute, or with another store type, is skipped without error.
      var userSetting = GetUserSettingsAttribute(settingType);
      if (userSetting == null)
      {
        return;
      }

      switch (userSetting.Storage)
      {
        case UserSettingStoreType.Cookie:
          if (toString == null)
          {
            throw new ArgumentNullException(nameof(toString));
          }

          // EncodeValue from the attribute decides whether the cookie text is Base64-encoded.
          SetCookieValue(userSetting, toString(value), userSetting.EncodeValue);
          break;
        case UserSettingStoreType.DataBase:
          if (toString == null)
          {
            throw new ArgumentNullException(nameof(toString));
          }

          await SetDatabaseSettingValue(userSetting, toString(value)).ConfigureAwait(false);
          break;
      }
    }

    /// <summary>
    /// Асинхронное получение целочисленной настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public async Task<int> GetInt(UserSettingTypes settingType)
    {
      // Empty or unparsable text becomes -1, so a stored -1 and a missing setting look the same.
      // For example, "42" gives 42 and "abc" gives -1.
      return await Get(
        settingType,
        -1,
        s => string.IsNullOrEmpty(s)
          ? -1
          : int.TryParse(s, out var iValue)
            ? iValue
            : -1).ConfigureAwait(false);
    }

    /// <summary>
    /// Асинхронное сохранение целочисленной настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public async Task SetInt(UserSettingTypes settingType, int value)
    {
      await Set(settingType, value, i => i.ToString()).ConfigureAwait(false);
    }


    /// <summary>
    /// Асинхронное получение логгической настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public async Task<bool> GetBoolean(UserSettingTypes settingType)
    {
      // bool.TryParse accepts "True" or "false" in any letter case, which covers what
      // bool.ToString writes in SetBoolean. Anything else reads as false.
      return await Get(
        settingType,
        false,
        s => string.IsNullOrEmpty(s)
          ? false
          : bool.TryParse(s, out var bValue)
            ? bValue
            : false).ConfigureAwait(false);
    }

    /// <summary>
    /// Асинхронное сохранение логгической настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public async Task SetBoolean(UserSettingTypes settingType, bool value)
    {
      await Set(settingType, value, i => i.ToString()).ConfigureAwait(false);
    }

    /// <summary>
    /// Асинхронное получение идентификаторной настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public async Task<Guid> GetGuid(UserSettingTypes settingType)
    {
      // Empty or malformed text reads as Guid.Empty. SetGuid writes the default "D" format, which
      // Guid.TryParse accepts.
      return await Get(
        settingType,
        Guid.Empty,
        s => string.IsNullOrEmpty(s)
          ? Guid.Empty
          : Guid.TryParse(s, out var gValue)
            ? gValue
            : Guid.Empty).ConfigureAwait(false);
    }

    /// <summary>
    /// Асинхронное сохранение идентификаторной настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public async Task SetGuid(UserSettingTypes settingType, Guid value)
    {
      await Set(settingType, value, i => i.ToString()).ConfigureAwait(false);
    }

    /// <summary>
    /// Асинхронное получение настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public async Task<string> Get(UserSettingTypes settingType)
    {
      // With the identity converter, a member lacking the attribute returns null, but a missing
      // cookie or database entry returns string.Empty.
      return await Get(settingType, null, s => s).ConfigureAwait(false);
    }

    /// <summary>
    /// Получение AuthTicket из хранилища.
    /// </summary>
    public string GetAuthTicketToken()
    {
      // Always reads from a cookie, whatever Storage the AuthTicket attribute names. Without the
      // attribute the result is string.Empty.
      var userSetting = GetUserSettingsAttribute(UserSettingTypes.AuthTicket);
      return GetCookieValue(userSetting);
    }

    /// <summary>
    /// Сохранение AuthTicket в хранилище.
    /// </summary>
    public void SetAuthTicketToken(string ticket)
    {
      var userSetting = GetUserSettingsAttribute(UserSettingTypes.AuthTicket);
      // Requires the AuthTicket member to carry the attribute, because EncodeValue is read from it
      // directly; otherwise a NullReferenceException is thrown.
      SetCookieValue(userSetting, ticket, userSetting.EncodeValue);
    }

    /// <summary>
    /// Асинхронное сохранение настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public async Task Set(UserSettingTypes settingType, string value)
    {
      await Set(settingType, value, s => s).ConfigureAwait(false);
    }

    public static UserSettingAttribute GetUserSettingsAttribute(Enum enumVal)
    {
      // Looks the member up by name in UserSettingTypes, whichever enum enumVal comes from. An
      // undefined value such as (UserSettingTypes)99 prints as "99", finds no member and yields
      // null, as does a member without the attribute.
      var memInfo = typeof(UserSettingTypes).GetMember(enumVal.ToString());
      if (memInfo.Length == 0)
      {
        return null;
      }

      return memInfo[0].GetCustomAttribute<UserSettingAttribute>(false);
    }

    /// <summary>
    /// Получение настройки пользователя.
    /// </summary>
    /// <typeparam name="T">Тип настройки</typeparam>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="defaultValue">Значение по умолчанию если настройка не найдена.</param>
    /// <param name="fromString">Функция преобразования строки в возвращаемый тип</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public T GetSync<T>(UserSettingTypes settingType, T defaultValue, Func<string, T> fromString)
    {
      // Same rules as Get, but through the blocking cookie and repository helpers.
      var userSetting = GetUserSettingsAttributeSync(settingType);
      if (userSetting == null)
      {
        return defaultValue;
      }

      if (userSetting.TypeOfValue != typeof(T))
      {
        throw new InvalidOperationException(
          string.Format(
            GlobalResources.Error_UserSettingTypeIsWrong,
            settingType.ToString()));
      }

      switch (userSetting.Storage)
      {
        case UserSettingStoreType.Cookie:
          return fromString == null
            ? throw new ArgumentNullException(nameof(fromString))
            : fromString(GetCookieValueSync(userSetting));
        case UserSettingStoreType.DataBase:
          return fromString == null
            ? throw new ArgumentNullException(nameof(fromString))
            : fromString(GetDatabaseSettingValueSync(userSetting));
        default:
          return defaultValue;
      }
    }

    /// <summary>
    /// Сохранение настройки пользователя в хранилище.
    /// </summary>
    /// <typeparam name="T">Тип настройки</typeparam>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    /// <param name="toString">Функция преобразования сохраняемого типа в строку</param>
    public void SetSync<T>(UserSettingTypes settingType, T value, Func<T, string> toString)
    {
      // Mirrors Set: there is no TypeOfValue check, and unknown members or store types are
      // skipped.
      var userSetting = GetUserSettingsAttributeSync(settingType);
      if (userSetting == null)
      {
        return;
      }

      switch (userSetting.Storage)
      {
        case UserSettingStoreType.Cookie:
          if (toString == null)
          {
            throw new ArgumentNullException(nameof(toString));
          }

          SetCookieValueSync(userSetting, toString(value), userSetting.EncodeValue);
          break;
        case UserSettingStoreType.DataBase:
          if (toString == null)
          {
            throw new ArgumentNullException(nameof(toString));
          }

          SetDatabaseSettingValueSync(userSetting, toString(value));
          break;
      }
    }

    /// <summary>
    /// Получение целочисленной настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public int GetIntSync(UserSettingTypes settingType)
    {
      // Empty or unparsable text maps to -1, as in GetInt.
      int ParseInt(string s)
      {
        if (string.IsNullOrEmpty(s))
        {
          return -1;
        }

        return int.TryParse(s, out var iValue) ? iValue : -1;
      }

      return GetSync(settingType, -1, ParseInt);
    }

    /// <summary>
    /// Сохранение целочисленной настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public void SetIntSync(UserSettingTypes settingType, int value)
    {
      SetSync(settingType, value, i => i.ToString());
    }

    /// <summary>
    /// Получение логгической настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public bool GetBooleanSync(UserSettingTypes settingType)
    {
      bool ParseBool(string s)
      {
        if (string.IsNullOrEmpty(s))
        {
          return false;
        }

        // Unparsable text gives false through the && short-circuit.
        return bool.TryParse(s, out var bValue) && bValue;
      }

      return GetSync(settingType, false, ParseBool);
    }

    /// <summary>
    /// Сохранение логгической настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public void SetBooleanSync(UserSettingTypes settingType, bool value)
    {
      SetSync(settingType, value, i => i.ToString());
    }

    /// <summary>
    /// Получение идентификаторной настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public Guid GetGuidSync(UserSettingTypes settingType)
    {
      Guid ParseGuid(string s)
      {
        if (string.IsNullOrEmpty(s))
        {
          return Guid.Empty;
        }

        return Guid.TryParse(s, out var gValue) ? gValue : Guid.Empty;
      }

      return GetSync(settingType, Guid.Empty, ParseGuid);
    }

    /// <summary>
    /// Сохранение идентификаторной настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public void SetGuidSync(UserSettingTypes settingType, Guid value)
    {
      SetSync(settingType, value, i => i.ToString());
    }

    /// <summary>
    /// Получение настройки пользователя.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <returns>Значение, выбранной настройки.</returns>
    public string GetSync(UserSettingTypes settingType)
    {
      // Returns null only when the member lacks the attribute, and string.Empty when nothing is
      // stored.
      return GetSync(settingType, null, s => s);
    }

    /// <summary>
    /// Сохранение настройки пользователя в хранилище.
    /// </summary>
    /// <param name="settingType">Тип настройки пользователя.</param>
    /// <param name="value">Значение для сохранения</param>
    public void SetSync(UserSettingTypes settingType, string value)
    {
      SetSync(settingType, value, s => s);
    }

    /// <summary>
    /// Same name-based lookup as GetUserSettingsAttribute, used by the synchronous methods.
    /// </summary>
    public static UserSettingAttribute GetUserSettingsAttributeSync(Enum enumVal)
    {
      var memInfo = typeof(UserSettingTypes).GetMember(enumVal.ToString());
      if (memInfo.Length == 0)
      {
        return null;
      }

      return memInfo[0].GetCustomAttribute<UserSettingAttribute>(false);
    }
    #endregion

    #region Private interface
    private string GetCookieValueSync(UserSettingAttribute userSetting)
    {
      // A null attribute or an empty StorageName yields string.Empty before HttpContext is
      // touched.
      if ((userSetting == null) || string.IsNullOrEmpty(userSetting.StorageName))
      {
        return string.Empty;
      }

      try
      {
        var cookie = FindCookie(userSetting.StorageName);
        if (cookie == null)
        {
          return string.Empty;
        }

        // The whole cookie value is decoded first when EncodeValue is set, before any child
        // segment is looked for.
        var value = userSetting.EncodeValue ? DecodeString(cookie.Value) : cookie.Value;

        if (string.IsNullOrEmpty(userSetting.StorageChildName))
        {
          return value;
        }

        // The text is split on ';' and matched by a case-insensitive prefix test, so the first
        // segment starting with the child name wins. For child "lang" and value
        // "theme=dark;lang=en", "lang=en" is found and Substring(5) returns "en".
        var resultValue = value.Split(';')
          .FirstOrDefault(v => v.StartsWith(userSetting.StorageChildName, StringComparison.OrdinalIgnoreCase));

        // The length guard needs at least one character after the name and its separator. Without
        // it, a segment "lang" alone would make Substring(5) throw.
        return (resultValue == null) || (resultValue.Length < userSetting.StorageChildName.Length + 2)
          ? string.Empty
          : resultValue.Substring(userSetting.StorageChildName.Length + 1);
      }
      catch (Exception error)
      {
        // Any exception, such as invalid Base64 or no current HttpContext, is logged and read as
        // string.Empty.
        ApplicationLogger.WriteExceptionToLog(error);
        return string.Empty;
      }
    }

    private string GetDatabaseSettingValueSync(UserSettingAttribute userSetting)
    {
      if (string.IsNullOrEmpty(userSetting?.StorageName))
      {
        return string.Empty;
      }

      // Without a signed-in user nothing is read, and a null from the repository also becomes
      // string.Empty.
      return _authInfoStorage.User == null
        ? string.Empty
        : _userSettingsRepository.GetUserString(_authInfoStorage.User.Id, userSetting.StorageName, 0) ?? string.Empty;
    }

    private void SetCookieValueSync(UserSettingAttribute userSetting, string value, bool encode)
    {
      // Without a current HttpContext nothing is written and nothing is logged.
      if ((userSetting == null) || string.IsNullOrEmpty(userSetting.StorageName) || (HttpContext.Current == null))
      {
        return;
      }

      try
      {
        // Reuses the cookie already in the response or request; otherwise creates one named after
        // StorageName.
        var cookie = FindCookie(userSetting.StorageName) ?? new HttpCookie(userSetting.StorageName);
        cookie.HttpOnly = true;
        cookie.Secure = _commonConfig.CookieRequireSSL;
        // Cookies written by the synchronous path expire one year after the local current time.
        // The async SetCookieValue sets no Expires.
        cookie.Expires = DateTime.Now.AddYears(1);

        // The value is encoded before the child name is prefixed. The result replaces the whole
        // cookie value, so other child segments in that cookie are not kept.
        var resultValue = encode ? EncodeString(value) : value;
        if (!string.IsNullOrEmpty(userSetting.StorageChildName))
        {
          resultValue = userSetting.StorageChildName + "=" + resultValue;
        }

        cookie.Value = resultValue;
        // Replacing the request cookie too lets later reads in the same request see the new value.
        // Response.Cookies.Set sends the cookie to the browser.
        HttpContext.Current.Request.Cookies.Remove(userSetting.StorageName);
        HttpContext.Current.Request.Cookies.Set(cookie);
        HttpContext.Current.Response.Cookies.Set(cookie);
      }
      catch (Exception error)
      {
        ApplicationLogger.WriteExceptionToLog(error);
      }
    }

    private void SetDatabaseSettingValueSync(UserSettingAttribute userSetting, string value)
    {
      if (string.IsNullOrEmpty(userSetting?.StorageName))
      {
        return;
      }

      // Without a signed-in user the value is dropped and nothing is logged.
      if (_authInfoStorage.User != null)
      {
        _userSettingsRepository.SetUserString(_authInfoStorage.User.Id, userSetting.StorageName, value, 0);
      }
    }

    /// <summary>
    /// Async-path twin of GetCookieValueSync with identical parsing. It does no asynchronous work
    /// itself.
    /// </summary>
    private string GetCookieValue(UserSettingAttribute userSetting)
    {
      if (string.IsNullOrEmpty(userSetting?.StorageName))
      {
        return string.Empty;
      }

      try
      {
        var cookie = FindCookie(userSetting.StorageName);
        if (cookie == null)
        {
          return string.Empty;
        }

        var value = userSetting.EncodeValue ? DecodeString(cookie.Value) : cookie.Value;

        if (string.IsNullOrEmpty(userSetting.StorageChildName))
        {
          return value;
        }

        var resultValue = value.Split(';')
          .FirstOrDefault(v => v.StartsWith(userSetting.StorageChildName, StringComparison.OrdinalIgnoreCase));

        return (resultValue == null) || (resultValue.Length < userSetting.StorageChildName.Length + 2)
          ? string.Empty
          : resultValue.Substring(userSetting.StorageChildName.Length + 1);
      }
      catch (Exception error)
      {
        ApplicationLogger.WriteExceptionToLog(error);
        return string.Empty;
      }
    }

    private async Task<string> GetDatabaseSettingValue(UserSettingAttribute userSetting)
    {
      if (string.IsNullOrEmpty(userSetting?.StorageName))
      {
        return string.Empty;
      }

      // Same checks as GetDatabaseSettingValueSync. The ?? applies to the awaited repository
      // result.
      return _authInfoStorage.User == null
        ? string.Empty
        : await _userSettingsRepository.GetUserStringAsync(_authInfoStorage.User.Id, userSetting.StorageName, 0)
            .ConfigureAwait(false) ?? string.Empty;
    }

    private void SetCookieValue(UserSettingAttribute userSetting, string value, bool encode)
    {
      if ((userSetting == null) || string.IsNullOrEmpty(userSetting.StorageName) || (HttpContext.Current == null))
      {
        return;
      }

      try
      {
        var cookie = FindCookie(userSetting.StorageName) ?? new HttpCookie(userSetting.StorageName);
        cookie.HttpOnly = true;
        // No Expires is set here, so a newly created cookie lasts only for the browser session.
        cookie.Secure = _commonConfig.CookieRequireSSL;

        var resultValue = encode ? EncodeString(value) : value;
        if (!string.IsNullOrEmpty(userSetting.StorageChildName))
        {
          resultValue = userSetting.StorageChildName + "=" + resultValue;
        }

        cookie.Value = resultValue;
        HttpContext.Current.Request.Cookies.Remove(userSetting.StorageName);
        HttpContext.Current.Request.Cookies.Set(cookie);
        HttpContext.Current.Response.Cookies.Set(cookie);
      }
      catch (Exception error)
      {
        ApplicationLogger.WriteExceptionToLog(error);
      }
    }

    private async Task SetDatabaseSettingValue(UserSettingAttribute userSetting, string value)
    {
      if (string.IsNullOrEmpty(userSetting?.StorageName))
      {
        return;
      }

      if (_authInfoStorage.User != null)
      {
        // Async twin of SetDatabaseSettingValueSync; without a signed-in user nothing is written.
        await _userSettingsRepository.SetUserStringAsync(_authInfoStorage.User.Id, userSetting.StorageName, value, 0)
          .ConfigureAwait(false);
      }
    }

    private static HttpCookie FindCookie(string cookieName)
    {
      // An empty name returns null without touching HttpContext.
      if (string.IsNullOrEmpty(cookieName))
      {
        return null;
      }

      // Response.Cookies is checked through AllKeys first, because indexing it with an unknown
      // name adds an empty cookie to the response. A cookie already set in this response takes
      // precedence over the incoming one.
      return !HttpContext.Current.Response.Cookies.AllKeys.Contains(cookieName)
        ? HttpContext.Current.Request.Cookies[cookieName]
        : HttpContext.Current.Response.Cookies[cookieName];
    }

    private static string EncodeString(string plainString)
    {
      // Text becomes UTF-16 bytes and then Base64. HtmlEncode leaves Base64 characters unchanged,
      // so "a" (bytes 61 00) becomes "YQA=". Null or empty input gives string.Empty.
      return string.IsNullOrEmpty(plainString)
        ? string.Empty
        : HttpUtility.HtmlEncode(
          Convert.ToBase64String(
            System.Text.Encoding.Unicode.GetBytes(plainString)));
    }

    private static string DecodeString(string encodedString)
    {
      if (string.IsNullOrEmpty(encodedString))
      {
        return string.Empty;
      }

      // Reverses EncodeString. Text that is not valid Base64 throws FormatException, which the
      // cookie readers catch and log.
      var decodedBytes = Convert.FromBase64String(HttpUtility.HtmlDecode(encodedString));
      return System.Text.Encoding.Unicode.GetString(decodedBytes, 0, decodedBytes.Length);
    }
    #endregion
  }
}
