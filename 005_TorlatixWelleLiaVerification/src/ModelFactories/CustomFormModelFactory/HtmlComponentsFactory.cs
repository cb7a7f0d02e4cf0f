/*
 * Turns form container elements into a nested tree of HTML-like nodes (div, table, tbody, tr, td).
 * Each child form element is delegated to a callback supplied by the caller, which may call back
 * into this factory for nested panels. Grid panels become tables whose cells carry alignment, size
 * and colSpan. Multi-item panels become rows of divs laid out as table cells. One instance-wide
 * counter stamps every node it creates with an increasing UniqueId, so ids keep growing across
 * calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;

namespace Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory;

public class HtmlComponentsFactory : IHtmlComponentsFactory
{
    private int _uniqueId = 1;

    /// <summary>
    /// Returns null when there are no sections. Sections are grouped into lines: one with
    /// IsInNewLine starts a new group unless the current group is still empty. The first section
    /// therefore never produces an empty leading group.
    /// </summary>
    public HtmlNode GenerateMultiItemPanel(MultiItemPanel multiItemPanel, Func<FormElement, int, BaseNode> childGenerator, int parentId)
    {
        if (multiItemPanel.MultiItemSection is null || multiItemPanel.MultiItemSection.Length == 0)
            return null;

        var multiItemSectionNodeList = new List<List<BaseNode>> { new() };

        foreach (var section in multiItemPanel.MultiItemSection)
        {
            if (section.IsInNewLine && multiItemSectionNodeList.Last().Any())
            {
                multiItemSectionNodeList.Add(new List<BaseNode>());
            }

            var multiItemSectionNode = GenerateMultiItemSectionNode(section, childGenerator, parentId);
            multiItemSectionNodeList.Last().Add(multiItemSectionNode);
        }

        // Stretched only when docked on both left and right; a missing side prop counts as not
        // docked.
        var isPanelStretched = multiItemPanel.LeftSideProp?.IsDocked is true && multiItemPanel.RightSideProp?.IsDocked is true;

        //множество дивов
        var divNodes = multiItemSectionNodeList
            .Where(x => x is not null && x.Any())
            .Select(x =>
            {
                // In a stretched panel the last cell of each line also gets width 100%. That cell
                // then takes up the free space of the CSS table.
                if (isPanelStretched)
                    x.Last().Styles.Add("width", "100%");

                return new HtmlNode
                {
                    UniqueId = _uniqueId++,
                    HtmlTag = "div",
                    InnerNodes = x.ToArray(),
                    Styles = new Dictionary<string, string>
                    {
                        { "display", "table" },
                        { "width", isPanelStretched ? "100%" : "auto" }
                    }
                };
            })
            .ToArray();

        return new HtmlNode
        {
            UniqueId = _uniqueId++,
            HtmlTag = "div",
            InnerNodes = divNodes.Cast<BaseNode>().ToArray()
        };
    }

    /// <summary>
    /// Builds a div table cell from the section. A minimum width is added only when MinCellWidth is
    /// positive.
    /// </summary>
    private HtmlNode GenerateMultiItemSectionNode(MultiItemSection section, Func<FormElement, int, BaseNode> childGenerator, int parentId)
    {
        var containerElement = GenerateContainerElement(section, "div", childGenerator, parentId);
        containerElement.Styles.Add("display", "table-cell");

        if (section.MinCellWidth > 0)
        {
            containerElement.Styles.Add("minWidth", $"{section.MinCellWidth}px");
        }

        return containerElement;
    }

    //Generate <td> AND <div> elements
    public HtmlNode GenerateContainerElement(
        ContainerElement containerElement,
        string nodeName,
        Func<FormElement, int, BaseNode> childGenerator,
        int parentId)
    {
        // Alignment defaults to top-left and is recomputed only when the container holds an
        // element. A side prop that is missing counts as not docked.
        var element = containerElement.ExistedElement;

        var verticalAlign = "top";
        var horizontalAlign = "left";
        if (element is not null)
        {
            // Static text gives "middle" here. This value survives only when the top side is
            // docked, since an undocked top recomputes it below.
            if (containerElement.StaticText is not null)
            {
                verticalAlign = "middle";
            }

            // With the top undocked, a docked bottom gives "bottom" and anything else gives
            // "middle". Undocked left and right give "center" in the same way.
            if (element.TopSideProp is null || element.TopSideProp.IsDocked is false)
            {
                verticalAlign = element.BottomSideProp is null || element.BottomSideProp.IsDocked is false
                    ? "middle"
                    : "bottom";
            }

            if (element.LeftSideProp is null || element.LeftSideProp.IsDocked is false)
            {
                horizontalAlign = element.RightSideProp is null || element.RightSideProp.IsDocked is false
                    ? "center"
                    : "right";
            }
        }

        return new HtmlNode
        {
            UniqueId = _uniqueId++,
            HtmlTag = nodeName,
            InnerNodes = element is null ? null : [childGenerator(element, parentId)],
            Styles = new Dictionary<string, string>
            {
                { "verticalAlign", verticalAlign },
                { "textAlign", horizontalAlign },
            }
        };
    }

    public HtmlNode GeneratePagesAndCaptionsElement(
        PagesAndCaptions pagesAndCaptions,
        int[] sectionsOrder,
        Func<FormElement, int, BaseNode> childGenerator) =>
        new()
        {
            UniqueId = _uniqueId++,
            HtmlTag = "div",
            InnerNodes = pagesAndCaptions.ExistedElements
                .OrderBy(x => sectionsOrder is null ? 0 : Array.IndexOf(sectionsOrder, x.Id))
                .Select(childGenerator)
                .ToArray()
        };

    public HtmlNode GenerateGridPanel(
        GridPanel gridPanel,
        Func<FormElement, int, BaseNode> childGenerator,
        int parentId)
    {
        var containerNode = new HtmlNode
        {
            UniqueId = _uniqueId++,
            HtmlTag = "table",
            Styles = new Dictionary<string, string>
            {
                { "borderCollapse", "separate" },
                { "borderSpacing", "0" },
                { "height", "1px" }
            },
            InnerNodes =
            [
                new HtmlNode // tbody
                {
                    UniqueId = _uniqueId++,
                    HtmlTag = "tbody",
                    Styles = new Dictionary<string, string>(),
                    InnerNodes = gridPanel?.GridPanelRow?.Where(row =>
                            row?.GridPanelCell is not null && row.GridPanelCell.Length > 0)
                        .Select(row => GenerateGridPanelRow(row, childGenerator, parentId)).Cast<BaseNode>().ToArray()
                }
            ]
        };

        return containerNode;
    }

    private HtmlNode GenerateGridPanelRow(GridPanelRow row, Func<FormElement, int, BaseNode> childGenerator, int parentId)
    {
        List<BaseNode> cellNodes = [];
        for (var i = 0; i < row.GridPanelCell.Length; i++)
        {
            var cell = row.GridPanelCell[i];

            cellNodes.Add(GenerateGridPanelCell(cell, row.RowHeight, childGenerator, parentId));

            // Colspan counts extra columns, so the cells it spans are skipped by adding it before
            // the loop's own increment. With four cells and a Colspan of 1 on cell 0, cells 0, 2
            // and 3 are emitted.
            i += cell.Colspan;
        }

        return new HtmlNode { UniqueId = _uniqueId++, HtmlTag = "tr", InnerNodes = cellNodes.ToArray() };
    }

    private HtmlNode GenerateGridPanelCell(
        GridPanelCell cell,
        int rowHeight,
        Func<FormElement, int, BaseNode> childGenerator,
        int parentId)
    {
        var containerElement = GenerateContainerElement(cell, "td", childGenerator, parentId);
        if (cell.ColumnWidth > 0)
        {
            containerElement.Styles.Add("width", $"{cell.ColumnWidth}px");
        }

        // A row height of zero or less makes the cell fill its row at 100%.
        containerElement.Styles.Add("height", rowHeight > 0 ? $"{rowHeight}px" : "100%");

        if (cell.Colspan > 0)
        {
            // The HTML colSpan includes the cell itself, so a Colspan of 1 gives "2".
            containerElement.Attributes = new Dictionary<string, string>
            {
                { "colSpan", (cell.Colspan + 1).ToString() }
            };
        }

        return containerElement;
    }
}
