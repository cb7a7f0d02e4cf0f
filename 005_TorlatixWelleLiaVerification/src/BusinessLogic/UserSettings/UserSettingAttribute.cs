/*
 * Marks a setting with where and how it is stored: storage name, optional child name inside that
 * storage, cookie or database store, expected value type, and whether the value is encoded.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessLogic.UserSettings
{
  public class UserSettingAttribute : Attribute
  {
    public UserSettingAttribute(string storageName) : this(storageName, UserSettingStoreType.Cookie, typeof(string))
    {
    }

    public UserSettingAttribute(string storageName, UserSettingStoreType storageType)
      : this(storageName, storageType, typeof(string))
    {
    }

    public UserSettingAttribute(string storageName, Type typeOfValue)
      : this(storageName, UserSettingStoreType.Cookie, typeOfValue)
    {
    }

    public UserSettingAttribute(string storageName, UserSettingStoreType storageType, Type typeOfValue)
    {
      // Every shorter constructor chains here, defaulting to Cookie storage and string values.
      // EncodeValue starts as true, and StorageChildName stays null until set through its
      // property.
      StorageName = storageName;
      Storage = storageType;
      TypeOfValue = typeOfValue;
      EncodeValue = true;
    }

    public UserSettingStoreType Storage { get; set; }
    public Type TypeOfValue { get; set; }
    public string StorageName { get; set; }
    public string StorageChildName { get; set; }
    public bool EncodeValue { get; set; }
  }
}
