// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

namespace TORLATIX.WelleLia
{
    public interface IPictureObject
    {
        void SaveAs(string _fileName, object _options);
        IEditablePictureObject CreateEditableCopy();
        int DetectPageOrientation(object _language = null);
        IPictureObjectsInfo AnalyzePageOjects(object _reserved = null);
        IPictureObjectsInfo AnalyzePageObjects(object _reserved = null);
        bool IsSuitableForOcr();
        object CalcSuitabilityForOCR();
        bool IsPhoto();
        int Handle { get; }
        int hPal { get; set; }
        short Type { get; }
        int Width { get; }
        int Height { get; }
        bool IsBlackWhite { get; }
        bool IsColor { get; }
        bool IsGrayscale { get; }
        int XResolution { get; }
        int YResolution { get; }
    }

    public interface IExportPicture
    {
        void SaveAs(string _fileName, object _options);
    }

    public interface IEditablePictureObject
    {
    }

    public interface IPictureObjectsInfo
    {
    }

    public interface IPageClassificationResult
    {
    }
}
