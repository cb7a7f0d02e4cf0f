/*
 * Enumerates where a node's value comes from: batch data, page image source details, document
 * times and counts, template name, a constant, layout variants or a field value.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents source of node's value.
    /// </summary>
    public enum NodeSourceType {
        /// <summary>
        /// Values are implicit and start at zero here, so inserting a member shifts every later
        /// value.
        /// </summary>
        BatchName,
        BatchRegistrationProperty,
        BatchPagesCount,
        BatchDocumentsCount,
        PageImageSourceDetails,
        DocumentCreateTime,
        DocumentRecognizeTime,
        DocumentEditTime,
        DocumentLastEditorInfo,
        DocumentExportTime,
        DocumentTemplateName,
        DocumentUncertainRecognizedSymbolsCount,
        DocumentRecognizedSymbolsCount,
        DocumentNumber,
        DocumentRegistrationProperty,
        ConstantValue,
        PageImageSourceFileSubPath,
        FlexibleLayoutAlternativeName,
        FlexibleSectionVariantID,
        FieldValue,
    }
}
