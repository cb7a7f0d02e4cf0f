using System.Linq;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Web.UI;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.DbCache;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers;

/// <summary>
/// Provides actions that integrates with WelleLia server data base.
/// </summary>
[WelleLiaAuthorize(UseSessionInfo = false)]
[AllowTestingAccess]
[SessionState(SessionStateBehavior.ReadOnly)]
public class DbCacheController : WelleLiaController
{
    /// <summary>
    /// Repository for data base requests.
    /// </summary>
    private readonly IDbCacheInfoRepository _dbCacheInfoRepository;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="dbCacheInfoRepository">Repository for data base requests</param>
    public DbCacheController(IDbCacheInfoRepository dbCacheInfoRepository)
    {
        // All lookups and edits go through this repository; the controller adds no checks of its
        // own.
        _dbCacheInfoRepository = dbCacheInfoRepository;
    }

    /// <summary>
    /// Search in caches without query string
    /// </summary>
    /// <page code="27.1" name="Search in caches without query string"/>
    /// <param name="requestModel">Model for request to DB Cache</param>
    /// <returns>Page model</returns>
    [HttpPost]
    [HandleJsonWebApiError]
    [ValidateInput(false)]
    [ValidateAntiForgeryToken]
    public ActionResult Lookup(DbCacheRequestModel requestModel)
    {
        // Returns whatever the repository produces for the request model unchanged.
        return Ok(_dbCacheInfoRepository.Lookup(requestModel));
    }

    /// <summary>
    /// Search in caches
    /// </summary>
    /// <page code="27.2" name="Search in caches with query string"/>
    /// <param name="requestModel">Model for exact search in DB Cache</param>
    /// <returns>Page model</returns>
    [HttpPost]
    [HandleJsonWebApiError]
    [ValidateInput(false)]
    [ValidateAntiForgeryToken]
    public ActionResult Search(DbCacheRequestModel requestModel)
    {
        return Ok(_dbCacheInfoRepository.Search(requestModel));
    }

    /// <summary>
    /// Added new value to DB
    /// </summary>
    /// <param name="requestModel">Request model for db editing</param>
    /// <returns>Json with edited field values</returns>
    [HttpPost]
    [JsonHandleError]
    [ValidateInput(false)]
    [ValidateAntiForgeryToken]
    public JsonResult AddEntity(DbCacheEditRequest requestModel)
    {
        // DenyGet blocks the JSON from being returned to GET requests, matching the POST-only
        // attribute.
        return JsonTools.GetResult(_dbCacheInfoRepository.AddEntity(requestModel), JsonRequestBehavior.DenyGet);
    }

    /// <summary>
    /// Edit entity in db cache
    /// </summary>
    /// <param name="requestModel">Request model</param>
    /// <returns>Json result model</returns>
    [HttpPost]
    [JsonHandleError]
    [ValidateInput(false)]
    [ValidateAntiForgeryToken]
    public JsonResult EditEntity(DbCacheEditRequest requestModel)
    {
        // Reports true only when EditEntity returns without throwing; a failure is turned into a
        // JSON error by the error filter.
        _dbCacheInfoRepository.EditEntity(requestModel);

        return JsonTools.GetResult(true, JsonRequestBehavior.DenyGet);
    }
}
