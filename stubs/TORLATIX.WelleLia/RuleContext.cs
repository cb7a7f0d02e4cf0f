// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

namespace TORLATIX.WelleLia
{
    /// <summary>
    /// What a rule script's Execute receives: the rule's fields (by alias, relative to the pivot),
    /// the document, data sets, and the check result it reports back.
    /// </summary>
    public interface IRuleContext
    {
        IField Field(string name);
        bool HasField(string name);
        IVARIANTArray GetLangs();
        IDataSet DataSet(string dataSetName);
        IFields Fields { get; }
        IDocument Document { get; }
        bool CheckSucceeded { get; set; }
        string ErrorMessage { get; set; }
        IField FocusedField { get; set; }
        int ParentWindow { get; }
        IRect FocusRect { get; }
        bool IsModuleAllowedByLicense(string _authorId, string _moduleName);
        IFR65Fields FieldsObject { get; }
        IFR65Errors ErrorsObject { get; }
    }

    public interface IWelleLiaTools
    {
        IExportImageSavingOptions NewImageSavingOptions();
        string Rect(int left, int top, int right, int bottom);
        bool IsModuleAllowedByLicense(string authorId, string moduleName);
        IEditablePictureObject LoadImage(string path, object pageNumber = null);
        void ShowMessage(string text, object isError = null);
        IPageClassificationResult ClassifyPage(IPage page, object processingCallback = null, object detectClassesWithoutLayout = null);
        IEditablePictureObject PictureFromHBitmap(int bitmap, object resolution = null);
        IUserSessionInfo CurrentUserSession { get; }
        IScriptDefinitionContext ScriptContext { get; }
        IProperties LocalizedStrings { get; }
    }

    /// <summary>
    /// The tools object of the current application domain, which the host sets before any script runs.
    /// </summary>
    public static class FCTools
    {
        private static IWelleLiaTools _tools;

        public static void Initialize(IWelleLiaTools tools)
        {
            _tools = tools;
        }
    }
}
