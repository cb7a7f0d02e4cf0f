/*
 * Declares synchronous search and lookup, each returning a list of DbCacheResult arrays, plus add,
 * edit and remove of one entity, where add returns a string.
 */
using System.Collections.Generic;
using Torlatix.WelleLia.Verification.BusinessModels.DbCache;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IDbCacheInfoRepository
	{
		List<DbCacheResult[]> Search(DbCacheRequestModel requestParams);

		List<DbCacheResult[]> Lookup(DbCacheRequestModel requestParams);

		string AddEntity(DbCacheEditRequest requestParams);

		void EditEntity(DbCacheEditRequest requestParams);

		void RemoveEntity(DbCacheEditRequest requestParams);
	}
}
