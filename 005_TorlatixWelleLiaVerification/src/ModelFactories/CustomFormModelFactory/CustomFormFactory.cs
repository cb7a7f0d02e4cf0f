/*
 * Builds a tree of display nodes for a form layout by walking its pages-and-captions section.
 * Container elements go to the HTML factory and leaf controls go to the control factory. The local
 * GenerateElement callback is handed to the HTML factory, which calls it back for each nested
 * child. A dictionary of textbox nodes is kept per parent id for one run. A picture field can then
 * flag the textbox it belongs to, but only if that textbox was generated before it under the same
 * parent id.
 */
using System.Collections.Generic;

using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;

namespace Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory;

/// <summary>
/// Holds its own id counter, separate from the counter in the HTML factory. It is used only to give
/// each subform a fresh parent id, which keeps the textboxes inside that subform apart from those
/// of other scopes.
/// </summary>
public class CustomFormFactory(
    IHtmlComponentsFactory htmlComponentsFactory,
    ITorlatixComponentsFactory torlatixComponentsFactory) : ICustomFormFactory
{
    private int _uniqueId = 1;

    /// <summary>
    /// Returns null when the layout, its pages-and-captions element or its element list is missing
    /// or empty. Otherwise it returns the root div made by the HTML factory.
    /// </summary>
    public BaseNode GenerateDescription(
        FormLayouts formLayouts,
        int[] sectionsOrder,
        FormControlStyle defaultStyle)
    {
        // Maps a parent id to a map of textbox id to node. Picture fields look up their owner
        // textbox here.
        var textBoxes = new Dictionary<int, Dictionary<int, BaseNode>>();

        var formElement = formLayouts?.FormLayout?.PagesAndCaptions;
        return formElement?.ExistedElements is null || formElement.ExistedElements.Length == 0
            ? null
            : htmlComponentsFactory.GeneratePagesAndCaptionsElement(
                formElement,
                sectionsOrder,
                GenerateElement);

        // Top-level calls come through a LINQ Select that passes each element's index after
        // ordering, so parentUniqueId is 0, 1, 2 and so on there. Nested calls get the id their
        // container passes on.
        BaseNode GenerateElement(FormElement element, int parentUniqueId)
        {
            //верхний отступ
            var topOffset = element?.TopSideProp?.Offset ?? 0;
            //правый отступ
            var rightOffset = element?.RightSideProp?.Offset ?? 0;
            //нижний отступ
            var bottomOffset = element?.BottomSideProp?.Offset ?? 0;
            //отступ слева
            var leftOffset = element?.LeftSideProp?.Offset ?? 0;
            // Follows CSS shorthand order: top, right, bottom, left. Offsets of 5, 0, 10 and 0
            // give "5px 0px 10px 0px", and a missing side counts as 0.
            var marginParams = $"{topOffset}px {rightOffset}px {bottomOffset}px {leftOffset}px";
            BaseNode generalNode = null;
            switch (element)
            {
                case FieldPicture fieldPicture:
                    generalNode = torlatixComponentsFactory.GeneratePictureField(fieldPicture, defaultStyle);
                    // Sets HasPicture on the owner textbox only if that textbox was already stored
                    // under the same parent id. A picture placed before its textbox, or under
                    // another parent, leaves the flag unset. The cast assumes the stored node is a
                    // TorlatixInputNode.
                    if (textBoxes.ContainsKey(parentUniqueId) && textBoxes[parentUniqueId].ContainsKey(fieldPicture.OwnerId))
                       ((TorlatixInputNode)textBoxes[parentUniqueId][fieldPicture.OwnerId]).GeneralReactProps.HasPicture = true;
                    break;

                case Checkbox checkbox:
                    generalNode = torlatixComponentsFactory.GenerateInputNode(checkbox, defaultStyle);
                    break;

                case Combobox combobox:
                    generalNode = torlatixComponentsFactory.GenerateInputNode(combobox, defaultStyle);
                    break;

                case Button button:
                    generalNode = torlatixComponentsFactory.GenerateButtonNode(button, defaultStyle);
                    break;

                case StaticText staticText:
                    generalNode = torlatixComponentsFactory.GenerateStaticTextNode(staticText, defaultStyle);
                    break;

                case Table table:
                    generalNode = torlatixComponentsFactory.GenerateTableNode(table, defaultStyle);
                    break;

                case Textbox textbox:
                    generalNode = torlatixComponentsFactory.GenerateInputNode(textbox, defaultStyle);
                    if (!textBoxes.ContainsKey(parentUniqueId))
                        textBoxes[parentUniqueId] = new Dictionary<int, BaseNode>();
                    textBoxes[parentUniqueId][textbox.Id] = generalNode;
                    break;

                case GridPanel gridPanel:
                    generalNode = htmlComponentsFactory.GenerateGridPanel(gridPanel, GenerateElement, parentUniqueId);
                    break;
                case MultiItemPanel multiItemPanel:
                    generalNode = htmlComponentsFactory.GenerateMultiItemPanel(multiItemPanel, GenerateElement, parentUniqueId);
                    break;

                case Picture picture:
                    generalNode = torlatixComponentsFactory.GeneratePictureField(picture, defaultStyle);
                    break;

                case SubForm subForm:
                    var groupNode = torlatixComponentsFactory.GenerateGroupNode(subForm, defaultStyle);
                    if (subForm.GridPanel is not null)
                        groupNode.InnerNodes =
                        [
                            htmlComponentsFactory.GenerateGridPanel(subForm.GridPanel, GenerateElement, ++_uniqueId)
                        ];
                    generalNode = groupNode;
                    break;
            }

            // Element types that match no case produce null and get no margin. Dictionary.Add
            // throws if the produced node already has a "margin" style.
            if (generalNode is not null)
            {
                generalNode.Styles ??= new Dictionary<string, string>();
                generalNode.Styles.Add("margin", marginParams);
            }

            return generalNode;
        }
    }
}
