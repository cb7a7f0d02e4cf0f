/*
 * Scan-batch entry actions take batch settings from a custom model binder. Each action finds the
 * project's GUID among the projects open to the web-scanning role. It then loads the EULA text for
 * the current culture into ViewBag and renders the shared Index view with a BatchSettings model.
 * OpenOrCreate and Create also require a batch type name and report any binding errors. Open and
 * GetRescan skip those checks and pass no batch type. An unknown project or an invalid model
 * renders the Error view instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Routing;
using Torlatix.WelleLia.ScanStation.Infrastructure;
using Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using ErrorModel = Torlatix.WelleLia.WebCommon.ViewModels.Common.ErrorModel;

namespace Torlatix.WelleLia.ScanStation.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	public class ManageController : Controller
	{
		private readonly IProjectRepository _projectRepository;
		private readonly IUserSettingsRepository _userSettingsRepository;

		public ManageController(IProjectRepository projectRepository,
			IUserSettingsRepository userSettingsRepository)
		{
			_projectRepository = projectRepository;
			_userSettingsRepository = userSettingsRepository;
		}

		public async Task<ActionResult> OpenOrCreate(
			[ModelBinder(typeof(UserBatchSettingsModelBinder))]
			UserBatchSettings userBatchSettings)
		{
			// The missing name is added to ModelState, so it is reported together with any errors
			// the binder already recorded.
			if(userBatchSettings.BatchTypeName == null)
				ModelState.AddModelError("batchTypeName", string.Format(GlobalResources.ParameterIsMissing, "batchTypeName"));
			if(!ModelState.IsValid)
				return ReturnModelError();
			// Null means the id is not among the projects available to the web-scanning role.
			var projectGuid = await GetProjectGuidById(userBatchSettings.ProjectId).ConfigureAwait(false);
			if(projectGuid == null)
				return InvalidProjectIdView(userBatchSettings.ProjectId);
			// Fetched only after the project check passes, so rejected requests skip this lookup.
			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id)
				.ConfigureAwait(false);
			// Both name checks ran above, so a non-null batch type always reaches the view model
			// here.
			return View("Index",
				new BatchSettings(projectGuid, userBatchSettings.BatchTypeName, userBatchSettings.BatchName, userBatchSettings.RegParams));
		}

		public async Task<ActionResult> Create(
			[ModelBinder(typeof(UserBatchSettingsModelBinder))]
			UserBatchSettings userBatchSettings)
		{
			if(userBatchSettings.BatchTypeName == null)
				ModelState.AddModelError("batchTypeName", string.Format(GlobalResources.ParameterIsMissing, "batchTypeName"));
			if(!ModelState.IsValid)
				return ReturnModelError();
			var projectGuid = await GetProjectGuidById(userBatchSettings.ProjectId).ConfigureAwait(false);
			if(projectGuid == null)
				return InvalidProjectIdView(userBatchSettings.ProjectId);
			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id)
				.ConfigureAwait(false);
			return View("Index",
				new BatchSettings(projectGuid, userBatchSettings.BatchTypeName, userBatchSettings.BatchName, userBatchSettings.RegParams));
		}

		/// <summary>
		/// Unlike Create, this action checks neither the batch type nor ModelState, and passes null
		/// as the batch type.
		/// </summary>
		public async Task<ActionResult> Open(
			[ModelBinder(typeof(UserBatchSettingsModelBinder))]
			UserBatchSettings userBatchSettings)
		{
			var projectGuid = await GetProjectGuidById(userBatchSettings.ProjectId).ConfigureAwait(false);
			if(projectGuid == null)
				return InvalidProjectIdView(userBatchSettings.ProjectId);
			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id)
				.ConfigureAwait(false);
			return View("Index", new BatchSettings(projectGuid, null, userBatchSettings.BatchName, userBatchSettings.RegParams));
		}

		public async Task<ActionResult> GetRescan(
			[ModelBinder(typeof(UserBatchSettingsModelBinder))]
			UserBatchSettings userBatchSettings)
		{
			var projectGuid = await GetProjectGuidById(userBatchSettings.ProjectId).ConfigureAwait(false);
			if(projectGuid == null)
				return InvalidProjectIdView(userBatchSettings.ProjectId);
			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id)
				.ConfigureAwait(false);
			return View("Index", new BatchSettings(projectGuid, null, userBatchSettings.BatchName, userBatchSettings.RegParams));
		}

		/// <summary>
		/// For project id 42 the message is the InvalidProjectId text followed by "42"!.
		/// </summary>
		private ActionResult InvalidProjectIdView(int projectId)
		{
			return View("Error",
				new ErrorModel
				{
					Message = $"{GlobalResources.InvalidProjectId} \"{projectId}\"!"
				});
		}

		private ActionResult ReturnModelError()
		{
			// Joins every error of every ModelState entry, one per line. For example, two errors
			// "A" and "B" give "A", a newline, then "B".
			var errorMessage = string.Join(Environment.NewLine, ModelState.Values.SelectMany(value => value.Errors).Select(error => error.ErrorMessage));
			return View("Error",
				new ErrorModel
				{
					Message = errorMessage
				});
		}

		private async Task<string> GetProjectGuidById(int projectId)
		{
			var projects = await _projectRepository.GetAvailableProjectsForRoleAsync((int) UserRoles.WebScanning).ConfigureAwait(false);
			// Returns null when no project has this id. Otherwise it returns the GUID in
			// upper-case hyphenated form, the same form that ProjectController puts in its batch
			// links.
			return projects.FirstOrDefault(proj => proj.Id == projectId)?.UniqueId.ToString().ToUpperInvariant();
		}

		/// <summary>
		/// The request made current when an asynchronous action ends on Mono, as in WelleLiaController.
		/// </summary>
		protected override void EndExecute(IAsyncResult asyncResult)
		{
			// The base end step is handed over as a delegate, together with the current
			// HttpContext, to the shared WelleLiaController helper.
			WelleLiaController.EndInRequest(HttpContext, () => base.EndExecute(asyncResult));
		}
	}
}
