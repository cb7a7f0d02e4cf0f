/*
 * Builds the start page where a user picks a project and, on verification stations, a role, with
 * projects loaded for the current user and sorted by name. The injected station type selects the
 * behaviour. A verification station resolves the current project and role from query values or
 * stored user settings, and skips the picker when exactly one project with one role exists.
 * Scanning and capture stations jump to their own start page when exactly one project is
 * available. Each redirect carries mode "mini" forward when the request asks for it in any letter
 * case, and otherwise the selection view is rendered.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.Serializers;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers
{
	/// <summary />
	[WelleLiaAuthorize, AllowTestingAccess, SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class HomeController : WelleLiaController
	{
		private readonly IUserSettingsService _settingsService;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;
		private readonly IProjectRepository _projectRepository;
		private readonly IUserSettingsRepository _userSettingsRepository;
		private readonly StationType _stationType;

		/// <summary />
		public HomeController(IUserSettingsService settingsService, IVerificationAuthInfoStorage authInfoStorage, IProjectRepository projectRepository, IUserSettingsRepository userSettingsRepository, StationType stationType)
		{
			_settingsService = settingsService;
			_authInfoStorage = authInfoStorage;
			_projectRepository = projectRepository;
			_userSettingsRepository = userSettingsRepository;
			_stationType = stationType;
		}

		/// <summary />
		[OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
		public async Task<ActionResult> Index(int? projectId = null, int? roleId = null)
		{
			// A null repository result leaves Projects null through the ?. operator, which the
			// verification branch checks before use.
			var pageModel = new SelectProjectAndRoleModel
			{ Projects = (await _projectRepository.GetAvailableProjectsAsync(false, _authInfoStorage.User.Id) .ConfigureAwait(false))?.OrderBy(pi=>pi.Name).ToArray()
			};
			
			ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id) .ConfigureAwait(false);
			ViewBag.UserName = _authInfoStorage.User?.FullName;
			ViewBag.StationType = _stationType;
			switch( _stationType )
			{
				case StationType.WebVerification:
					pageModel.CanSelectRole = true;
					if (pageModel.Projects != null && pageModel.Projects.Length > 0)
					{
						// A project id passed in the query takes precedence, and the stored
						// CurrentProjectId setting is read only when none was given.
						projectId ??= (await _settingsService.GetInt(UserSettingTypes.CurrentProjectId) .ConfigureAwait(false));
						// An id not in the user's list falls back to the first project by name,
						// e.g. projects 3 and 7 with a stored id of 9 select 3.
						if (pageModel.Projects.All(proj => proj.Id != projectId))
						{
							projectId = pageModel.Projects[0].Id;
						}
						pageModel.CurrentProjectId = projectId ?? pageModel.Projects[0].Id;
						pageModel.Roles = await _projectRepository.GetRolesForProjectAsync(pageModel.CurrentProjectId, _authInfoStorage.User.Id, true) .ConfigureAwait(false);
					}

					// A single project with a single role needs no choice, so the user goes
					// straight to that queue list.
					if (pageModel.Projects != null && pageModel.Projects.Length == 1 &&
						pageModel.Roles != null && pageModel.Roles.Length == 1)
					{
						return RedirectToRoute("DefaultAction", new { controller = "Verification", action = "QueueList", projectId = pageModel.Projects[0].Id, roleId = pageModel.Roles[0].Id, mode = Request.Params["mode"] != null && Request.Params["mode"].ToLower() == "mini" ? "mini" : null, });
					}
					// A roleId from the query counts only if it belongs to the current project's
					// roles, and otherwise the stored UserRole setting is used.
					var role = pageModel.Roles?.FirstOrDefault(r => r.Id == roleId);
					if (role == null)
					{
						role = await _settingsService.Get(UserSettingTypes.UserRole, default(Role), RoleSerializer.Deserialize) .ConfigureAwait(false);
					}
					if (role != null)
					{
						pageModel.CurrentRoleType = role.Type;
					}
					ViewBag.SessionId = _authInfoStorage.ToString();
					break;
				case StationType.WebScanning:
					// With exactly one project, the scanning station opens that project's batch
					// list, identified by its unique id in upper case.
					if (pageModel.Projects.Length == 1)
					{
						return RedirectToAction("Index", "Batches", new { projectGuid = pageModel.Projects[0].UniqueId.ToString().ToUpperInvariant() , mode = Request.Params["mode"] != null && Request.Params["mode"].ToLower() == "mini" ? "mini" : null , });
					}
					break;
				case StationType.WebCapture:
					if (pageModel.Projects.Length == 1)
					{
						// With exactly one project, the capture station opens its main page for
						// that project id.
						return RedirectToRoute("Default", new { controller = "Main", action = "Index", projectId = (int?)pageModel.Projects[0].Id, mode = Request.Params["mode"] != null && Request.Params["mode"].ToLower() == "mini" ? "mini" : null, });
					}
					ViewBag.SessionId = _authInfoStorage.ToString();
					break;
			}
			return View(pageModel);
		}
	}
}
