// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

namespace TORLATIX.WelleLia
{
    public enum TExportFieldType
    {
        EFT_NotDefined,
        ETFString,
        ETFText,
        ETFNumber,
        ETFCurrency,
        ETFDate,
        ETFTime,
        ETFBoolean,
        ETFChoice,
        EFT_MultiString,
        ETFPicture,
        ETFGroup,
        ETFSection,
        ETFTable,
        ETFTableRow
    }

    /// <summary>
    /// Values are cast from DocumentDataScheme.AssemblingErrorType, where KeyValuesMismatch is 3.
    /// </summary>
    public enum TAssemblingErrorType
    {
        AET_KEY_FIELDS_VALUES_NONMATCH = 3
    }

    /// <summary>
    /// Values are cast from the document model's error type.
    /// </summary>
    public enum TRuleErrorType
    {
    }

    /// <summary>
    /// Windows code page numbers, as Encoding.GetEncoding takes them.
    /// </summary>
    public enum TCodePage
    {
        CP_UTF8 = 65001
    }

    public enum TPrincipalType
    {
    }

    /// <summary>
    /// Values are cast from the server's priority numbers.
    /// </summary>
    public enum TProcessingPriority
    {
    }
}
