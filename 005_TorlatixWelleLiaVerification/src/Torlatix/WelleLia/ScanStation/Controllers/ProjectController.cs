/*
 * Lists the projects available to the station's role as JSON for a selector. Each entry has the
 * project name, a navigation URL that depends on the station type, the project GUID as an
 * attribute, and a flag that marks the project matching the requested GUID.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.ScanStation.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;

namespace Torlatix.WelleLia.ScanStation.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	public class ProjectController : Controller
	{
		private readonly IProjectRepository _projectRepository;
		private readonly StationType _stationType;

		public ProjectController(
			IProjectRepository projectRepository,
			StationType stationType)
		{
			_projectRepository = projectRepository;
			_stationType = stationType;
		}

		public async Task<ActionResult> GetAllProjects(string projectGuid)
		{
			// Web-scanning stations use the WebScanning role, and every other station type uses
			// WebLaunch.
			var availableRole = _stationType == StationType.WebScanning ? UserRoles.WebScanning : UserRoles.WebLaunch;
			var projects = (await _projectRepository.GetAvailableProjectsForRoleAsync((int) availableRole).ConfigureAwait(false));
			// Web-scanning entries link to Batches/Index with the upper-case GUID, and other
			// stations link to Main/Index with the numeric id.
			var projectsMapped = projects.Select(x => new
															{
																Text = x.Name,
																Value = _stationType == StationType.WebScanning
																	? Url.Action("Index", "Batches", new
																	{
																		projectGuid = x.UniqueId.ToString().ToUpperInvariant()
																	})
																	: Url.Action("Index", "Main", new
																	{
																		projectId = x.Id
																	}),
																Attribute = x.UniqueId.ToString(),
																Selected = string.Equals(x.UniqueId.ToString(), projectGuid, StringComparison.OrdinalIgnoreCase)
															}).ToArray();
			// AllowGet is required because MVC refuses to return JSON to GET requests by default.
			return Json(projectsMapped, JsonRequestBehavior.AllowGet);
		}
	}
}
