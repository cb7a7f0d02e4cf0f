/*
 * Defines numeric codes for image transformations and for document- and page-level recognition
 * commands. Both command enums give codes 0 to 3 the same names. At 4 they differ: documents have
 * UpdateVersion and pages have SetAsAnnex, and pages alone add ProcessAsAttachment at 5.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme
{
    /// <summary>
    /// XmlSerializer writes enum members by name in the urn:batchItemRequest namespace, so renaming
    /// a member changes the XML it reads and writes.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:batchItemRequest")]
    public enum ImageTransformation
    {
        NoOperation = 0,
        RotateClockwise = 1,
        RotateUpsideDown = 2,
        RotateCounterclockwise = 3,
        Despeckle = 4,
        Invert = 5,
        FlipHorizontalAxis = 6,
        FlipVerticalAxis = 7
    }

    public enum DocumentRecognitionCommand
    {
        NoCommand = 0,
        ApplyTemplate = 1,
        Recognize = 2,
        ClearResults = 3,
        UpdateVersion = 4
    }

    public enum PageRecognitionCommand
    {
        NoCommand = 0,
        ApplyTemplate = 1,
        Recognize = 2,
        ClearResults = 3,
        SetAsAnnex = 4,
        ProcessAsAttachment = 5
    }
}
