/*
 * Builds a form layout tree from a document template definition. GenerateAutoForm fills in missing
 * default fonts on the template, then turns each top-level section into a sub-form through
 * GenerateField. GenerateField walks the section's fields in order and recurses into nested
 * groups. Runs of plain fields are gathered and handed to GenerateSimpleList, which lays each one
 * out as a caption and an input control. Groups and tables get a caption from
 * GenerateStaticTextPanel, followed by a nested sub-form or a Table from GenerateTable. Every
 * element receives its serialized side, size and flag settings from the constants below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Extensions;
using Checkbox = Torlatix.WelleLia.Verification.BusinessModels.FormScheme.Checkbox;
using Combobox = Torlatix.WelleLia.Verification.BusinessModels.FormScheme.Combobox;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public static class AutoFormGenerator
    {
        /// <summary>
        /// Serialized side settings, copied as-is into the *SidePropSerialized properties of the
        /// generated elements; nothing in this class parses them, so changing one changes the
        /// output of every method that uses it.
        /// </summary>
        private const string DockedNoSpace = "Hard 0";
        private const string DockedMiddleSpace = "Hard 10";
        private const string DockedSmallSpace = "Hard 5";
        private const string FreeNoSpace = "Free 0";
        private const string FreeBigSpace = "Free 15";
        /// <summary>
        /// Serialized size strings for MinSizeSerialized and MaxSizeSerialized; UndefinedSize is
        /// used for most elements, DefaultSize only as the minimum size of the checkbox, combobox
        /// and textbox controls in GenerateSimpleList.
        /// </summary>
        private const string UndefinedSize = "-1,-1";
        private const string DefaultSize = "285,10";
        /// <summary>
        /// Mutates the given template: a missing DefaultStyle, Font or StaticFont is written back
        /// to it, so the caller sees these defaults afterwards. The result holds one FormLayout
        /// whose PagesAndCaptions lists one SubForm per template section, in section order.
        /// </summary>
        public static FormLayouts GenerateAutoForm(DocumentDefinition template)
        {
            // Created first so that the two font checks below can assign into it; after this, the
            // ?. operators there never meet a null style.
            if (template.DefaultStyle == null)
            {
                template.DefaultStyle = new FormControlStyle();
            }
            // A font counts as missing when its name is null or empty, not only when the Font
            // object is null; in both cases it is replaced by a new Font that sets only a 10 pt
            // size, so any other values on the old Font are dropped.
            if (string.IsNullOrEmpty((template.DefaultStyle?.Font?.FontName)))
            {
                template.DefaultStyle.Font = new Font()
                {
                    FontSizePt = 10
                };
            }
            // StaticFont is used for captions in GenerateStaticTextPanel, while Font is used for
            // input controls and tables, so both need a default.
            if (string.IsNullOrEmpty((template.DefaultStyle?.StaticFont?.FontName)))
            {
                template.DefaultStyle.StaticFont = new Font()
                {
                    FontSizePt = 10
                };
            }
            // Every section is generated with the same DefaultStyle object; ToArray forces
            // generation here, so an ArgumentOutOfRangeException from an unknown field or value
            // type surfaces from this call.
            PagesAndCaptions pagesAndCaptions = new PagesAndCaptions()
            {
                SubForm = template.Section.Select(x => GenerateField(x, template.DefaultStyle)).ToArray(),
            };
            var form = new FormLayouts()
            {
                FormLayout = new FormLayout()
                {
                    PagesAndCaptions = pagesAndCaptions
                }
            };
            return form;
        }
        /// <summary>
        /// Recursive: a Group without table layout calls back into this method, so the nesting of
        /// the output follows the nesting of groups in the definition. Plain fields are buffered
        /// and flushed as one grid panel whenever a Group or Table interrupts them, which keeps
        /// their order. For fields [A simple, B simple, G group, C simple] the sections are
        /// Panel(A,B), caption G, sub-form G, Panel(C). A null Field list yields a SubForm with no
        /// sections.
        /// </summary>
        public static SubForm GenerateField(FieldDef field, FormControlStyle fontSettings)
        {
            List<MultiItemSection> sections = new List<MultiItemSection>();
            List<FieldDef> simpleFields = new List<FieldDef>();

            if (field.Field != null)
            {
                foreach (var f in field.Field)
                {
                    // Built for every field, but placed in the output only for Group and Table;
                    // captions of simple fields are produced inside GenerateSimpleList instead.
                    var staticText = GenerateStaticTextPanel(f, fontSettings.StaticFont);
                    staticText.LeftSidePropSerialized = DockedMiddleSpace;
                    // Flushing before the group's own caption keeps the buffered fields above it;
                    // without this step they would be emitted after the group.
                    if ((f.Type == FieldType.Group || f.Type == FieldType.Table)
                        && simpleFields.Count > 0)
                    {
                        sections.Add(
                            new MultiItemSection()
                            {
                                IsInNewLineSbyte = -1,
                                Panel = GenerateSimpleList(simpleFields, fontSettings),
                            });
                        // Cleared rather than replaced; GenerateSimpleList has finished reading
                        // the list, and the panel holds its own row array.
                        simpleFields.Clear();
                    }

                    switch (f.Type)
                    {
                        case FieldType.Simple:
                            simpleFields.Add(f);
                            break;
                        // Buffered like a simple field; GenerateSimpleList renders it as a caption
                        // and a combobox on one row.
                        case FieldType.CheckmarkGroup:
                            simpleFields.Add(f);
                            break;
                        case FieldType.Group:
                            sections.Add(new MultiItemSection()
                            {
                                IsInNewLineSbyte = -1,
                                StaticText = staticText,
                            });
                            // HasTableLayout turns the group into a Table instead of a recursive
                            // sub-form, and its child fields are then not walked.
                            if (f.HasTableLayout)
                            {
                                var table = GenerateTable(f, fontSettings.Font);
                                table.LeftSidePropSerialized = DockedMiddleSpace;
                                sections.Add(new MultiItemSection()
                                {
                                    IsInNewLineSbyte = -1,
                                    Table = table
                                });
                            }
                            else
                            {
                                var form = GenerateField(f, fontSettings);
                                // Replaces the DockedNoSpace left side set by the recursive call,
                                // so the nested sub-form gets the same left setting as the
                                // captions and tables at this level.
                                form.LeftSidePropSerialized = DockedMiddleSpace;
                                sections.Add(new MultiItemSection()
                                {
                                    IsInNewLineSbyte = -1,
                                    SubForm = form
                                });
                            }

                            break;
                        case FieldType.Table:
                            sections.Add(new MultiItemSection()
                            {
                                IsInNewLineSbyte = -1,
                                StaticText = staticText,
                            });
                            var tableT = GenerateTable(f, fontSettings.Font);
                            tableT.LeftSidePropSerialized = DockedMiddleSpace;
                            sections.Add(new MultiItemSection()
                            {
                                IsInNewLineSbyte = -1,
                                Table = tableT
                            });
                            break;
                        default:
                            // Any FieldType other than the four handled here aborts the whole
                            // generation.
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }

            // Flushes the fields left after the last Group or Table; without this, trailing plain
            // fields would be lost.
            if (simpleFields.Any())
            {
                sections.Add(new MultiItemSection()
                {
                    IsInNewLineSbyte = -1,
                    Panel = GenerateSimpleList(simpleFields, fontSettings),
                });
            }

            // The sections end up in a single cell of a single grid row, inside a MultiItemPanel;
            // the sub-form's Id comes from the field being expanded, which is the section itself
            // at top level.
            return new SubForm()
            {
                Id = field.Id,
                BottomSidePropSerialized = FreeNoSpace,
                LeftSidePropSerialized = DockedNoSpace,
                RightSidePropSerialized = FreeNoSpace,
                TopSidePropSerialized = DockedNoSpace,
                ShowAddInstancePromptSbyte = -1,
                UseAutoTabOrderSbyte = -1,
                MinSizeSerialized = UndefinedSize,
                MaxSizeSerialized = UndefinedSize,
                ShowBorderSbyte = -1,
                GridPanel = new GridPanel()
                {
                    GridPanelRow = new[]
                    {
                        new GridPanelRow()
                        {
                            GridPanelCell = new[]
                            {
                                new GridPanelCell()
                                {
                                    MultiItemPanel = new MultiItemPanel()
                                    {
                                        BottomSidePropSerialized = FreeNoSpace,
                                        LeftSidePropSerialized = DockedNoSpace,
                                        RightSidePropSerialized = FreeNoSpace,
                                        TopSidePropSerialized = DockedNoSpace,
                                        ShowAddInstancePromptSbyte = -1,
                                        UseAutoTabOrderSbyte = -1,
                                        MinSizeSerialized = UndefinedSize,
                                        MaxSizeSerialized = UndefinedSize,
                                        MultiItemSection = sections.ToArray()
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Copies only the field Id and the font name and flags from its arguments; the field's
        /// children are not read here.
        /// </summary>
        public static Table GenerateTable(FieldDef field, Font fontSettings)
        {
            return new Table()
            {
                Id = field.Id,
                BottomSidePropSerialized = FreeNoSpace,
                LeftSidePropSerialized = DockedNoSpace,
                RightSidePropSerialized = FreeNoSpace,
                TopSidePropSerialized = DockedNoSpace,
                FontFlags = fontSettings.FontFlags,
                FontName = fontSettings.FontName,
                UseDefFontSbyte = -1,
                ShowAddInstancePromptSbyte = -1,
                UseAutoTabOrderSbyte = -1,
                MinSizeSerialized = UndefinedSize,
                MaxSizeSerialized = UndefinedSize,
            };
        }
        /// <summary>
        /// Builds one grid panel for a run of plain fields, in list order. A Simple field yields
        /// two rows, its caption and then its control; a CheckmarkGroup yields one row with caption
        /// and combobox side by side. Fields of any other type add no rows, because the outer
        /// switch has no default case.
        /// </summary>
        public static GridPanel GenerateSimpleList(List<FieldDef> fields, FormControlStyle fontSettings)
        {
            List<GridPanelRow> gridPanelRows = new List<GridPanelRow>();
            foreach (var field in fields)
            {
                var label = GenerateStaticTextPanel(field, fontSettings.StaticFont);
                label.MinSizeSerialized = "172,-1";
                GridPanelCell gridPanelCell;
                switch (field.Type)
                {
                    case FieldType.Simple:
                        // The control is chosen from the field's basic value type; a type not
                        // listed below throws ArgumentOutOfRangeException.
                        switch (field.ValueDef.BasicValueInfo.Type)
                        {
                            case FieldDataType.Boolean:
                                gridPanelCell = new GridPanelCell()
                                {
                                    CheckBox = new Checkbox()
                                    {
                                        Id = field.Id,
                                        BottomSidePropSerialized = FreeBigSpace,
                                        LeftSidePropSerialized = DockedNoSpace,
                                        RightSidePropSerialized = FreeNoSpace,
                                        TopSidePropSerialized = DockedSmallSpace,
                                        FontFlags = fontSettings.Font.FontFlags,
                                        FontName = fontSettings.Font.FontName,
                                        UseAutoTabOrderSbyte = -1,
                                        UseDefFontSbyte = -1,
                                        ShowAddInstancePromptSbyte = -1,
                                        MinSizeSerialized = DefaultSize,
                                        MaxSizeSerialized = UndefinedSize,
                                    }
                                };
                                break;
                            case FieldDataType.Choice:
                                gridPanelCell = new GridPanelCell()
                                {
                                    ComboBox = new Combobox()
                                    {
                                        Id = field.Id,
                                        BottomSidePropSerialized = FreeBigSpace,
                                        LeftSidePropSerialized = DockedNoSpace,
                                        RightSidePropSerialized = FreeNoSpace,
                                        TopSidePropSerialized = DockedSmallSpace,
                                        FontFlags = fontSettings.Font.FontFlags,
                                        FontName = fontSettings.Font.FontName,
                                        UseAutoTabOrderSbyte = -1,
                                        UseDefFontSbyte = -1,
                                        ShowAddInstancePromptSbyte = -1,
                                        MinSizeSerialized = DefaultSize,
                                        MaxSizeSerialized = UndefinedSize,
                                    }
                                };
                                break;
                            case FieldDataType.Number:
                            case FieldDataType.Text:
                            case FieldDataType.Currency:
                            case FieldDataType.DateTime:
                                gridPanelCell = new GridPanelCell()
                                {
                                    TextBox = new Textbox()
                                    {
                                        Id = field.Id,
                                        BottomSidePropSerialized = FreeBigSpace,
                                        LeftSidePropSerialized = DockedNoSpace,
                                        RightSidePropSerialized = FreeNoSpace,
                                        TopSidePropSerialized = DockedSmallSpace,
                                        FontFlags = fontSettings.Font.FontFlags,
                                        FontName = fontSettings.Font.FontName,
                                        UseAutoTabOrderSbyte = -1,
                                        UseDefFontSbyte = -1,
                                        ShowAddInstancePromptSbyte = -1,
                                        MinSizeSerialized = DefaultSize,
                                        MaxSizeSerialized = UndefinedSize,
                                    }
                                };
                                break;
                            case FieldDataType.Picture:
                                // Unlike the other controls, the picture gets no font, uses the
                                // no-space top and bottom settings and the undefined minimum size.
                                gridPanelCell = new GridPanelCell()
                                {
                                    Picture = new Picture()
                                    {
                                        Id = field.Id,
                                        BottomSidePropSerialized = FreeNoSpace,
                                        LeftSidePropSerialized = DockedNoSpace,
                                        RightSidePropSerialized = FreeNoSpace,
                                        TopSidePropSerialized = DockedNoSpace,
                                        ShowAddInstancePromptSbyte = -1,
                                        MinSizeSerialized = UndefinedSize,
                                        MaxSizeSerialized = UndefinedSize,
                                        UseAutoTabOrderSbyte = -1
                                    }
                                };
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // A fresh caption is generated for this row from the static font and the
                        // caption-or-name text.
                        gridPanelRows.Add(new GridPanelRow()
                        {
                            GridPanelCell = new[]
                            {
                                new GridPanelCell()
                                {
                                    StaticText = GenerateStaticTextPanel(field, fontSettings.StaticFont)
                                }
                            }
                        });
                        gridPanelRows.Add(new GridPanelRow()
                        {
                            GridPanelCell = new[]
                            {
                                gridPanelCell
                            }
                        });
                        break;
                    // Unlike Simple, caption and control share one row as two cells; the combobox
                    // gets the same settings as a Choice field's.
                    case FieldType.CheckmarkGroup:
                        gridPanelRows.Add(new GridPanelRow
                        {
                            GridPanelCell = new[]
                            {
                                new GridPanelCell()
                                {
                                    StaticText = GenerateStaticTextPanel(field, fontSettings.StaticFont)
                                },
                                new GridPanelCell()
                                {
                                    ComboBox= new BusinessModels.FormScheme.Combobox
                                    {
                                        Id = field.Id,
                                        BottomSidePropSerialized = FreeBigSpace,
                                        LeftSidePropSerialized = DockedNoSpace,
                                        RightSidePropSerialized = FreeNoSpace,
                                        TopSidePropSerialized = DockedSmallSpace,
                                        FontFlags = fontSettings.Font.FontFlags,
                                        FontName = fontSettings.Font.FontName,
                                        UseAutoTabOrderSbyte = -1,
                                        UseDefFontSbyte = -1,
                                        ShowAddInstancePromptSbyte = -1,
                                        MinSizeSerialized = DefaultSize,
                                        MaxSizeSerialized = UndefinedSize,
                                    }
                                }
                            }
                        });
                        break;
                }
            }

            return new GridPanel()
            {
                BottomSidePropSerialized = FreeNoSpace,
                LeftSidePropSerialized = DockedNoSpace,
                RightSidePropSerialized = FreeNoSpace,
                TopSidePropSerialized = DockedNoSpace,
                UseAutoTabOrderSbyte = -1,
                ShowAddInstancePromptSbyte = -1,
                MinSizeSerialized = UndefinedSize,
                MaxSizeSerialized = UndefinedSize,
                GridPanelRow = gridPanelRows.ToArray()
            };
        }
        /// <summary>
        /// The caption text falls back to the field Name when Caption is null or empty; for
        /// example, Caption "" and Name "Amount" give "Amount". OwnerId ties the label to the Id of
        /// the field's control. The bottom side uses DockedNoSpace, unlike the FreeNoSpace of the
        /// other generated elements.
        /// </summary>
        public static StaticText GenerateStaticTextPanel(FieldDef field, Font fontSettings)
        {
            return new StaticText
            {
                OwnerId = field.Id,
                Value = string.IsNullOrEmpty(field.Caption) ? field.Name : field.Caption,
                BottomSidePropSerialized = DockedNoSpace,
                LeftSidePropSerialized = DockedNoSpace,
                RightSidePropSerialized = FreeNoSpace,
                TopSidePropSerialized = DockedNoSpace,
                UseAutoTabOrderSbyte = -1,
                FontFlags = fontSettings.FontFlags,
                FontName = fontSettings.FontName,
                UseDefFontSbyte = -1,
                MinSizeSerialized = UndefinedSize,
                MaxSizeSerialized = UndefinedSize
            };
        }
    }
}
