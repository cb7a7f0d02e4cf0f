#pragma warning disable 1591

namespace Torlatix.WelleLia.WebCommonNew.Markup
{
    #line 8 "..\..\Markup\Svgs.cshtml"
    
#line default
#line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 3 "..\..\Markup\Svgs.cshtml"
    using Torlatix.WelleLia.WebCommonNew.Infrastructure;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Markup\Svgs.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Markup\Svgs.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Markup\Svgs.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class Svgs : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content() {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"svgs__template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--info-small-10\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 12 12\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M5.4 1.211c-2.982 0-5.4 2.418-5.4 5.4s2.418 5.4 5.4 5.4c2.982 0 5.4-2.418 5.4" +
"-5.4s-2.418-5.4-5.4-5.4zM5.4 10.811c-2.32 0-4.2-1.88-4.2-4.2s1.88-4.2 4.2-4.2c2" +
".32 0 4.2 1.88 4.2 4.2s-1.88 4.2-4.2 4.2z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M4.8 3.6h1.2v1.2h-1.2v-1.2z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M4.8 6h1.2v3.6h-1.2v-3.6z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--arrow-down-202\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M1.985 7.46l1.526-1.522 6.51 6.522 6.49-6.516 1.51 1.504-8.021 8.080-8.0" +
"15-8.068z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--arrow-next-202\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M7.495 1.985l-1.523 1.526 6.523 6.51-6.516 6.49 1.503 1.51 8.080-8.021-8." +
"067-8.015z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--new-object-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M16 9h-5v-5h-2v5h-5v2h5v5h2v-5h5v-2z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--check-122\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M7.75 15.592l10-10.010-1.558-1.617-8.442 8.447-3.963-3.963-1.568 1.565 5.5" +
"32 5.578z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--delete-16\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M5 6.25h10v12.5h-10v-12.5z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M12.5 2.5v-1.25h-5v1.25h-3.75v2.5h12.5v-2.5h-3.75z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--cross-12\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M16.597 14.202l-4.237-4.237 4.237-4.237-2.395-2.395-4.237 4.237-4.237-4" +
".052-2.395 2.21 4.237 4.237-4.052 4.237 2.21 2.395 4.237-4.237 4.237 4.237 2.395-" +
"2.395z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--check-box-12\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 12 12\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M4.65,9.355l6-6.006-.935-.97L4.65,7.447,2.272,5.069l-.941.938ZM10.5,12h-9A" +
"1.5,1.5,0,0,1,0,10.5v-9A1.5,1.5,0,0,1,1.5,0h9A1.5,1.5,0,0,1,12,1.5v9A1.5,1.5,0,0" +
",1,10.5,12Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--check-box-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M8.2,14.473,16.2,6.465,14.953,5.172,8.2,11.929l-3.17-3.17L3.775,10.0" +
"1ZM16,18H4a2,2,0,0,1-2-2V4A2,2,0,0,1,4,2H16a2,2,0,0,1,2,2V16A2,2,0,0,1,16,18Z" +
"\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--check-box-part2-6\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 32 32\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M0 0h32v32h-32v-32z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon-notifications_off\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 24 24\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M18 14.672l-8.953-9.422c0.234-0.094 0.469-0.234 0.703-0.328h0.047l0.281-0.1" +
"41c0.141-0.047 0.281-0.047 0.422-0.094v-0.703c0-0.844 0.656-1.5 1.5-1.5s1.5 0.65" +
"6 1.5 1.5v0.703c2.859 0.703 4.5 3.234 4.5 6.328v3.656zM12 21.984c-1.125 0-2.016-" +
"0.844-2.016-1.969h4.031c0 1.125-0.891 1.969-2.016 1.969zM7.828 6.141c4.388 4.534" +
" 8.797 9.047 13.172 13.594l-1.266 1.266-2.016-2.016h-13.734v-0.984l2.016-2.016v-" +
"5.016c0-1.266 0.281-2.438 0.797-3.422l-2.813-2.766 1.266-1.313z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <!-- kebab -->\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--3-dots-16\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M11.875 4.375c0 1.036-0.839 1.875-1.875 1.875s-1.875-0.839-1.875-1.875c0" +
"-1.036 0.839-1.875 1.875-1.875s1.875 0.839 1.875 1.875z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M11.875 16.875c0 1.036-0.839 1.875-1.875 1.875s-1.875-0.839-1.875-1.875c0" +
"-1.036 0.839-1.875 1.875-1.875s1.875 0.839 1.875 1.875z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M11.875 10.625c0 1.036-0.839 1.875-1.875 1.875s-1.875-0.839-1.875-1.875c0" +
"-1.036 0.839-1.875 1.875-1.875s1.875 0.839 1.875 1.875z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon-radio_button_unchecked\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 24 24\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M12 20.016c4.406 0 8.016-3.609 8.016-8.016s-3.609-8.016-8.016-8.016-8.01" +
"6 3.609-8.016 8.016 3.609 8.016 8.016 8.016zM12 2.016c5.531 0 9.984 4.453 9.984 9" +
".984s-4.453 9.984-9.984 9.984-9.984-4.453-9.984-9.984 4.453-9.984 9.984-9.984z" +
"\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon-radio_button_checked\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 24 24\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M12 20.016c4.406 0 8.016-3.609 8.016-8.016s-3.609-8.016-8.016-8.016-8.01" +
"6 3.609-8.016 8.016 3.609 8.016 8.016 8.016zM12 2.016c5.531 0 9.984 4.453 9.984 9" +
".984s-4.453 9.984-9.984 9.984-9.984-4.453-9.984-9.984 4.453-9.984 9.984-9.984zM" +
"12 6.984c2.766 0 5.016 2.25 5.016 5.016s-2.25 5.016-5.016 5.016-5.016-2.25-5.016-" +
"5.016 2.25-5.016 5.016-5.016z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--3dots-horisontal-16\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M16.25 12.5v2.5h-2.5v-2.5h2.5z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M11.25 12.5v2.5h-2.5v-2.5h2.5z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M6.25 12.5v2.5h-2.5v-2.5h2.5z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 26 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M10,2 L10,0 L16,0 L16,2 L14,2 L14,18 L16,18 L16,20 L10,20 L10,18 L12,18 L" +
"12,2 L10,2 Z M1,3 L7,3 L10.7071068,6.70710678 C10.8946432,6.89464316 11,7.1489970" +
"7 11,7.41421356 L11,16 C11,16.5522847 10.5522847,17 10,17 L1,17 C0.44771525,17 6." +
"76353751e-17,16.5522847 0,16 L0,4 C-6.76353751e-17,3.44771525 0.44771525,3 1,3 Z " +
"M16,3 L22,3 L25.7071068,6.70710678 C25.8946432,6.89464316 26,7.14899707 26,7.4142" +
"1356 L26,16 C26,16.5522847 25.5522847,17 25,17 L16,17 C15.4477153,17 15,16.5522847" +
" 15,16 L15,4 C15,3.44771525 15.4477153,3 16,3 Z M2,5 L2,15 L9,15 L9,8 L7,8 C6.447" +
"71525,8 6,7.55228475 6,7 L6,5 L2,5 Z M17,5 L17,15 L24,15 L24,8 L22,8 C21.4477153,8" +
" 21,7.55228475 21,7 L21,5 L17,5 Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--split-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 26 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M14,1H11V0H9V1H2A1,1,0,0,0,1,2V14l5,5H9v1h2V19h7a1,1,0,0,0,1-1V6ZM7,17V" +
"14a1,1,0,0,0-1-1H3V3H9V17Zm10,0H11V3h2V6a1,1,0,0,0,1,1h3Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--create-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M3,5H1V18a1,1,0,0,0,1,1H15V17H3ZM19,2a1,1,0,0,0-1-1H6A1,1,0,0,0,5,2V14a" +
"1,1,0,0,0,1,1H18a1,1,0,0,0,1-1ZM13,9v4H11V9H7V7h4V3h2V7h4V9Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <!-- keyboard shortcuts hotkeys -->\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon-keyboard-shortcuts\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 14\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M16.984 4.977v-1.97h-1.968v1.97h1.968zm0 3v-1.97h-1.968v1.97h1.968zm-3-3v-" +
"1.97h-1.968v1.97h1.968zm0 3v-1.97h-1.968v1.97h1.968zm0 4.03V9.993H6.016v2.016h7.96" +
"8zm-9-7.03v-1.97H3.016v1.97h1.968zm0 3v-1.97H3.016v1.97h1.968zm1.032-1.97v1.97h1" +
".968v-1.97H6.016zm0-3v1.97h1.968v-1.97H6.016zm3 3v1.97h1.968v-1.97H9.016zm0-3v1.97" +
"h1.968v-1.97H9.016zm9-3c.53 0 .992.196 1.382.587.391.39.586.851.586 1.383v10.03c" +
"0 .548-.191 1.013-.574 1.395a1.899 1.899 0 0 1-1.394.575H1.984a1.91 1.91 0 0 1-1.3" +
"82-.575 1.88 1.88 0 0 1-.586-1.394V1.977c0-.532.191-.993.574-1.383A1.88 1.88 0 0 " +
"1 1.984.008h16.032z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--arrow-to-the-end-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M6 16.057l5.978-5.536-5.978-5.536v11.072z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M13 5h2v11h-2v-11z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--crop\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 16 16\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " fill-rule=\"evenodd\"");

WriteLiteralTo(__razor_helper_writer, " d=\"M13 16h-2V5H0V3h13v13zM3 6h2v5h5v2H3V6zm0-6h2v2H3V0zm11 11h2v2h-2v-2z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " fill=\"inherit\"");

WriteLiteralTo(__razor_helper_writer, " fill-rule=\"evenodd\"");

WriteLiteralTo(__razor_helper_writer, " d=\"M13 16h-2V5H0V3h13v13zM3 6h2v5h5v2H3V6zm0-6h2v2H3V0zm11 11h2v2h-2v-2z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--redact\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 16 16\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <g");

WriteLiteralTo(__razor_helper_writer, " fill=\"inherit\"");

WriteLiteralTo(__razor_helper_writer, " fill-rule=\"nonzero\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <path");

WriteLiteralTo(__razor_helper_writer, " fill=\"#657386\"");

WriteLiteralTo(__razor_helper_writer, " d=\"M14.883 4.996L1.015 4.988V6.98l13.868.008V4.996zM1 10.992h4.958V8.98H1v2.0" +
"12zM9.925 1v1.992h4.958V1H9.925z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                <path");

WriteLiteralTo(__razor_helper_writer, " fill=\"#41444B\"");

WriteLiteralTo(__razor_helper_writer, " d=\"M0 0h7.934v4H0V0zm7.932 8h7.933v4H11.9v4H0v-4h7.932V8z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                <path");

WriteLiteralTo(__razor_helper_writer, " fill=\"inherit\"");

WriteLiteralTo(__razor_helper_writer, " d=\"M14.883 4.996L1.015 4.988V6.98l13.868.008V4.996zM1 10.992h4.958V8.98H1v2.0" +
"12zM9.925 1v1.992h4.958V1H9.925z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                <path");

WriteLiteralTo(__razor_helper_writer, " fill=\"inherit\"");

WriteLiteralTo(__razor_helper_writer, " d=\"M0 0h7.934v4H0V0zm7.932 8h7.933v4H11.9v4H0v-4h7.932V8z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            </g>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icons--pause\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 24 24\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M14.016 5.016h3.984v13.969h-3.984v-13.969zM6 18.984v-13.969h3.984v13.969" +
"h-3.984z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"robot--on\"");

WriteLiteralTo(__razor_helper_writer, " width=\"46px\"");

WriteLiteralTo(__razor_helper_writer, " height=\"42px\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 46 42\"");

WriteLiteralTo(__razor_helper_writer, " version=\"1.1\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Waiting_page\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"none\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"1\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"none\"");

WriteLiteralTo(__razor_helper_writer, " fill-rule=\"evenodd\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <g");

WriteLiteralTo(__razor_helper_writer, " id=\"auto_mode_on_game_4\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(-489.000000, -290.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Robot_on\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(488.000000, 290.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-10\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-15\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(9.000000, 0.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-14-Copy\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-21-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"2.5\"");

WriteLiteralTo(__razor_helper_writer, " y=\"32.5\"");

WriteLiteralTo(__razor_helper_writer, " width=\"32\"");

WriteLiteralTo(__razor_helper_writer, " height=\"9\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-21\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"0\"");

WriteLiteralTo(__razor_helper_writer, " y=\"33\"");

WriteLiteralTo(__razor_helper_writer, " width=\"31\"");

WriteLiteralTo(__razor_helper_writer, " height=\"8\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"6\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"37\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                    <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"15\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"37\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                    <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4-Copy-2\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"24\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"37\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-23\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#FFAB40\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"11\"");

WriteLiteralTo(__razor_helper_writer, " y=\"8\"");

WriteLiteralTo(__razor_helper_writer, " width=\"10\"");

WriteLiteralTo(__razor_helper_writer, " height=\"17\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"5\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4-Copy-3\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#FFAB40\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"16\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"14\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                    <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-11\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(9.000000, 0.000000)\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFAB40\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-24-Copy-2\"");

WriteLiteralTo(__razor_helper_writer, " x=\"5\"");

WriteLiteralTo(__razor_helper_writer, " y=\"0\"");

WriteLiteralTo(__razor_helper_writer, " width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-24-Copy-7\"");

WriteLiteralTo(__razor_helper_writer, " x=\"6\"");

WriteLiteralTo(__razor_helper_writer, " y=\"15\"");

WriteLiteralTo(__razor_helper_writer, " width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-24-Copy-3\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(10.794743, 3.691252) rotate(20.000000) translate(-1" +
"0.794743, -3.691252) \"");

WriteLiteralTo(__razor_helper_writer, " x=\"9.79474298\"");

WriteLiteralTo(__razor_helper_writer, " y=\"1.1912517\"");

WriteLiteralTo(__razor_helper_writer, " width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-24-Copy-6\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(1.794743, 3.691252) scale(-1, 1) rotate(20.000000) " +
"translate(-1.794743, -3.691252) \"");

WriteLiteralTo(__razor_helper_writer, " x=\"0.794742979\"");

WriteLiteralTo(__razor_helper_writer, " y=\"1.1912517\"");

WriteLiteralTo(__razor_helper_writer, " width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    </g>\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"7\"");

WriteLiteralTo(__razor_helper_writer, " y=\"26\"");

WriteLiteralTo(__razor_helper_writer, " width=\"18\"");

WriteLiteralTo(__razor_helper_writer, " height=\"7\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy-2\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"4\"");

WriteLiteralTo(__razor_helper_writer, " y=\"20\"");

WriteLiteralTo(__razor_helper_writer, " width=\"23\"");

WriteLiteralTo(__razor_helper_writer, " height=\"6\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy-3\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"22\"");

WriteLiteralTo(__razor_helper_writer, " y=\"20\"");

WriteLiteralTo(__razor_helper_writer, " width=\"5\"");

WriteLiteralTo(__razor_helper_writer, " height=\"6\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy-4\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"20\"");

WriteLiteralTo(__razor_helper_writer, " y=\"27\"");

WriteLiteralTo(__razor_helper_writer, " width=\"5\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                </g>\r\n                            </g>\r\n       " +
"                     <polyline");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-13\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " points=\"14 25 7 25 7 15\"");

WriteLiteralTo(__razor_helper_writer, "></polyline>\r\n                            <polyline");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-13-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(38.500000, 20.000000) scale(-1, 1) translate(-38.50" +
"0000, -20.000000) \"");

WriteLiteralTo(__razor_helper_writer, " points=\"42 25 35 25 35 15\"");

WriteLiteralTo(__razor_helper_writer, "></polyline>\r\n                            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M6,7 C3.790861,7 2,8.790861 2,11 C2,13.209139 3.790861,15 6,15 C8.209139,1" +
"5 10,13.209139 10,11\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-5\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(6.000000, 11.000000) rotate(-45.000000) translate" +
"(-6.000000, -11.000000) \"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M42,7 C39.790861,7 38,8.790861 38,11 C38,13.209139 39.790861,15 42,15 C44" +
".209139,15 46,13.209139 46,11\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-5-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(42.000000, 11.000000) rotate(-45.000000) translate" +
"(-42.000000, -11.000000) \"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                        </g>\r\n                    </g>\r\n                " +
"</g>\r\n            </g>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"robot--off\"");

WriteLiteralTo(__razor_helper_writer, " width=\"46px\"");

WriteLiteralTo(__razor_helper_writer, " height=\"35px\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 46 35\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Waiting_page\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"none\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"1\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"none\"");

WriteLiteralTo(__razor_helper_writer, " fill-rule=\"evenodd\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <g");

WriteLiteralTo(__razor_helper_writer, " id=\"auto_mode_on_game_1\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(-263.000000, -297.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(262.000000, 298.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Robot_off\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-10\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(6.000000, 0.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-15\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(2.000000, 0.000000)\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-14-Copy\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-21-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"2.5\"");

WriteLiteralTo(__razor_helper_writer, " y=\"24.5\"");

WriteLiteralTo(__razor_helper_writer, " width=\"32\"");

WriteLiteralTo(__razor_helper_writer, " height=\"9\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-21\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"0\"");

WriteLiteralTo(__razor_helper_writer, " y=\"25\"");

WriteLiteralTo(__razor_helper_writer, " width=\"31\"");

WriteLiteralTo(__razor_helper_writer, " height=\"8\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"6\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"29\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                        <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"15\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"29\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                        <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4-Copy-2\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"24\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"29\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-23\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"11\"");

WriteLiteralTo(__razor_helper_writer, " y=\"0\"");

WriteLiteralTo(__razor_helper_writer, " width=\"10\"");

WriteLiteralTo(__razor_helper_writer, " height=\"17\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"5\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <circle");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-4-Copy-3\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " cx=\"16\"");

WriteLiteralTo(__razor_helper_writer, " cy=\"6\"");

WriteLiteralTo(__razor_helper_writer, " r=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></circle>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-24-Copy-7\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"15\"");

WriteLiteralTo(__razor_helper_writer, " y=\"7\"");

WriteLiteralTo(__razor_helper_writer, " width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, " rx=\"1\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"7\"");

WriteLiteralTo(__razor_helper_writer, " y=\"18\"");

WriteLiteralTo(__razor_helper_writer, " width=\"18\"");

WriteLiteralTo(__razor_helper_writer, " height=\"7\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy-2\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#FFFFFF\"");

WriteLiteralTo(__razor_helper_writer, " x=\"4\"");

WriteLiteralTo(__razor_helper_writer, " y=\"12\"");

WriteLiteralTo(__razor_helper_writer, " width=\"23\"");

WriteLiteralTo(__razor_helper_writer, " height=\"6\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy-3\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"22\"");

WriteLiteralTo(__razor_helper_writer, " y=\"12\"");

WriteLiteralTo(__razor_helper_writer, " width=\"5\"");

WriteLiteralTo(__razor_helper_writer, " height=\"6\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                        <rect");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-25-Copy-4\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " x=\"20\"");

WriteLiteralTo(__razor_helper_writer, " y=\"19\"");

WriteLiteralTo(__razor_helper_writer, " width=\"5\"");

WriteLiteralTo(__razor_helper_writer, " height=\"5\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                                    </g>\r\n                                </g>\r\n                                <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-11\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(17.500000, 21.000000) scale(1, -1) translate(-17.5" +
"00000, -21.000000) translate(0.000000, 16.000000)\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <polyline");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-13\"");

WriteLiteralTo(__razor_helper_writer, " points=\"7 10 0 10 0 0\"");

WriteLiteralTo(__razor_helper_writer, "></polyline>\r\n                                    <polyline");

WriteLiteralTo(__razor_helper_writer, " id=\"Rectangle-13-Copy\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(31.500000, 5.000000) scale(-1, 1) translate(-31.5" +
"00000, -5.000000) \"");

WriteLiteralTo(__razor_helper_writer, " points=\"35 10 28 10 28 0\"");

WriteLiteralTo(__razor_helper_writer, "></polyline>\r\n                                </g>\r\n                            </g>" +
"\r\n                            <g");

WriteLiteralTo(__razor_helper_writer, " id=\"Group-13\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(24.000000, 30.000000) scale(1, -1) translate(-24.0" +
"00000, -30.000000) translate(0.000000, 24.000000)\"");

WriteLiteralTo(__razor_helper_writer, " stroke=\"#636F79\"");

WriteLiteralTo(__razor_helper_writer, " stroke-width=\"2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M6,2 C3.790861,2 2,3.790861 2,6 C2,8.209139 3.790861,10 6,10 C8.209139,10" +
" 10,8.209139 10,6\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-5\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(6.000000, 6.000000) rotate(-45.000000) translate" +
"(-6.000000, -6.000000) \"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                                <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M42,2 C39.790861,2 38,3.790861 38,6 C38,8.209139 39.790861,10 42,10 C44.2" +
"09139,10 46,8.209139 46,6\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Oval-5-Copy\"");

WriteLiteralTo(__razor_helper_writer, " transform=\"translate(42.000000, 6.000000) rotate(-45.000000) translate" +
"(-42.000000, -6.000000) \"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n                            </g>\r\n                        </g>\r\n    " +
"                </g>\r\n                </g>\r\n            </g>\r\n        </svg>" +
"\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--recognize-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M17.107,15.516a9.023,9.023,0,1,0-1.591,1.591l2.826,2.85,1.591-1.591ZM10,17" +
"a7,7,0,1,1,7-7A7.008,7.008,0,0,1,10,17ZM11,5H9.063L5.417,13.25,6.89,14.629,7.64" +
"6,13h4.875l.834,1.693,1.31-1.56ZM8.233,11,10,7l1.867,4Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--verify-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M9.973 2.042c-4.407 0-7.979 3.572-7.979 7.979s3.572 7.979 7.979 7.979c4" +
".407 0 7.979-3.572 7.979-7.979s-3.572-7.979-7.979-7.979c0 0 0 0 0 0zM9.007 14.0" +
"13l-3.979-3.978 1.344-1.344 2.612 2.66 5.011-5.082 1.348 1.508z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--checkrules-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 16 16\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M7.10938 5.70312V9.0625L9.75 10.7344L10.1406 10.0938L7.90625 8.57812V5." +
"70312H7.10938ZM14.3125 1.70312L12.3906 3.53125C11.8073 2.97917 11.1302 2.5416" +
"7 10.3594 2.21875C9.59896 1.88542 8.78125 1.71354 7.90625 1.70312C7.02083 1.7135" +
"4 6.1875 1.89062 5.40625 2.23438C4.63542 2.57812 3.95833 3.04167 3.375 3.625C2.80" +
"208 4.20833 2.34896 4.89062 2.01562 5.67188C1.67188 6.45312 1.5 7.28646 1.5 8.171" +
"88C1.5 9.04688 1.66667 9.86979 2 10.6406C2.33333 11.401 2.78646 12.0677 3.35938 1" +
"2.6406C3.93229 13.2135 4.59896 13.6667 5.35938 14C6.13021 14.3333 6.95312 14.5 7" +
".82812 14.5C7.83854 14.5 7.84896 14.5 7.85938 14.5C7.88021 14.5 7.89583 14.5 7.906" +
"25 14.5C8.78125 14.4688 9.59896 14.2812 10.3594 13.9375C11.1198 13.5938 11.7865 1" +
"3.1354 12.3594 12.5625C12.9323 11.9896 13.3906 11.3177 13.7344 10.5469C14.0885 9.7" +
"8646 14.2812 8.97396 14.3125 8.10938L12.7031 8.09375C12.6719 8.75 12.526 9.35938 1" +
"2.2656 9.92188C12.0052 10.4948 11.6615 10.9948 11.2344 11.4219C10.8073 11.849 10." +
"3073 12.1927 9.73438 12.4531C9.17188 12.7135 8.56771 12.8594 7.92188 12.8906C7.25" +
"521 12.8906 6.63021 12.7656 6.04688 12.5156C5.46354 12.2656 4.95312 11.9271 4.515" +
"62 11.5C4.07812 11.0625 3.73438 10.5521 3.48438 9.96875C3.23438 9.38542 3.10938 8" +
".76042 3.10938 8.09375C3.11979 7.4375 3.25 6.82292 3.5 6.25C3.76042 5.66667 4.1041" +
"7 5.16146 4.53125 4.73438C4.96875 4.29688 5.47396 3.94792 6.04688 3.6875C6.6302" +
"1 3.4375 7.25 3.30729 7.90625 3.29688C7.91667 3.29688 7.92188 3.29688 7.92188 3.2" +
"9688C7.93229 3.29688 7.94271 3.29688 7.95312 3.29688C8.59896 3.29688 9.20312 3.4" +
"2188 9.76562 3.67188C10.3385 3.91146 10.8385 4.23958 11.2656 4.65625L9.42188 6.5H" +
"14.3125V1.70312Z\"");

WriteLiteralTo(__razor_helper_writer, " fill=\"#768693\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon-close\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M16.69 15.042l-5.017-5.015 5.007-5.007-1.663-1.663-5.007 5.007-5.037-5.0" +
"37-1.653 1.653 5.037 5.037-5.017 5.015 1.663 1.663 5.017-5.015 5.017 5.015 1.653-" +
"1.653z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n        <!-- скрепка вертикальная -->\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--clip-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M10.54 20c-0.009 0-0.019 0-0.030 0-3.037 0-5.5-2.457-5.51-5.492v-10.517c" +
"0.021-2.209 1.816-3.991 4.028-3.991 0.004 0 0.007 0 0.011 0 0 0 0.001 0 0.003 0 2" +
".187 0 3.959 1.772 3.959 3.959 0 0.011-0 0.021-0 0.032l0 8.509c0 0.003 0 0.007 0" +
" 0.011 0 1.362-1.097 2.468-2.456 2.483-1.389-0.011-2.513-1.122-2.544-2.503l-0-7.4" +
"91h2v7.582c0 0.563 1.013 0.563 1.013 0v-8.591c-0.003-1.109-0.902-2.007-2.012-2.007" +
"-1.111 0-2.012 0.901-2.012 2.012 0 0.002 0 0.003 0 0.005l0.010 10.478c0.023 1.949" +
" 1.595 3.523 3.541 3.55 1.917-0.025 3.459-1.582 3.459-3.5 0-0.007-0-0.014-0-0.0" +
"21v-9.507h2v9.511c0 0.016 0 0.035 0 0.054 0 3.002-2.433 5.435-5.435 5.435-0.009 0" +
"-0.018-0-0.027-0z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--triangle-down-8\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 12 12\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M10.5 3l-4.5 6-4.5-6h9z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--link-turn-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M6.465 12.121l5.657-5.657 1.414 1.414-5.657 5.657-1.414-1.414z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M5.050 14.95c-0.543-0.543-0.879-1.293-0.879-2.122s0.336-1.579 0.879-2.1" +
"21l2.122-2.121-1.415-1.414-2.121 2.121c-0.896 0.903-1.449 2.147-1.449 3.52 0 2.7" +
"61 2.239 5 5 5 1.373 0 2.617-0.553 3.52-1.449l2.121-2.121-1.414-1.414-2.121 2.121" +
"c-0.543 0.543-1.293 0.879-2.122 0.879s-1.579-0.336-2.121-0.879z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M9.293 3.636l-2.121 2.121 1.414 1.415 2.121-2.122c0.543-0.543 1.293-0.87" +
"9 2.122-0.879 1.657 0 3 1.343 3 3 0 0.828-0.336 1.579-0.879 2.122l-2.121 2.121 1" +
".414 1.414 2.121-2.121c0.896-0.903 1.449-2.147 1.449-3.52 0-2.761-2.239-5-5-5-1." +
"373 0-2.617 0.553-3.52 1.449z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--triangle-down-8\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 12 12\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M10.5 3l-4.5 6-4.5-6h9z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--merge-16\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M13.75 7.5v-5h-11.25v11.25h5v3.75h10v-10h-3.75zM12.5 10h-2.5v2.5h-1.25" +
"v-2.5h-2.5v-1.25h2.5v-2.5h1.25v2.5h2.5v1.25z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--merge-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M13,7V1H1V13H7v6H19V7Zm1,4H11v3H9V11H6V9H9V6h2V9h3Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--doc-defenition-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <g>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"6\"");

WriteLiteralTo(__razor_helper_writer, " y=\"3\"");

WriteLiteralTo(__razor_helper_writer, " width=\"8\"");

WriteLiteralTo(__razor_helper_writer, " height=\"3\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"6\"");

WriteLiteralTo(__razor_helper_writer, " y=\"7\"");

WriteLiteralTo(__razor_helper_writer, " width=\"3\"");

WriteLiteralTo(__razor_helper_writer, " height=\"3\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"6\"");

WriteLiteralTo(__razor_helper_writer, " y=\"11\"");

WriteLiteralTo(__razor_helper_writer, " width=\"5\"");

WriteLiteralTo(__razor_helper_writer, " height=\"2\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"10\"");

WriteLiteralTo(__razor_helper_writer, " y=\"7\"");

WriteLiteralTo(__razor_helper_writer, " width=\"4\"");

WriteLiteralTo(__razor_helper_writer, " height=\"3\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <polygon");

WriteLiteralTo(__razor_helper_writer, " points=\"4 3 2 3 2 17 9 17 9 15 4 15 4 3\"");

WriteLiteralTo(__razor_helper_writer, "></polygon>\r\n                <polygon");

WriteLiteralTo(__razor_helper_writer, " points=\"15 15 15 12 11 16 15 20 15 17 19 17 19 15 15 15\"");

WriteLiteralTo(__razor_helper_writer, "></polygon>\r\n            </g>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--page-template-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <g>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"1\"");

WriteLiteralTo(__razor_helper_writer, " y=\"2\"");

WriteLiteralTo(__razor_helper_writer, " width=\"4\"");

WriteLiteralTo(__razor_helper_writer, " height=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"7\"");

WriteLiteralTo(__razor_helper_writer, " y=\"8\"");

WriteLiteralTo(__razor_helper_writer, " width=\"4\"");

WriteLiteralTo(__razor_helper_writer, " height=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <rect");

WriteLiteralTo(__razor_helper_writer, " x=\"7\"");

WriteLiteralTo(__razor_helper_writer, " y=\"14\"");

WriteLiteralTo(__razor_helper_writer, " width=\"4\"");

WriteLiteralTo(__razor_helper_writer, " height=\"4\"");

WriteLiteralTo(__razor_helper_writer, "></rect>\r\n                <polygon");

WriteLiteralTo(__razor_helper_writer, " points=\"4 7 2 7 2 17 6 17 6 15 4 15 4 11 6 11 6 9 4 9 4 7\"");

WriteLiteralTo(__razor_helper_writer, "></polygon>\r\n                <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M15,9V7l-3,3,3,3V10.3A2.7,2.7,0,0,1,17.7,13a2.674,2.674,0,0,1-2.669,2.7H13V17h" +
"2a4,4,0,0,0,0-8Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n            </g>\r\n        </svg>\r\n\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " id=\"icon--apply-changes-20\"");

WriteLiteralTo(__razor_helper_writer, " viewBox=\"0 0 20 20\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <path");

WriteLiteralTo(__razor_helper_writer, " d=\"M2,4 L2,5 L1,5 L1,8 L2,8 L2,9 L1,9 L1,15 L2,15 L2,16 L0,16 L0,4 L2,4 Z M3,2 L16,2 L16,6 L3,6" +
" L3,2 Z M3,11 L3,7 L12,7 L10,11 L3,11 Z M6.5,14 L4,14 L4,17 L15,17 L15,13 L16,13 L16,18 L3,18 L3" +
",13 L6.5,13 L6.5,14 Z M8,13 L10,13 L11,14 L14,8 L16,8 L12,16 L11,16 L8,13 Z\"");

WriteLiteralTo(__razor_helper_writer, "></path>\r\n        </svg>\r\n    </div>\r\n");
});

}
    }
}
#pragma warning restore 1591
