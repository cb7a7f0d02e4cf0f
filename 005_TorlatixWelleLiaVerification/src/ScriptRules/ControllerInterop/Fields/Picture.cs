using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Autofac.Core;
using TORLATIX.WelleLia;
using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    /// <summary>
    /// Image of a single region. Only size and colour come from the document model. Any operation
    /// needing pixels, recognition or export is reported to the script as not implemented.
    /// </summary>
    public class Picture : IPictureObject, IExportPicture
    {
        protected ExecutionContext ExecutionContext { get; }
        protected Models.Document.Document Document => ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document;
        protected Region Region => Document.Regions[RegionId];
        public int RegionId { get; }

        public Picture(ExecutionContext executionContext, int regionId)
        {
            ExecutionContext = executionContext;
            RegionId = regionId;
        }

        void IExportPicture.SaveAs(string _fileName, object _options)
        {
            // Throws an exception, because this method is intended to be used at document generation and export stage, which is not supported.
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.SaveAs(String _fileName, Object _options)");
        }

        public IEditablePictureObject CreateEditableCopy()
        {
            // This method is expected to be used to acquire a copy the image and modify it. The returned copy will have
            // its documents, pages and regions disconnected from the current TsrContext as ScriptRulesResult is associated
            // only wiith the TsrContext. Thus the copy can't be used in the script.
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.CreateEditableCopy()");
        }

        public int DetectPageOrientation(object _language = null)
        {
            // This method makes use of recognition and document generation.
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.DetectPageOrientation(Object _language)");
        }

        public IPictureObjectsInfo AnalyzePageOjects(object _reserved = null)
        {
            // Method makes use of scipt rules which is a not supported functionality between runner context and Job object.
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.AnalyzePageOjects(Object _reserved)");
        }

        public IPictureObjectsInfo AnalyzePageObjects(object _reserved = null)
        {
            // Method makes use of scipt rules which is a not supported functionality between runner context and Job object.
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.AnalyzePageObjects(Object _reserved)");
        }

        public bool IsSuitableForOcr()
        {
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.IsSuitableForOcr()");
        }

        public object CalcSuitabilityForOCR()
        {
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.CalcSuitabilityForOCR()");
        }

        public bool IsPhoto()
        {
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.IsPhoto()");
        }

        /// <summary>
        /// Handle, palette, type, resolution and grayscale need the underlying bitmap, which the
        /// model does not hold.
        /// </summary>
        public int Handle { get => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.get_Handle(Int32 _handle)"); }

        public int hPal
        {
            set => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.set_hPal(Int32 _hPal)");
            get => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.get_hPal()");
        }

        public short Type => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.get_Type()");

        /// <summary>
        /// Taken from the region's bounding box, so it measures the region's extent, not a pixel
        /// image. For example, X1 = 100 and X2 = 350 give a width of 250.
        /// </summary>
        public int Width
        {
            get
            {
                var rectangle = Region.GetSurroundingRectangle();

                return rectangle.X2 - rectangle.X1;
            }
        }

        public int Height
        {
            get
            {
                var rectangle = Region.GetSurroundingRectangle();

                // For example, Y1 = 40 and Y2 = 70 give a height of 30.
                return rectangle.Y2 - rectangle.Y1;
            }
        }

        /// <summary>
        /// Derived as the opposite of IsColor, so a grayscale page also reports true here.
        /// </summary>
        public bool IsBlackWhite => !IsColor;

        /// <summary>
        /// Colour is a property of the whole page the region sits on. Single throws if the page is
        /// missing.
        /// </summary>
        public bool IsColor => Document.Pages.Single(page => page.Id == Region.PageId).HasColorImage;

        public bool IsGrayscale => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.get_IsGrayscale()");

        public int XResolution => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.get_XResolution()");

        public int YResolution => throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPictureObject.get_YResolution()");

        void IPictureObject.SaveAs(string _fileName, object _options)
        {
            // Throws an exception, because this method is intended to be used at document generation and export stage, which is not supported.
            throw new ScriptRuleException(
                new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
                "IPictureObject.SaveAs(String _fileName, Object _options)");
        }
    }
}
