/*
 * Serves the batch list page for a project and a JSON check of the user's admin rights. Index
 * resolves the project from its GUID for the signed-in user. When the project is found, the state
 * manager makes it that user's current project, and a failed switch yields the ErrorInfo view
 * naming ProjectGuid as the wrong parameter. An unknown GUID is not treated as an error: Index
 * still loads the EULA text for the current culture and renders the list.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.ScanStation.Models;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.ScanStation.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	public class BatchesController : WelleLiaController
	{
		private readonly IStateManager _stateManager;
		private readonly IProjectRepository _projectRepository;
		private readonly IUserSettingsRepository _userSettingsRepository;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;

		public BatchesController(
			IStateManager stateManager,
			IProjectRepository projectRepository,
			IUserSettingsRepository userSettingsRepository,
			IVerificationAuthInfoStorage authInfoStorage)
		{
			_stateManager = stateManager;
			_projectRepository = projectRepository;
			_userSettingsRepository = userSettingsRepository;
			_authInfoStorage = authInfoStorage;
		}

		public async Task<ActionResult> Index(BatchesModel model)
		{
			var project = await _projectRepository.GetProjectByGuidAsync(model.ProjectGuid, _authInfoStorage.User.Id)
				.ConfigureAwait(false);
			// The switch runs only for a found project, and only its false result leads to the
			// error page.
			if (project != null &&
				!await _stateManager.SetCurrentProjectAsync(project.Id, _authInfoStorage.User.Id).ConfigureAwait(false))
			{
				return View("ErrorInfo", new ErrorModel
				{
					Message = string.Format(GlobalResources.ParameterWrong, "ProjectGuid")
				});
			}

			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(false);

			return View(model);
		}

		public async Task<ActionResult> CheckUserCanEditSettings(string projectGuid)
		{
			var userCanEditSettings = await _projectRepository.IsAdminUserAsync(projectGuid, _authInfoStorage.User.Id).ConfigureAwait(false);
			// AllowGet lets the client read this boolean with a plain GET request.
			return Json(userCanEditSettings, JsonRequestBehavior.AllowGet);
		}
	}
}
