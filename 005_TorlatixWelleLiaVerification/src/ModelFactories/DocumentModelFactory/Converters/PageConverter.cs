/*
 * Two-way mapper between business-layer and view-model Page arrays. Each page's twelve properties,
 * from id and modification through image size, section template fields and comment, are copied
 * into a new element, and a null array maps to null.
 */
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class PageConverter : IConverter<BusinessModels.DocumentDataScheme.Page[], Page[]>, IConverter<Page[], BusinessModels.DocumentDataScheme.Page[]>
    {
        public Page[] Convert(BusinessModels.DocumentDataScheme.Page[] pages)
        {
            if (pages == null)
            {
                return null;
            }

            // Elements must be non-null: unlike the NamedProperty converter there is no
            // per-element null check, and each page's properties are read directly.
            return pages.Select(p =>
                new Page
                {
                    Id = p.Id, Modification = p.Modification, HasColorImage = p.HasColorImage,
                    ImageResolution = p.ImageResolution, KeyValue = p.KeyValue,
                    SectionTemplateId = p.SectionTemplateId,
                    SectionTemplateName = p.SectionTemplateName, FlexibleInstanceId = p.FlexibleInstanceId,
                    SectionTemplatePageNumber = p.SectionTemplatePageNumber, ImageWidth = p.ImageWidth,
                    ImageHeight = p.ImageHeight, Comment = p.Comment
                }).ToArray();
        }

        public BusinessModels.DocumentDataScheme.Page[] Convert(Page[] pages)
        {
            if (pages == null)
            {
                return null;
            }

            // Output length and order match the input. This property list must stay identical to
            // the one in the other direction so that a round trip keeps every field.
            return pages.Select(p =>
                new BusinessModels.DocumentDataScheme.Page
                {
                    Id = p.Id, Modification = p.Modification, HasColorImage = p.HasColorImage,
                    ImageResolution = p.ImageResolution, KeyValue = p.KeyValue,
                    SectionTemplateId = p.SectionTemplateId,
                    SectionTemplateName = p.SectionTemplateName, FlexibleInstanceId = p.FlexibleInstanceId,
                    SectionTemplatePageNumber = p.SectionTemplatePageNumber, ImageWidth = p.ImageWidth,
                    ImageHeight = p.ImageHeight, Comment = p.Comment
                }).ToArray();
        }
    }
}
