/*
 * Renders the single-batch page for the signed-in user. The action takes its model from
 * BatchRepresentationModelBinder. It resolves the project id only on a web-capture station, then
 * asks whether the user is an admin of the project and loads the EULA text for the current
 * culture's language. All three values go into ViewBag before the view is returned with the bound
 * model.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.ScanStation.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	public class BatchController : WelleLiaController
	{
		private readonly IProjectRepository _projectRepository;
		private readonly IUserSettingsRepository _userSettingsRepository;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;
		/// <summary>
		/// Fixed per station by the constructor's caller, and decides whether Index looks up a real
		/// project id.
		/// </summary>
		private readonly StationType _stationType;

		public BatchController(
			IProjectRepository projectRepository,
			IUserSettingsRepository userSettingsRepository,
			IVerificationAuthInfoStorage authInfoStorage,
			StationType stationType)
		{
			_projectRepository = projectRepository;
			_userSettingsRepository = userSettingsRepository;
			_authInfoStorage = authInfoStorage;
			_stationType = stationType;
		}

		public async Task<ActionResult> Index([ModelBinder(typeof(BatchRepresentationModelBinder))] BatchRepresentationModel model)
		{
			if (_stationType == StationType.WebCapture)
			{
				var projectInfo = await _projectRepository.GetProjectByGuidAsync(model.ProjectGuid, _authInfoStorage.User.Id).ConfigureAwait(false);
				// The view gets -1 both when the lookup returns null and on any other station
				// type.
				ViewBag.ProjectId = projectInfo?.Id ?? -1;
			}
			else
				ViewBag.ProjectId = -1;

			ViewBag.IsAdminUser = await _projectRepository.IsAdminUserAsync(model.ProjectGuid, _authInfoStorage.User.Id).ConfigureAwait(false);
			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(false);

			return View(model);
		}
	}
}
