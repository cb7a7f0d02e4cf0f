/*
 * Serves JSON about the roles a user has in a project: the role list, a permission test, and a set
 * of allowed-action flags. The permission test and the flags first validate the project and role
 * pair. They then fetch the project's roles again and pick the requested one by id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	[AllowTestingAccess]
	// ReSharper disable once UnusedMember.Global
	[SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public sealed class RoleController : WelleLiaController
	{
		private readonly IProjectRepository _projectRepository;
		private readonly ICommonConfig _commonConfig;
		private readonly IStateManager _stateManager;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;

		public RoleController(IProjectRepository projectRepository, ICommonConfig commonConfig, IStateManager stateManager, IVerificationAuthInfoStorage authInfoStorage)
		{
			_stateManager = stateManager;
			_authInfoStorage = authInfoStorage;
			_projectRepository = projectRepository;
			_commonConfig = commonConfig;
		}

		[HttpGet]
		[JsonHandleError]
		public async Task<JsonResult> GetRoles(int projectId)
		{
			// The repository result is returned as is, with no check of the project id.
			return JsonTools.GetResult(await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id, true).ConfigureAwait(false), JsonRequestBehavior.AllowGet);
		}

		[HttpGet]
		[JsonHandleError]
		public async Task<JsonResult> HasAnyPermission(int projectId, int roleId, RolePermissions permissions)
		{
			// An invalid pair throws before any role data is read, and the message names both
			// parameters.
			if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
			{
				throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, nameof(projectId) + " " + nameof(roleId)));
			}

			// First throws if no role with this id is in the returned list, even after validation
			// has passed.
			var result = (await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id, true).ConfigureAwait(false))
				.First(r => r.Id == roleId).HasAnyPermission(permissions);

			return JsonTools.GetResult(result, JsonRequestBehavior.AllowGet);
		}

		[HttpGet]
		[JsonHandleError]
		public async Task<JsonResult> AllowedActions(int projectId, int roleId)
		{
			if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
			{
				throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, nameof(projectId) + " " + nameof(roleId)));
			}

			var role = (await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id, true).ConfigureAwait(false))
				.First(r => r.Id == roleId);
			// The property names become the JSON keys. createTask also needs DisableSendToStage to
			// be off in the common config, while the other three flags depend only on the role's
			// permissions.
			var result = new
			{
				createTask = !_commonConfig.DisableSendToStage && role.HasAnyPermission(RolePermissions.TaskCreation),
				createBatch = role.HasAnyPermission(RolePermissions.BatchCreation),
				changePriority = role.HasAnyPermission(RolePermissions.PriorityChange),
				browseBatches = role.HasAnyPermission(RolePermissions.BatchListBrowsing)
			};

			return JsonTools.GetResult(result, JsonRequestBehavior.AllowGet);
		}
	}
}
