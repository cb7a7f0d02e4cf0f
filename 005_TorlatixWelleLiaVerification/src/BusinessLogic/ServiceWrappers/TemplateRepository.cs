/*
 * Builds the form description and the localization data used to present a template.
 * GetCustomFormAsync prefers a stored custom form, unless configuration disables it, and falls
 * back to a form generated from the template definition. It then passes that form, the template's
 * section ids and the default style to the custom form factory. GetTemplateLocalizationAsync loads
 * the template's strings for the requested language, falling back to the installation language. It
 * then gathers the "Rules" and "CustomScriptLocalization" resource sets while the request language
 * is temporarily switched to the requested one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using NLog;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public class TemplateRepository : ITemplateRepository
    {
        private readonly IFileServiceWrapper _fileService;
        private readonly ICommonConfig _commonConfig;
        private readonly ICustomFormFactory _customFormFactory;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public TemplateRepository(
            IFileServiceWrapper fileService,
            ICommonConfig commonConfig,
            ICustomFormFactory customFormFactory)
        {
            _fileService = fileService;
            _commonConfig = commonConfig;
            _customFormFactory = customFormFactory;
        }

        /// <summary>
        /// Gets the custom form.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="templateId">The template identifier.</param>
        /// <param name="templateVersion">The template version.</param>
        /// <returns>
        /// Returns the custom form.
        /// </returns>
        public async Task<BaseNode> GetCustomFormAsync(
            int sessionId,
            int projectId,
            int templateId,
            int templateVersion)
        {
            // Stays null when custom forms are disabled or when loading throws; both cases lead to
            // the generated form below.
            FormLayouts desktopCustomForm = null;
            if (!_commonConfig.DisableCustomForm)
            {
                try
                {
                    desktopCustomForm = await _fileService.LoadFormAsync(sessionId, projectId, templateId, templateVersion).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    // The exception is logged and swallowed, so a broken stored form still lets
                    // the generated fallback be used.
                    Logger.Error(e, "Failed to load custom form");
                }
            }

            // Loaded in every case, because both the generated form and the factory call read its
            // sections and default style.
            var template = await _fileService.LoadTemplateAsync(sessionId, projectId, templateId, templateVersion).ConfigureAwait(false);

            if (desktopCustomForm == null)
            {
                try
                {
                    // Also runs when LoadFormAsync returns null without throwing; if generation
                    // throws too, the form stays null and is still passed to the factory.
                    desktopCustomForm = AutoFormGenerator.GenerateAutoForm(template);
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Failed to generate autoform");
                }
            }

            try
            {
                return _customFormFactory.GenerateDescription(
                                desktopCustomForm,
                                template.Section?.Select(x => x.Id).ToArray(),
                                template.DefaultStyle);
            }
            catch(Exception e)
            {
                Logger.Error(e, "Custom form transform failed");
                // Unlike the two load steps, a factory failure is logged and rethrown, so the
                // caller sees the error.
                throw;
            }
        }

        /// <summary>
        /// Resource set names read from the assembly; both are read back by key when the result is
        /// built.
        /// </summary>
        private static readonly string[] TemplateResources = { "Rules", "CustomScriptLocalization" };
        /// <summary>
        /// Key under which the template's own strings are stored in the merged dictionary.
        /// </summary>
        private const string ExternalLocalizationKey = "Template";
        public async Task<TemplateLocalization> GetTemplateLocalizationAsync(
            int sessionId,
            int projectId,
            int templateId,
            int templateVersion,
            string langId)
        {
            // FineObjectsCode from this info selects which template localization is loaded.
            var langInfo = LanguagesTools.GetLanguageInfo(langId, _commonConfig.TechWriterMode);
            var templateGlobalLocalization = await _fileService.LoadTemplateLocalizationAsync(
                                                 sessionId,
                                                 projectId,
                                                 templateId,
                                                 templateVersion,
                                                 langInfo.FineObjectsCode).ConfigureAwait(false);
            // Если локализации нет, то берем установочный язык.
            if (templateGlobalLocalization == null)
            {
                // Second attempt with the installation language; if this also returns null, the
                // result gets an empty Template dictionary.
                templateGlobalLocalization =
                    await _fileService.LoadTemplateLocalizationAsync(
                        sessionId,
                        projectId,
                        templateId,
                        templateVersion,
                        LanguagesTools.GetInstallationLanguage().FineObjectsCode).ConfigureAwait(false);
            }

            var templateLocalization = templateGlobalLocalization;

            var localization = new Dictionary<string, Dictionary<string, string>>();

            // Saved so the request language can be restored once resources have been read in the
            // requested language.
            var currentCultureInfo = LanguagesTools.GetRequestLanguage();
            LanguagesTools.SetRequestLanguage(langInfo);

            localization = localization.GetResourcesFromAssembly(
                System.Reflection.Assembly.GetExecutingAssembly(),
                _commonConfig.TechWriterModeActive,
                new[] { "Torlatix.WelleLia.Verification.App_GlobalResources" },
                TemplateResources);

            // Added after SetRequestLanguage, so this string is looked up in the requested
            // language; Dictionary.Add throws if "Rules" already has this key.
            localization["Rules"].Add("KeyFieldMismatch", GlobalResources.KeyFieldMismatch_ErrorPanel);

            localization.Add(ExternalLocalizationKey, templateLocalization);

            // Restores the saved language before the result is returned.
            LanguagesTools.SetRequestLanguage(currentCultureInfo);
            return new TemplateLocalization()
            {
                Template = templateLocalization ?? new System.Collections.Generic.Dictionary<string, string>(),
                Rules = localization["Rules"],
                CustomScriptLocalization = localization["CustomScriptLocalization"]
            };
        }
    }
}
