using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.SessionState;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using NLog;

namespace Torlatix.WelleLia.Verification.Controllers;

/// <summary>
/// Controller for templates and template components.
/// </summary>
[WelleLiaAuthorize]
[SessionState(SessionStateBehavior.ReadOnly)]
public class TemplateController : WelleLiaController
{
    /// <summary>
    /// Logger.
    /// </summary>
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Service wrapper for communication with templates repository.
    /// </summary>
    private readonly ITemplateRepository _templateRepository;

    /// <summary>
    /// Project authentication information storage.
    /// </summary>
    private readonly IVerificationAuthInfoStorage _authInfoStorage;

    /// <summary>
    /// Constuctor
    /// </summary>
    public TemplateController(ITemplateRepository templateRepository, IVerificationAuthInfoStorage authInfoStorage)
    {
        _templateRepository = templateRepository;
        _authInfoStorage = authInfoStorage;
    }

    /// <summary>
    /// Returns the titles of custom form layout of the template version
    /// </summary>
    /// <param name="projectId">Identity of a project</param>
    /// <param name="templateId">Identity of a template</param>
    /// <param name="templateVersion">Version of a template</param>
    /// <returns>Returns the titles of custom form layout corresponding to the parameters. </returns>
    public async Task<ActionResult> GetCustomForm(int projectId, int templateId, int templateVersion)
    {
        // Read before the try block, so a failure while reading the session id is not logged here.
        var requestSessionId = _authInfoStorage.CurrentRequestSessionId;
        try
        {
            var result = await _templateRepository.GetCustomFormAsync(requestSessionId, projectId, templateId, templateVersion)
                .ConfigureAwait(false);
            return Ok(result);
        }
        catch (Exception ex)
        {
            // Every failure is logged and then returned as an internal server error carrying the
            // exception, instead of being left to a global error filter.
            Logger.Error(ex);
            return InternalServerError(ex);
        }
    }

    /// <summary>
    /// Returns the dictionary that contains the titles of object elements
    /// of a template localization with the corresponding identity numbers
    /// </summary>
    /// <param name="projectId">Identity number of a project in which a template is located.</param>
    /// <param name="templateId">Identity number of a template</param>
    /// <param name="templateVersion">Version number of a template</param>
    /// <param name="langId">The symbol of a required language</param>
    /// <returns>Returns the dictionary that contains the titles of object elements of a template localization
    /// with the corresponding identity numbers</returns>
    public async Task<ActionResult> GetTemplateLocalization(int projectId, int templateId, int templateVersion, string langId)
    {
        // The language id is forwarded as given; null or unknown values are left to the
        // repository.
        var requestSessionId = _authInfoStorage.CurrentRequestSessionId;
        try
        {
            var result = await _templateRepository
                .GetTemplateLocalizationAsync(requestSessionId, projectId, templateId, templateVersion, langId)
                .ConfigureAwait(false);
            return Ok(result);
        }
        catch (Exception ex)
        {
            // Every failure is logged and then returned as an internal server error carrying the
            // exception, the same as in GetCustomForm.
            Logger.Error(ex);
            return InternalServerError(ex);
        }
    }
}
