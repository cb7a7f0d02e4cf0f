/*
 * Turns form-scheme elements (subforms, pictures, tables, buttons, static text and text-like
 * inputs) into Torlatix node models. Every public Generate method first builds a GeneralReactProps
 * through GenerateReactProps. That method resolves font properties first, then derives the minimum
 * height from the font size, the minimum width from the input type, and the stretch flags from
 * docked sides. Some Generate methods then adjust the props, for example by replacing FormId or
 * enlarging a picture's height. The class holds only constants, so calls can come in any order.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;

namespace Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory
{
	public class TorlatixComponentsFactory : ITorlatixComponentsFactory
	{
		/// <summary>
		/// Floor applied after the style and element font sizes are resolved, so a missing style
		/// (size 0) or a size of 10 both become 13.
		/// </summary>
		private const int MinFontSize = 13;

		/// <summary>
		/// Added to the font size to get a height, so a 13-point font gives 17.
		/// </summary>
		private const int LineHeightBonus = 4;

		private const int DefaultMinHeight = 28;

		/// <summary>
		/// Fallback width for text inputs, used only when the element has no positive MinSize
		/// width.
		/// </summary>
		private const int TextMinWidth = 192;

		/// <summary>
		/// Fallback width for select inputs, under the same condition as the text width.
		/// </summary>
		private const int SelectMinWidth = 96;

		/// <summary>
		/// Extra height for pictures; with no element minimum and a 13-point font, 17 becomes 31.
		/// </summary>
		private const int PictureHeightBonus = 14;

		public TorlatixGroupNode GenerateGroupNode(SubForm subForm, FormControlStyle defaultStyle = null)
		{
			return new TorlatixGroupNode()
			{
				GeneralReactProps = GenerateReactProps(subForm, defaultStyle),
				ShowAddInstancePrompt = subForm.ShowAddInstancePrompt,
				CollapseMode = GetCollapseMode(subForm.CollapseMode),
				ShowBorder = subForm.ShowBorder,
				UseAutoTab = subForm.UseAutoTabOrder
			};
		}

		public TorlatixPictureNode GeneratePictureField(FormElement picture, FormControlStyle defaultStyle = null)
		{
			// Only FieldPicture and Picture are accepted; any other FormElement throws before
			// props are built.
			if (!(picture is FieldPicture) && !(picture is Picture))
			{
				throw new ArgumentException("Invalid type picture");
			}

			var reactProps = GenerateReactProps(picture, defaultStyle);
			if (picture is FieldPicture field)
			{
				// For field pictures, FormId becomes the owner id instead of the element's own id.
				reactProps.FormId = field.OwnerId;
			}
			if (reactProps.MinSizes.Height > 0)
			{
				reactProps.MinSizes.Height += PictureHeightBonus;
			}

			if (picture is FieldPicture)
			{
				// Only field pictures are forced dependent; other pictures keep the props default.
				reactProps.IsIndependent = false;
			}

			return new TorlatixPictureNode()
			{
				GeneralReactProps = reactProps,
				ShowAddInstancePrompt = picture.ShowAddInstancePrompt
			};
		}

		public TorlatixTableNode GenerateTableNode(Table table, FormControlStyle defaultStyle = null)
		{
			return new TorlatixTableNode()
			{
				GeneralReactProps = GenerateReactProps(table, defaultStyle),
				ColumnsOrder = table.ColumnsOrder,
				HideableColumns = table.HideableColumnIds,
				ShowAddInstancePrompt = table.ShowAddInstancePrompt,
				CollapseMode = GetCollapseMode(table.CollapseMode),
			};
		}

		public TorlatixButtonNode GenerateButtonNode(Button button, FormControlStyle defaultStyle = null)
		{
			var buttonNode = new TorlatixButtonNode()
			{
				GeneralReactProps = GenerateReactProps(button, defaultStyle),
				LookupSettings = button.ButtonTypeIsLookup
					? new LookupProps()
					{
						RuleName = button.RuleName, RuleNodeRef = button.RuleNodeRef
					} : null
			};

			// The button's Value serves as fallback text and LocalizableKeyName as the key.
			buttonNode.Localization = new LocalizationInfo
			{
				LocalizationFallback = button.Value,
				LocalizationKey = button.LocalizableKeyName
			};

			return buttonNode;
		}

		public TorlatixStaticTextNode GenerateStaticTextNode(StaticText staticText, FormControlStyle defaultStyle = null)
		{
			var reactProps = GenerateReactProps(staticText, defaultStyle);
			// Static text reports its owner id as FormId, not its own id.
			reactProps.FormId = staticText.OwnerId;
			return new TorlatixStaticTextNode()
			{
				GeneralReactProps = reactProps,
				Localization = new LocalizationInfo
				{
					LocalizationFallback = staticText.Value,
					LocalizationKey = staticText.LocalizableKeyName
				}
			};
		}

		public TorlatixInputNode GenerateInputNode(FormTextElement element, FormControlStyle defaultStyle = null)
		{
			TorlatixInputType type;
			// Elements that match none of the three cases make the method return null, so callers
			// must handle a null node.
			switch (element)
			{
				case Combobox _:
					type = TorlatixInputType.Select;
					break;
				case Checkbox _:
					type = TorlatixInputType.Checkbox;
					break;
				case Textbox _:
					type = TorlatixInputType.Text;
					break;
				default:
					return null;
			}

			return new TorlatixInputNode
			{
				GeneralReactProps = GenerateReactProps(element, defaultStyle, type),
				InputType = type,
				ShowAddInstancePrompt = element.ShowAddInstancePrompt
			};
		}

		/// <summary>
		/// The Checkbox default means non-input elements get no fallback width, because GetMinWidth
		/// returns 0 for Checkbox.
		/// </summary>
		private static GeneralReactProps GenerateReactProps(
			FormElement element,
			FormControlStyle defaultStyle,
			TorlatixInputType inputType = TorlatixInputType.Checkbox
			)
		{
			var fontProps = GenerateFontProperties(element, defaultStyle);

			return new GeneralReactProps
			{
				FormId = element.Id,
				MinSizes = new SizeProps
				{
					Height = GetMinHeight(element, fontProps?.Size ?? 0),
					Width = GetMinWidth(element, inputType)
				},
				IsVerticalStretched = (element.TopSideProp?.IsDocked ?? false) &&
									  (element.BottomSideProp?.IsDocked ?? false),
				IsHorizontalStretched = (element.LeftSideProp?.IsDocked ?? false) &&
										(element.RightSideProp?.IsDocked ?? false),
				TabOrderIndex = element.TabOrderIndex,
				FontProperties = fontProps
			};
		}

		private static FontProperties GenerateFontProperties(FormElement element,
			FormControlStyle defaultStyle = null)
		{
			Font styleFont = null;
			// Buttons, subforms and static text take the style's StaticFont, and all other
			// elements take Font.
			var isStatic = element is StaticText || element is Button || element is SubForm;
			if (defaultStyle != null)
			{
				styleFont = isStatic ? defaultStyle.StaticFont : defaultStyle.Font;
			}

			// With no style or font, the name is empty, the size is 0 and the flags are false
			// until the overrides and the floor below apply.
			var name = styleFont?.FontName ?? string.Empty;
			var size = styleFont?.FontSize ?? 0;
			var isBold = styleFont?.IsBold ?? false;
			var isItalic = styleFont?.IsItalic ?? false;
			var isUnderline = styleFont?.IsUnderline ?? false;

			// Own-font overrides apply only to static kinds that are FormTextElement with
			// UseDefFont off. Name and size are replaced only when set, but bold, italic and
			// underline are always replaced.
			if (element is FormTextElement fte && isStatic && !fte.UseDefFont)
			{
				if (!string.IsNullOrEmpty(fte.FontName))
				{
					name = fte.FontName;
				}

				if (fte.FontSize > 0)
				{
					size = fte.FontSize;
				}

				isBold = fte.IsBold;
				isItalic = fte.IsItalic;
				isUnderline = fte.IsUnderline;
			}

			size = Math.Max(size, MinFontSize);
			return new FontProperties
			{
				IsBold = isBold,
				IsItalic = isItalic,
				IsUnderline = isUnderline,
				Name = name,
				Size = size
			};
		}

		private static int GetMinWidth(FormElement element, TorlatixInputType inputType = TorlatixInputType.Checkbox)
		{
			// An explicit positive MinSize width always wins over the type-based fallback.
			var minWidth = element.MinSize?.Width ?? 0;
			if (minWidth > 0)
			{
				return minWidth;
			}

			switch (inputType)
			{
				case TorlatixInputType.Text:
					return TextMinWidth;
				case TorlatixInputType.Select:
					return SelectMinWidth;
			}

			return 0;
		}

		private static int GetMinHeight(FormElement element, int fontSize = 0)
		{
			// The larger of the element minimum and the font-derived height wins; a minimum of 20
			// with a 13-point font gives max(20, 17) = 20.
			var minHeight = Math.Max(
				element.MinSize?.Height ?? 0,
				fontSize > 0 ? fontSize + LineHeightBonus : 0
			);
			return minHeight == 0 ? DefaultMinHeight : minHeight;
		}

		private static CollapseMode GetCollapseMode(int collapseMode)
		{
			// Maps the raw integer; 0, negative or unknown values fall through to DefaultExpanded.
			switch (collapseMode)
			{
				case 1:
					return CollapseMode.ExpandedIfError;
				case 2:
					return CollapseMode.DefaultCollapsed;
				case 3:
					return CollapseMode.ExpandedIfValue;
			}

			return CollapseMode.DefaultExpanded;
		}
	}
}
