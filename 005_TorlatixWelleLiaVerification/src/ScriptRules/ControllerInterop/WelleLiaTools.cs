/*
 * Gives rule scripts access to messages, localized strings, the script context and the current
 * user. Init must run before any other member, because it stores the services and request data and
 * derives the language code. ScriptRulesResult must also be set before any member that reads its
 * document. ShowMessage writes into ScriptRulesResult.StructureChanges. LocalizedStrings loads a
 * template's localization through the shared cache, once per template, version and language.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommon.ServerTools;
using TORLATIX.WelleLia;

using Rules = Torlatix.WelleLia.Verification.App_GlobalResources.Rules;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop
{
	public class WelleLiaTools : IWelleLiaTools
	{
		private IFileServiceWrapper _fileService;

		private RequestInfo _requestInfo;
		private int _fineObjectsCode;
		private Func<int, IScriptDefinitionContext> _scriptDefinitionContextFactory;
		/// <summary>
		/// The cache is supplied from outside, so whatever it already holds for a key is used
		/// without calling the file service.
		/// </summary>
		private IScriptCacheStorage<(int, int, int), Dictionary<string, string>> _scriptCacheStorage;

		public void Init(
			IFileServiceWrapper fileService,
			RequestInfo requestInfo,
			Func<int, IScriptDefinitionContext> scriptDefinitionContextFactory,
			IScriptCacheStorage<(int, int, int), Dictionary<string, string>> scriptCacheStorage
			)
		{
			_scriptDefinitionContextFactory = scriptDefinitionContextFactory;
			_fileService = fileService;
			_requestInfo = requestInfo;
			_scriptCacheStorage = scriptCacheStorage;
			// Language code resolved from the request culture's name; it forms the third part of
			// each localization cache key and is passed to the file service.
			_fineObjectsCode = LanguagesTools.GetLanguageInfo(_requestInfo.Lang.Name, true).FineObjectsCode;
		}
		/// <summary>
		/// Reads the document from ScriptRulesResult, so that property must be set before this
		/// getter runs.
		/// </summary>
		private Dictionary<string, string> LocalizationProperties
		{
			get
			{
				(int, int, int) key = (ScriptRulesResult.Document.TemplateId, ScriptRulesResult.Document.TemplateVersion, _fineObjectsCode);
				// The file service is called only on a cache miss, and whatever it returns is
				// stored, so later reads for the same key skip the load.
				if (!_scriptCacheStorage.ContainsKey(key))
				{
					var localizationProperties = _fileService.LoadTemplateLocalization(_requestInfo.SessionId, _requestInfo.ProjectId, ScriptRulesResult.Document.TemplateId, ScriptRulesResult.Document.TemplateVersion, _fineObjectsCode);
					_scriptCacheStorage.Add(key, localizationProperties);
				}
				return _scriptCacheStorage[key];
			}
		}

		public ScriptRulesResult ScriptRulesResult { get; set; }

		public IExportImageSavingOptions NewImageSavingOptions()
		{
			throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
				"IWelleLiaTools.NewImageSavingOptions()");
		}

		/// <summary>
		/// Produces bracketed coordinate text, e.g. Rect(1, 2, 30, 40) gives "[1,2,30,40]".
		/// </summary>
		public string Rect(int left, int top, int right, int bottom)
		{
			return $"[{left},{top},{right},{bottom}]";
		}

		public bool IsModuleAllowedByLicense(string authorId, string moduleName)
		{
			throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), "IWelleLiaToolsIsModuleAllowedByLicense(" +
				$"String _authorId, String _moduleName)");
		}

		public IEditablePictureObject LoadImage(string path, object pageNumber = null)
		{
			throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), "IWelleLiaTools.LoadImage(" +
				$"String _path, Object _pageNumber)");
		}

		/// <summary>
		/// Normalises the optional flag: Type.Missing or null becomes false, a bool keeps its
		/// value, and any other object counts as true, so ShowMessage(text, 1) is reported as an
		/// error.
		/// </summary>
		public void ShowMessage(string text, object isError = null)
		{
			isError = isError == Type.Missing ? null : isError;
			isError = isError ?? false;
			bool bIsError = (bool)(isError is bool ? isError : true);
			ScriptRulesResult.StructureChanges.Messages.Add(new StructureChanges.ScriptMessage { Message = text, IsError = bIsError });
		}

		public IPageClassificationResult ClassifyPage(IPage page, object processingCallback = null, object detectClassesWithoutLayout = null)
		{
			throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), "IWelleLiaTools.ClassifyPage(" +
				$"IPage _page, Object _processingCallback, Object _detectClassesWithoutLayout)");
		}

		public IEditablePictureObject PictureFromHBitmap(int bitmap, object resolution = null)
		{
			throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), "IWelleLiaTools.PictureFromHBitmap(" +
				$"Int32 _bitmap, Object _resolution)");
		}

		/// <summary>
		/// Builds a new UserSessionInfo from the request info on every read.
		/// </summary>
		public IUserSessionInfo CurrentUserSession => new UserSessionInfo(_requestInfo);

		/// <summary>
		/// Calls the factory on every read with the current template id, so no context is kept
		/// here.
		/// </summary>
		public IScriptDefinitionContext ScriptContext => _scriptDefinitionContextFactory.Invoke(ScriptRulesResult.Document.TemplateId);

		/// <summary>
		/// A null localization dictionary yields an empty property set instead of a null reference.
		/// </summary>
		public IProperties LocalizedStrings => new ExternalContext.Properties(LocalizationProperties?.Select(pair => (pair.Key, pair.Value)) ?? Enumerable.Empty<(string, string)>());
	}
}
