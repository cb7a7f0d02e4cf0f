namespace Torlatix.WelleLia.WebCommonNew.Markup {
    using System;
    using System.Collections.Generic;
    using System.Web.WebPages;
    using Torlatix.WelleLia.WebCommonNew.ServerTools;
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class Dialog : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult CommonDialog(System.Func<object, System.Web.WebPages.HelperResult> body = null, string header = null, string subheader = null, ButtonInfo[] buttons = null, bool useCancelButton = false, bool closeOnEscape = true, bool closeOnOverlayClick = false, string dialogClass = "") {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog ");

WriteTo(__razor_helper_writer, dialogClass);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " data-close-on-escape=\"");

WriteTo(__razor_helper_writer, closeOnEscape ? "true" : "false");

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " data-close-on-overlay=\"");

WriteTo(__razor_helper_writer, closeOnOverlayClick ? "true" : "false");

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__dialog\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

              if (useCancelButton)
              {
WriteLiteralTo(__razor_helper_writer, "            <svg");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__close\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: cancel\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <use");

WriteLiteralTo(__razor_helper_writer, " xlink:href=\"#icon-close\"");

WriteLiteralTo(__razor_helper_writer, "></use>\r\n            </svg>\r\n");

              }

WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__dialogTitle\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, header);

WriteLiteralTo(__razor_helper_writer, "</div>\r\n");

              if (!string.IsNullOrEmpty(subheader))
              {
WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__dialogSubTitle\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, new System.Web.HtmlString(subheader));

WriteLiteralTo(__razor_helper_writer, "</div>\r\n");

              }
              if (body != null)
              {
WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__dialogBody\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, body(null));

WriteLiteralTo(__razor_helper_writer, "</div>\r\n");

              }

WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__buttons\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

              foreach (var button in buttons ?? new ButtonInfo[0])
              {
WriteLiteralTo(__razor_helper_writer, "                <button");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, " class=\"modalDialog__button");

WriteTo(__razor_helper_writer, button.IsDefault ? " modalDialog__button_default" : "");

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: ");

WriteTo(__razor_helper_writer, button.Action);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, button.Title);

WriteLiteralTo(__razor_helper_writer, "</button>\r\n");

              }

WriteLiteralTo(__razor_helper_writer, "            </div>\r\n        </div>\r\n    </div>\r\n");
});
        }
        
        public static System.Web.WebPages.HelperResult CenteredDialog(System.Func<object, System.Web.WebPages.HelperResult> body, string header, string subheader, bool useCancelButton, string cancelButtonTitle, bool useOkButton, string okButtonTitle, bool closeOnEscape, bool closeOnOverlayClick, bool useIntermediateButton, string intermediateButtonTitle) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, CommonDialog(body, header, subheader, Buttons(useCancelButton, cancelButtonTitle, useOkButton, okButtonTitle, useIntermediateButton, intermediateButtonTitle), useCancelButton, closeOnEscape, closeOnOverlayClick, "modalDialog_centered"));
});
        }
        
        public static System.Web.WebPages.HelperResult LeftAlignedDialog(string header, string subheader, bool useCancelButton, string cancelButtonTitle, bool useOkButton, string okButtonTitle, bool closeOnEscape, params Tuple<string, System.Func<object, System.Web.WebPages.HelperResult>>[] items) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, CommonDialog(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
              foreach (var row in items)
              {
WriteLiteralTo(__razor_template_writer, "\r\n                <div");

WriteLiteralTo(__razor_template_writer, " class=\"modalDialog__item\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_template_writer, " class=\"modalDialog__itemTitle\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, row.Item1);

WriteLiteralTo(__razor_template_writer, "</div>\r\n                    <div");

WriteLiteralTo(__razor_template_writer, " class=\"modalDialog__itemContent\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, row.Item2(null));

WriteLiteralTo(__razor_template_writer, "</div>\r\n                </div>\r\n");

              }
}), header, subheader, Buttons(useCancelButton, cancelButtonTitle, useOkButton, okButtonTitle, false, null), useCancelButton, closeOnEscape, false, "modalDialog_leftAligned"));
});
        }
        
        #line 60 "..\..\WebCommonNew\Markup\Dialog.cshtml"

    // The OK button confirms and is the default, the intermediate one confirms without saving,
    // the cancel button closes the dialog.
    static ButtonInfo[] Buttons(bool useCancelButton, string cancelButtonTitle, bool useOkButton, string okButtonTitle, bool useIntermediateButton, string intermediateButtonTitle)
    {
        var buttons = new List<ButtonInfo>();
        if (useOkButton)
        {
            buttons.Add(new ButtonInfo { Title = okButtonTitle, Action = "confirm", IsDefault = true });
        }
        if (useIntermediateButton)
        {
            buttons.Add(new ButtonInfo { Title = intermediateButtonTitle, Action = "confirmNoSave" });
        }
        if (useCancelButton)
        {
            buttons.Add(new ButtonInfo { Title = cancelButtonTitle, Action = "cancel" });
        }
        return buttons.ToArray();
    }

        #line default
        #line hidden
    }
}
