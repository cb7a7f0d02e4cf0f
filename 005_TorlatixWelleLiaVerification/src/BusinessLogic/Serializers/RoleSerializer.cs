/*
 * Converts a Role to and from JSON with Newtonsoft.Json. When the input cannot be read,
 * deserialization logs the error and returns null.
 */
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.Serializers
{
  using Newtonsoft.Json;
  using System;
  using NLog;

  /// <summary>
  /// Role serializer.
  /// </summary>
  public static class RoleSerializer
  {
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Сериализует Role в строку.
    /// </summary>
    /// <param name="role">Role</param>
    public static string Serialize(Role role)
    {
      return JsonConvert.SerializeObject(role);
    }

    /// <summary>
    /// Десериализует Role  из строки.
    /// </summary>
    /// <param name="roleString">Строка</param>
    public static Role Deserialize(string roleString)
    {
      // Null or empty input returns null without logging, so the result alone does not show
      // whether input was absent or malformed.
      if (string.IsNullOrEmpty(roleString))
      {
        return null;
      }

      try
      {
        return JsonConvert.DeserializeObject<Role>(roleString);
      }
      catch (Exception error)
      {
        // A parse failure is logged here and becomes null; it is not passed on to the caller.
        Logger.Error(error);
        return null;
      }
    }
  }
}
