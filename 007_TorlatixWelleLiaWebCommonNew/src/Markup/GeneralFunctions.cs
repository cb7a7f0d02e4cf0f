/*
 * Supplies two Knockout client-side templates as raw markup for Razor pages. One renders a bar of
 * operation buttons, each optionally with a drop-down list of sub-items, and the other renders a
 * zoom slider. Each public method wraps its constant in a HelperResult, so the text is written
 * only when the page renders that result, and the templates can be used once their script blocks
 * are in the page.
 */
using System.Web.WebPages;

namespace Torlatix.WelleLia.WebCommonNew.Markup
{
	/// <summary>
	/// Шаблоны общих функций (панель операций и масштабирование)
	/// </summary>
	public class GeneralFunctions : HelperPage
	{
		/// <summary>
		/// Bound to an array of operations, where each item must expose visible, action, htmlClass,
		/// title, svgId, svgClass, name, subItems and a hasSubItems() function. The button id
		/// 'begc-'+$index() and the tooltip's data-for use the same index, which pairs each
		/// sub-item list with its button.
		/// </summary>
		private const string GeneralFunctionsTemplate = @"    <script type=""text/html"" id=""generalFunctions"">
        <div class=""batchEditor__nonContext-operations"" data-bind=""foreach: $data"">
            <!-- ko if: visible -->
            <div class=""batchEditor__general-control"" data-bind=""click: action, css: htmlClass, attr: {id:'begc-'+$index(), title: title}"">
                <!-- ko if: svgId -->
                <svg data-bind=""css:svgClass"" class=""batchEditor__general-control__svg""><use data-bind=""attr:{href:svgId}""></use></svg>
                <!-- /ko -->
                <!-- ko ifnot: svgId -->
                <div class=""batchEditor__general-control__icon""></div>
                <!-- /ko -->
                <span class=""batchEditor__general-control__name"" data-bind=""text:name, css:{'dropDownable': hasSubItems()}""></span>
            </div>
            <!-- ko if: hasSubItems() -->
            <div class=""headerTooltip"" data-bind=""attr:{'data-for':'begc-'+$index()}"">
                <ul class=""batchEditor__general-control__subitems"" data-bind=""foreach:subItems"">
                    <li class=""batchEditor__general-control__subitem"" data-bind=""text:name, click: action""></li>
                </ul>
            </div>
            <!-- /ko -->
            <!-- /ko -->
        </div>

    </script>
";

		private const string ZoomFunctionsTemplate = @"    <script type=""text/html"" id=""zoomFunctions"">
        <div class=""miniatures-slider"" data-bind=""template: { name: 'webcommon_slider', data: zoomSettings, afterRender: initZoom }, visible: zoomable""></div>
    </script>
";

		public static HelperResult Content()
		{
			return new HelperResult(writer => WriteLiteralTo(writer, GeneralFunctionsTemplate));
		}

		public static HelperResult ZoomFunctionsContent()
		{
			return new HelperResult(writer => WriteLiteralTo(writer, ZoomFunctionsTemplate));
		}
	}
}
