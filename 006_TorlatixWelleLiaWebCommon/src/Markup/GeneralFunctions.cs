/*
 * Serves two Knockout script templates to Razor pages as literal markup. Content and
 * ZoomFunctionsContent each pass one constant string to the shared Render, which makes every line
 * ending CRLF and returns a HelperResult that writes the text unencoded when the page renders. The
 * templates hold no state; their bindings resolve against view models supplied on the client.
 */
using System.Web.WebPages;

namespace Torlatix.WelleLia.WebCommon.Markup
{
	/// <summary>
	/// Knockout templates for the batch editor's general operations and zoom slider
	/// </summary>
	public class GeneralFunctions : HelperPage
	{
		/// <summary>
		/// Each visible operation shows an svg icon when svgId yields a value, otherwise a plain
		/// icon div; an operation with sub items also gets a tooltip tied to it through the shared
		/// id, so the third item uses begc-2 for both.
		/// </summary>
		private const string GeneralFunctionsTemplate = @"    <script type=""text/html"" id=""generalFunctions"">
        <div class=""batchEditor__nonContext-operations"" data-bind=""foreach: nonContextOperations"">
            <!-- ko if: visible -->
            <div class=""batchEditor__general-control"" data-bind=""click: action, css: htmlClass, attr: {id:'begc-'+$index(), title: title}"">
                <!-- ko if: svgId && svgId()-->
                <svg data-bind=""css:svgClass()"" class=""batchEditor__general-control__svg""><use data-bind=""attr:{href:svgId()}""></use></svg>
                <!-- /ko -->
                <!-- ko ifnot: svgId && svgId()-->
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

		/// <summary>
		/// Hands zoomSettings to the webcommon_slider template, calls initZoom after rendering and
		/// hides the slider while zoomable is false.
		/// </summary>
		private const string ZoomFunctionsTemplate = @"	<script type=""text/html"" id=""zoomFunctions"">
		<div class=""miniatures-slider"" data-bind=""template: { name: 'webcommon_slider', data: zoomSettings, afterRender: initZoom }, visible: zoomable""></div>
	</script>
";

		public static HelperResult Content()
		{
			return Render(GeneralFunctionsTemplate);
		}

		public static HelperResult ZoomFunctionsContent()
		{
			return Render(ZoomFunctionsTemplate);
		}

		private static HelperResult Render(string markup)
		{
			// Collapsing CRLF to LF before expanding LF keeps mixed endings from doubling:
			// "a\r\nb\nc" becomes "a\nb\nc", then "a\r\nb\r\nc".
			string text = markup.Replace("\r\n", "\n").Replace("\n", "\r\n");
			// The text is prepared once per call; the lambda only writes it when the result is
			// rendered.
			return new HelperResult(writer => WriteLiteralTo(writer, text));
		}
	}
}
