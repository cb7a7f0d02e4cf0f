namespace Torlatix.WelleLia.ContextMenu.Markup
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.Optimization;
    
    #line 1 "..\..\Markup\ContextMenuTemplate.cshtml"
    using Torlatix.WelleLia.WebCommon;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class ContextMenuTemplate : System.Web.WebPages.HelperPage
    {
        
public static System.Web.WebPages.HelperResult Content()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"contextMenu_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class=\"ContextMenuContainer contextMenuNode\" unselectable=\"on\" data-" +
"bind=\"attr: { id: DomId }, visible: IsVisible(), foreach: Items, style: { top: P" +
"ositionY() + \'px\', left: PositionX() + \'px\' }\">\r\n\t\t\t<!-- ko if: Visible() -" +
"->\r\n\t\t\t<!-- ko if: !IsSeparator -->\r\n\t\t\t<div data-bind=\"click: $parent." +
"OnMenuItemClick, event: { mouseenter: $parent.OnMenuItemMouseEnter }, css: { Co" +
"ntextMenuItem: Enabled(), ContextMenuItemDisabled: !Enabled() }\">\r\n\t\t\t\t<di" +
"v class=\"ContextMenuItemIcon\">\r\n\t\t\t\t\t<!-- ko if: IconUrl() && IconUrl()" +
".length>0 -->\r\n\t\t\t\t\t<img alt=\"\" data-bind=\"attr: { src: IconUrl() }\" />\r\n" +
"\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t<!-- ko if: IconClass() && IconClass().lengt" +
"h>0 -->\r\n\t\t\t\t\t<span data-bind=\"attr: { class: IconClass() }\"></span>\r\n\t\t" +
"\t\t\t<!-- /ko -->\r\n\t\t\t\t</div>\r\n\t\t\t\t<!-- ko if: SvgId()-->\r\n\t\t\t\t<svg " +
"data-bind=\"css:SvgClass()\"><use data-bind=\"attr:{href:SvgId()}\"></use></svg>\r" +
"\n\t\t\t\t<!-- /ko -->\r\n\t\t\t\t<div class=\"ContextMenuItemTitle\" data-bind=\"" +
"text: Title()\"></div>\r\n\t\t\t\t<!-- ko if: !HasSubMenu  && HotKey() -->\r\n\t" +
"\t\t\t\t<div class=\"ContextMenuItemHotKey\" data-bind=\"text: HotKey().Title\"><" +
"/div>\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t\t<!-- ko if: HasSubMenu -->\r\n\t\t\t\t<div " +
"class=\"ContextMenuItemSubIcon\">\r\n\t\t\t\t\t<img alt=\"\" data-bind=\"attr: { sr" +
"c: $parent.RightIconUrl }\" />\r\n\t\t\t\t</div>\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t\t<d" +
"iv class=\"clearBoth\"></div>\r\n\t\t\t</div>\r\n\t\t\t<!-- /ko -->\r\n\t\t\t<!-- ko " +
"if: IsSeparator -->\r\n\t\t\t<div class=\"ContextMenuSeparator\" data-bind=\"click" +
": $parent.OnMenuItemClick\"></div>\r\n\t\t\t<!-- /ko -->\r\n\t\t\t<!-- /ko -->\r\n\r" +
"\n\t\t</div>\r\n\r\n\t\t<!-- ko foreach: Items -->\r\n\t\t<!-- ko if: HasSubMenu -" +
"->\r\n\t\t<!-- ko with: SubMenu -->\r\n\t\t<div class=\"ContextSubMenuContainer c" +
"ontextMenuNode\" data-bind=\"attr: { id: DomId }, visible: IsVisible(), style: " +
"{ top: PositionY() + \'px\', left: PositionX() + \'px\' }, css:{withScroll: scroll." +
"isVisible}\">\r\n\t\t\t<div class=\"contextSubMenu__visibleFrame\" data-bind=\"css" +
":{verticalScrolled:scroll.isVisible},event:{wheel:scroll.wheelScroll}\">\r\n\t\t\t" +
"\t<div class=\"contextSubMenu__contentFrame\" data-bind=\"style: style, foreach:" +
" Items\">\t\t\t\t\t\r\n\t\t\t\t\t<!-- ko if: !IsSeparator -->\r\n\t\t\t\t\t<div class" +
"=\"ContextMenuItem\" data-bind=\"click: $parents[2].OnMenuItemClick\">\r\n\t\t\t\t\t\t" +
"<div class=\"ContextMenuItemIcon\">\r\n\t\t\t\t\t\t\t<img alt=\"\" data-bind=\"attr" +
": { src: IconUrl() }\" />\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"ContextMe" +
"nuItemTitle\" data-bind=\"text: Title()\"></div>\r\n\t\t\t\t\t\t<!-- ko if: HotKey(" +
") -->\r\n\t\t\t\t\t\t<div class=\"ContextMenuItemHotKey\" data-bind=\"text: HotKey(" +
").Title\"></div>\r\n\t\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t\t<div class=\"clearBoth\"><" +
"/div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t<!-- ko if: IsSeparato" +
"r -->\r\n\t\t\t\t\t<div class=\"ContextMenuSeparator\" data-bind=\"click: $parents" +
"[2].OnMenuItemClick\"></div>\r\n\t\t\t\t\t<!-- /ko -->\t\t\t\t\t\r\n\t\t\t\t</div>\r\n\t" +
"\t\t\t</div>\t\t\t\r\n\t\t\t<!-- ko template: { name: \'verticalMiniScrollBar\', da" +
"ta: scroll } -->\r\n\t\t\t<!-- /ko -->\r\n        </div>\r\n        <!-- /ko -->\r\n" +
"        <!-- /ko -->\r\n        <!-- /ko -->\r\n\r\n    </script>\r\n");

                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, System.Web.Optimization.Styles.Render(new string[] {"~/ContextMenuCss"}));
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, System.Web.Optimization.Scripts.Render(new string[] {"~/ContextMenu"}));
            });

        }
    }
}
