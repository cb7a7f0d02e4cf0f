/*
 * Declares a cache grouped by storage name, holding per-key entries and single unkeyed entries,
 * each with add-or-update, get and remove.
 */
namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface ICacheStorage
	{
		void AddOrUpdateStorageEntity<T>(string storageName, string key, T value);

		T GetStorageEntity<T>(string storageName, string key);

		void RemoveStorageEntity(string storageName, string key);

		void AddOrUpdateSingleStorageEntity<T>(string storageName, T value);

		T GetSingleStorageEntity<T>(string storageName);

		void RemoveSingleStorageEntity(string storageName);
	}
}
