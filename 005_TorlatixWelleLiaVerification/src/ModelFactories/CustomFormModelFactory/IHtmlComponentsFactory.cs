/*
 * Declares builders that turn container form elements (grid panels, multi-item panels, generic
 * containers, pages with captions) into HTML nodes.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;

namespace Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory {
    public interface IHtmlComponentsFactory {
        /// <summary>
        /// Every method here takes childGenerator, which maps a child FormElement and an int to a
        /// BaseNode.
        /// </summary>
        HtmlNode GenerateGridPanel(GridPanel gridPanel, Func<FormElement, int, BaseNode> childGenerator, int parentId);
        HtmlNode GenerateMultiItemPanel(MultiItemPanel multiItemPanel, Func<FormElement, int, BaseNode> childGenerator, int parentId);

        /// <summary>
        /// nodeName is supplied by the caller, not taken from the element.
        /// </summary>
        HtmlNode GenerateContainerElement(ContainerElement containerElement, string nodeName,
            Func<FormElement, int, BaseNode> childGenerator, int parentId);
        /// <summary>
        /// Unlike the others, takes a sections order array and no parentId.
        /// </summary>
        HtmlNode GeneratePagesAndCaptionsElement(PagesAndCaptions pagesAndCaptions, int[] sectionsOrder, Func<FormElement, int, BaseNode> childGenerator);
    }
}
