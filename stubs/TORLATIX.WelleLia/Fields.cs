// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

using System.Collections;

namespace TORLATIX.WelleLia
{
    public interface IField
    {
        IField Field(string name);
        bool HasField(string name);
        IVARIANTArray GetLangs();
        IFields Children { get; }
        IFields Rows { get; }
        IField Cell(string columnName, int rowNum);
        string Name { get; }
        string FullName { get; }
        string Caption { get; }
        bool ReadOnlyInForm { get; set; }
        bool IsVisible { get; set; }
        bool IsSegment { get; set; }
        bool HasRuleError { get; set; }
        TExportFieldType Type { get; }
        object Value { get; set; }
        string Text { get; set; }
        ICharactersParams Symbols { get; }
        bool IsVerified { get; set; }
        bool NeedVerification { get; set; }
        bool IsSuspicious { get; }
        bool IsMatched { get; }
        bool IsValid { get; }
        string SuspiciousSymbols { get; }
        bool IsCertain { get; set; }
        bool ReadOnly { get; }
        bool IsExportable { get; }
        bool IsIndexed { get; }
        void Suggest(object suggestValue);
        void CheckRules();
        IFields Items { get; }
        IFieldRegions Regions { get; }
        IFieldRegion AddRegion(object page, string rect);
    }

    public interface IFields : IEnumerable
    {
        IField AddNew(int insertAt);
        void Delete(object what);
        IField this[int index] { get; }
        int Count { get; }
        new IEnumerator GetEnumerator();
    }

    public interface IFieldRegion
    {
        void Delete();
        int PageIndex { get; }
        ICharactersParams GetSymbolsFromCache();
        string GetTextFromCache();
        IPage Page { get; }
        IRects Rects { get; }
        IRect SurroundingRect { get; }
        IPictureObject Picture { get; }
        IField Field { get; }
        bool IsMatched { get; }
    }

    public interface IFieldRegions : IEnumerable
    {
        IFieldRegion this[int index] { get; }
        int Count { get; }
        new IEnumerator GetEnumerator();
    }

    public interface IRect
    {
        int Left { get; }
        int Top { get; }
        int Right { get; }
        int Bottom { get; }
    }

    public interface IRects : IEnumerable
    {
        void AddRect(int left, int top, int right, int bottom);
        IRect this[int index] { get; }
        int Count { get; }
        new IEnumerator GetEnumerator();
    }

    public interface ICharacterParams
    {
        void SetRect(string newRectString, object pageId = null);
        string Symbol { get; set; }
        bool IsSuspicious { get; set; }
        bool NeedVerification { get; set; }
        IRect Rect { get; }
        int PageId { get; }
        int Confidence { get; }
        bool NeedGroupVerification { get; set; }
        int Lang { get; set; }
    }

    public interface ICharactersParams
    {
        void Add(object value, object position = null);
        void Delete(int position, object count = null);
        ICharacterParams this[int index] { get; }
        int Count { get; }
    }

    public interface IVARIANTArray : IEnumerable
    {
        object this[int index] { get; }
        int Count { get; }
    }

    public interface IFR65Fields
    {
    }

    public interface IFR65Errors
    {
    }
}
