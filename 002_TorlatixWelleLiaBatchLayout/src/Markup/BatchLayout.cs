/*
 * A Razor helper that writes the BatchLayout module's markup. Head writes Knockout-style HTML
 * templates for grouped menu items, image items and button items, plus a header div that starts
 * rendering them from generalControls. Content writes the auto-get toggle template, then the CSS
 * and script bundle tags registered in AppStart. Each method returns a HelperResult that writes
 * nothing until the page renders it.
 */
using System.Web.Optimization;
using System.Web.WebPages;

namespace Torlatix.WelleLia.BatchLayout.Markup
{
    public class BatchLayout : HelperPage
    {
        /// <summary>
        /// A toggle bound to an autoGetMode observable. Clicking it flips the value, and the
        /// modifier class and the visible icons follow it. The popup text's width comes from
        /// autoGetContentWidth in pixels, and its HTML comes from autoGetModeDescr.
        /// </summary>
        private const string AutoGetTemplate =
            "    <script type=\"text/html\" id=\"batchlayout__autoGet\">\r\n" +
            "        <div class=\"batchLayout__autogetmode__selectorpanel\">\r\n" +
            "            <div class=\"batchLayout__autogetmode__selector\" data-bind=\"css:{'batchLayout__autogetmode__selector--on':autoGetMode()}, click: function(){autoGetMode(!autoGetMode());}\">\r\n" +
            "                <div class=\"batchLayout__autogetmode__selector__core\">\r\n" +
            "                    <svg class=\"batchLayout__autogetmode__selector__core__icon batchLayout__autogetmode__selector__core__icon--on\"><use xlink:href=\"#icon--arrow-to-the-end-20\"></use></svg>\r\n" +
            "                    <svg class=\"batchLayout__autogetmode__selector__core__icon batchLayout__autogetmode__selector__core__icon--off\"><use xlink:href=\"#icons--pause\"></use></svg>\r\n" +
            "                </div>\r\n" +
            "                <div class=\"batchLayout__autogetmode__selector__point\"></div>\r\n" +
            "            </div>\r\n" +
            "            <div class=\"batchLayout__autogetmode__popup\">\r\n" +
            "                <svg class=\"batchLayout__autogetmode__selector__popup__icon batchLayout__autogetmode__selector__popup__icon--on\" data-bind=\"visible:autoGetMode()\"><use xlink:href=\"#robot--on\"></use></svg>\r\n" +
            "                <svg class=\"batchLayout__autogetmode__selector__popup__icon\" data-bind=\"visible:!autoGetMode()\"><use xlink:href=\"#robot--off\"></use></svg>\r\n" +
            "                <div class=\"batchLayout__autogetmode__popup__textcontent\" data-bind=\"style:{width:autoGetContentWidth()+'px'}\">\r\n" +
            "                    <span data-bind=\"html:autoGetModeDescr\"></span>\r\n" +
            "                </div>\r\n" +
            "                <div class=\"batchLayout__autogetmode__selector__popup__triangle\"></div>\r\n" +
            "            </div>\r\n" +
            "        </div>\r\n" +
            "    </script>\r\n";

        /// <summary>
        /// Renders each item with the template named by its type plus 'Template', so type image
        /// uses imageTemplate and type button uses buttonTemplate. The CSS class is
        /// verification_mainMenu, with _name appended when name is defined and non-empty.
        /// </summary>
        private const string GroupTemplate =
            "        <script type=\"text/html\" id=\"groupTemplate\">\r\n" +
            "            <div data-bind=\"css: 'verification_mainMenu' + ((name == undefined || name.length == 0) ? '' : ('_' + name)), template: { foreach: items, as: 'item', name: function (item) { return item.type + 'Template'; } }\"></div>\r\n" +
            "        </script>\r\n";

        /// <summary>
        /// The image's src, title and id come from the item, and a click calls the item's action.
        /// </summary>
        private const string ImageTemplate =
            "        <script type=\"text/html\" id=\"imageTemplate\">\r\n" +
            "            <div class=\"verification_mainMenu_imgButton\">\r\n" +
            "                <img alt=\"\" data-bind=\"attr: { src: url, title: text, id:id }, click: action\" />\r\n" +
            "            </div>\r\n" +
            "        </script>\r\n";

        private const string ButtonTemplate =
            "        <script type=\"text/html\" id=\"buttonTemplate\">\r\n" +
            "            <button data-bind=\"text: text, attr: { id: id }, click: action\"></button>\r\n" +
            "        </script>\r\n";

        /// <summary>
        /// Starts the template chain by rendering groupTemplate with generalControls as its data,
        /// so the templates written in Head must also be in the page.
        /// </summary>
        private const string BatchViewHead =
            "        <div id=\"BatchViewHead\" data-bind=\"template: { name: 'groupTemplate', data: generalControls }\"></div>\r\n";

        public static HelperResult Content()
        {
            return new HelperResult(writer =>
            {
                // WriteLiteralTo writes the template unencoded. The bundle paths must match the
                // ones registered in AppStart's configureBundles.
                WriteLiteralTo(writer, AutoGetTemplate);
                WriteTo(writer, Styles.Render("~/BatchLayout/BatchLayoutCss"));
                WriteTo(writer, Scripts.Render("~/BatchLayout"));
            });
        }

        public static HelperResult Head()
        {
            return new HelperResult(writer =>
            {
                // The group, image and button templates are written before the header div that
                // refers to them.
                WriteLiteralTo(writer, GroupTemplate);
                WriteLiteralTo(writer, ImageTemplate);
                WriteLiteralTo(writer, ButtonTemplate);
                WriteLiteralTo(writer, BatchViewHead);
            });
        }
    }
}
