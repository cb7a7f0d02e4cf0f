#pragma warning disable 1591

namespace Torlatix.WelleLia.Verification.App_Code.Pages
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class DocumentEditor : System.Web.WebPages.HelperPage
    {
#line hidden

        public static System.Web.WebPages.HelperResult documenteditor_main_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_container\"");

WriteLiteralTo(__razor_helper_writer, " id=\"documentEditorContainer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_menu\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"template:{name: \'documentEditor_leftToolbar_template\' }\"");

WriteLiteralTo(__razor_helper_writer, "> </div>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_imageViewer\"");

WriteLiteralTo(__razor_helper_writer, " id=\"documentEditorImageViewer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"template:{name: \'documenteditor_template\' }\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t</div>\r\n\t</div>\r\n");


            });

        }

        public static System.Web.WebPages.HelperResult documenteditor_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_imageViewer_window\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: ImageHolderStyle, event: { wheel: ScrollPages, mouseenter: ActivateI" +
"mageEditor, mouseleave:  DeactivateImageEditor}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<canvas");

WriteLiteralTo(__razor_helper_writer, " id=\"documentEditorCanvas_Regions\"");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditorCanvas_Regions\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: {width: CurrentWidth, height: CurrentHeight }\"");

WriteLiteralTo(__razor_helper_writer, "></canvas>\r\n\t\t<canvas");

WriteLiteralTo(__razor_helper_writer, " id=\"documentEditorCanvas_Regions_active\"");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditorCanvas_Regions_active\"");

WriteLiteralTo(__razor_helper_writer, "\r\n\t\t\t\tdata-bind=\"event: { mousedown: OnCanvasMouseDown, mousemove: OnCanvasMouse" +
"Move }, mousedownBubble: false, css: AddinionalCanvasStyles(), attr: {width: Cur" +
"rentWidth, height: CurrentHeight }\"");

WriteLiteralTo(__razor_helper_writer, "></canvas>\r\n\t\t<!-- ko foreach: Pages -->\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_imageViewer_pageTitle\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"html: PageTitle, style: TitleStyle\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: ImageLoaded\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<img");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event: { load: OnImageLoaded }, attr: { src: PageImage }, style: ImageSt" +
"yle\"");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_imageViewer_image\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n\t\t</div>\r\n\t\t<!-- /ko -->\r\n\t</div>\r\n");

WriteLiteralTo(__razor_helper_writer, "\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_imageViewer_window_placeholder\"");

WriteLiteralTo(__razor_helper_writer, " id=\"ImageHolder\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<!-- ko with: Document -->\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"unattachedRegions_container\"");

WriteLiteralTo(__razor_helper_writer, " id=\"unattachedRegions\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: RegionSelectVisible(), style: RegionSelectStyle\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<!-- ko if: UnattachedFields().length === 0 -->\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"unattachedRegions_noItems  unattachedRegions_itemContainer\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.NoFieldToBind);

WriteLiteralTo(__razor_helper_writer, "</div>\r\n\t\t\t<!-- /ko -->\r\n\t\t\t<!-- ko foreach: UnattachedFields -->\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"unattachedRegions_item  unattachedRegions_itemContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: Caption, event: { mousedown: $parent.AttachToRegion }\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t<!-- /ko -->\r\n\t\t</div>\r\n\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"unattachedRegions_container\"");

WriteLiteralTo(__razor_helper_writer, " id=\"unattachedColumns\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: ColumnSelectVisible(), style: ColumnSelectStyle, foreach: Un" +
"attachedColumns\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"unattachedRegions_item  unattachedRegions_itemContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: Name, event: { mousedown: $parent.AttachToColumn }\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t</div>\r\n\t\t<!-- /ko -->\r\n\t\t<!-- ko template: { name: \'verticalScrollBar\', data: ImageVerticalScroll } -->\r\n" +
"\t\t<!-- /ko -->\r\n\t\t<!-- ko template: { name: \'horizontalScrollBar\', data: ImageHor" +
"izontalScroll } -->\r\n\t\t<!-- /ko -->\r\n\t</div>\r\n");


            });

        }

        public static System.Web.WebPages.HelperResult documentEditor_leftToolbar_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_leftToolbar\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: IsTableSelected\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"leftToolbarIcon\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {deleteSeparatorModeOn: IsDeletingRegionSeparators()}, click: S" +
"witchSeparatorDeletingMode\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<img");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: {src: SeparatorDeleteIcon, title: SeparatorDeleteTooltip }\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n\t\t</div>\r\n\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"leftToolbarIcon\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {deleteColumnModeOn: IsDeletingColumns()}, click: SwitchColumn" +
"DeletingMode\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<img");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: {src: ColumnDeleteIcon, title: ColumnDeleteTooltip }\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n\t\t</div>\r\n\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"leftToolbarIcon\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {deleteRowModeOn: IsDeletingRows()}, click: SwitchRowDeletingM" +
"ode\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<img");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: {src: RowDeleteIcon, title: RowDeleteTooltip }\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n\t\t</div>\r\n\t</div>\r\n");


            });

        }

        public static System.Web.WebPages.HelperResult errorsPanel_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"errorsPanel_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class=\"errorView__menu clearfix\" id=\"errorViewMenu\">\r\n\t\t\t<div clas" +
"s=\"errorView__menu__functions pull_left\" id=\"errorNavigaror\" data-bind=\"templa" +
"te: { name: \'generalFunctions\', data: errorNavigator }\"></div>\r\n\r\n\t\t\t<div cl" +
"ass=\"errorView__menu__buttons\">\r\n\t\t\t\t<div id=\"ErrorViewMenuButtons\" class=" +
"\"carousel flat-multibuttons-carousel\">\r\n\t\t\t\t\t<div class=\"carousel__mover-l" +
"eft\"></div>\r\n\r\n\t\t\t\t\t<div class=\"carousel-content\" data-bind=\"template: { " +
"name: \'flat_multibutton\', data: errorViewModeData }\">\r\n\t\t\t\t\t</div>\r\n\r\n\t\t\t" +
"\t\t<div class=\"carousel__mover-right\"></div>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t<" +
"/div>\r\n\r\n\t\t<div class=\"errorListContainer\" data-bind=\"event: { wheel: scroll" +
"er.scroll }, element: scrollContainer\">\r\n\t\t\t<div class=\"errorList\" id=\"errorL" +
"ist\" data-bind=\"foreach: { data: scroller.displayedErrors }, element: listContai" +
"ner, style: { top: scroller.topOffset() + \'px\' }\">\r\n\t\t\t\t<div class=\"documentE" +
"ditor_error\" data-bind=\"click: $parent.selectError, css: { selectedNotVerified:" +
" type() === -1 && selected(), selectedError: type()!=-1 && selected() \u0026\u0026 sev" +
"erity(), selectedWarning: type()!=-1 && selected() \u0026\u0026 !severity(), currentErro" +
"rViewItem: selected() }, attr: { id: id }\">\r\n\t\t\t\t\t<div class=\"errorIndicator" +
"\">\r\n\t\t\t\t\t\t<div data-bind=\"attr: {class: indicatorStyle, title: popupText}" +
"\"></div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t<div class=\"errorContent\">\r\n\t\t\t\t\t\t<div c" +
"lass=\"errorLinks\" data-bind=\"foreach: fields\">\r\n\t\t\t\t\t\t\t<span data-bind=\"t" +
"ext: name, click: selectField, clickBubble: false, css:{\'fieldReference--disable" +
"d\':!isVisible()}\" class=\"fieldReference\"></span>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div" +
" class=\"errorMessage simple-item__details\">\r\n\t\t\t\t\t\t\t<span data-bind=\"text: " +
"message\"></span>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t\t" +
"\r\n\t\t\t<div data-bind=\"element: scroller.fieldTest\"  class=\"hiddenError_fieldTes" +
"t\">\r\n\r\n\t\t\t</div>\r\n\t\t\t\r\n\t\t\t<div data-bind=\"element: scroller.messageTes" +
"t\"  class=\"hiddenError_messageTest simple-item__details\">\r\n\r\n\t\t\t</div>\r\n\t\t\t\t" +
"\r\n\t\t\t<!-- ko template: { name: \'verticalScrollBar\', data: scroller.errorVertic" +
"alScroll } -->\r\n\t\t\t<!-- /ko -->                \r\n\t\t</div>\r\n\t</script>\r\n");


            });

        }

        public static System.Web.WebPages.HelperResult formEditor_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<div");

WriteLiteralTo(__razor_helper_writer, " id=\"documentEditorFormViewer\"");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_formViewer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class =\"documentEditor_formViewer_body_container\" data-bind=\"style" +
":{\'height\':topPartSize()+\'px\'}, with: fieldsViewmodel, event: { wheel: fieldsVie" +
"wmodel.formVerticalScroll.wheelScroll}, css: {\'documentEditor_formViewer_body-wi" +
"thScroll\': fieldsViewmodel.formHorizontalScroll.isVisible}\">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_formViewer_body\"");

WriteLiteralTo(__razor_helper_writer, " id=\"formViewer_body\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"element: containerElement, event: {scroll: onScroll}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<!-- ko if: customFormTemplate() \u0026\u0026 children().length>0 -->\r\n\t\t\t\t<di" +
"v");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_formViewer_content\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"element: scrollableElement, template: { name: customFormTemplate, " +
"afterRender: afterFormRendered}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t</div>                \r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t</div>\r\n\t\t\t\r\n\t\t\t<!-- ko" +
" template: { name: \'verticalScrollBar\', data: formVerticalScroll } -->\r\n\t\t\t<!-- " +
"/ko -->\r\n\t\t\t<!-- ko template: { name: \'horizontalScrollBar\', data: formHorizont" +
"alScroll } -->\r\n\t\t\t<!-- /ko -->                       \r\n\t\t</div>\r\n\r\n\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor__bottomPart\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: { height: bottomPartSize() + \'px\' }, visible: errorsViewmodel.hasE" +
"rrors() || dblookupOpened()\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event:{ mousedown: separatorMouseDown}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body__item\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body__item\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body__item\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor__bottomPartBody\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " id=\"documentEditor_errorView\"");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_errorView\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: errorPanelOpened, template: { name: \'errorsPanel_template\'" +
", data: errorsViewmodel }\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " id=\"formEditorEditor__bottomPanel__container\"");

WriteLiteralTo(__razor_helper_writer, " class=\"formEditorEditor__bottomPanel__container\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: customScriptOpened, css:{\'formEditorEditor__bottomPanel__co" +
"ntainer-noEvents\': separatorIsMoving}\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t");

WriteTo(__razor_helper_writer, dblookup_template());

WriteLiteralTo(__razor_helper_writer, "\r\n\t\t</div>\r\n\t</div>\r\n\r\n\r\n</div>\r\n");

WriteTo(__razor_helper_writer, errorsPanel_template());

            });

        }

        public static System.Web.WebPages.HelperResult dblookup_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor__dblookup\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: dblookupOpened, with: dblookupViewmodel\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__query\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: mode() === FC.Viewmodels.FormEditor.DbLookupViewmodelMod" +
"es.VIEW\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--search\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: focusQuery\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n\t\t\t\t<input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__queryinput\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"hasFocus: queryHasFocus, value: query, valueUpdate: [\'afterkeydown\'," +
"\'propertychange\',\'input\'], attr:{placeholder: queryPlaceholder}\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__queryEraser\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event: {mousedown:clearQuery}, visible: query() \u0026\u0026 queryHasFocus()" +
"\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--cross\"");

WriteLiteralTo(__razor_helper_writer, "></i></div>\r\n\t\t\t</div>\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__controls\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: mode() === FC.Viewmodels.FormEditor.DbLookupViewmodelMod" +
"es.VIEW\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__controlContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css:{\'dblookup__control--disabled\': !selectedVariant()}, click:" +
" confirm, attr:{title:confirmTitle}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--tick\"");

WriteLiteralTo(__razor_helper_writer, " ></i>\r\n\t\t\t\t</div>\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__controlContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: clearData, attr:{title:clearDataTitle}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--restore\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n\t\t\t\t</div>\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__controlContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: addRecord, attr:{title:addRecordTitle}, visible: addEnabled()" +
"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--new-object\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n\t\t\t\t</div>\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__controlContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css:{\'dblookup__control--disabled\': !selectedVariant()}, click:" +
" editRecord, attr:{title:editRecordTitle}, visible: editEnabled()\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--edit-20\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"batchLayout__panel__close\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: closeLookUp\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"batchLayout__panel__close__image\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t</div>\r\n\t\t\t\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editcontrols\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: mode() !== FC.Viewmodels.FormEditor.DbLookupViewmodelMode" +
"s.VIEW\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__returnContainer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--auto-sync-part2\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: returnToView, attr:{title:returnToViewTitle}\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n\t\t\t\t</div>\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__saveContainer\"");

WriteLiteralTo(__razor_helper_writer, "  data-bind=\"click: save, css: {\'dblookup__saveContainer--disabled\': editableE" +
"ntity() \u0026\u0026 editableEntity().cannotBeSaved()}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--tick\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n\t\t\t\t\t<span>");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.DbLookup.SaveAndSelectButton);

WriteLiteralTo(__razor_helper_writer, "</span>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__viewContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: mode() === FC.Viewmodels.FormEditor.DbLookupViewmodelMod" +
"es.VIEW\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variants\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css:{\'no-border\':dblookupVariantsScrollbar.isVisible()}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variants__visibleframe\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event:{wheel:dblookupVariantsScrollbar.wheelScroll}, css: {\'withScr" +
"oll\':dblookupVariantsScrollbar.isVisible()}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variants__contentframe\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: variantsScrollCss, foreach: variants\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'dblookup__variant--selected\': $data===$parent.selectedVariant" +
"(), \'dblookup__variant--preselected\': $parent.variants()[$index()+1]===$parent.s" +
"electedVariant()}, click: $parent.selectItem, event: { dblclick: $parent.selectA" +
"ndSave}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant__head\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"html: head\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant__body\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"foreach: boldedElements\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant__body__element\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t\t\t<span");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant__body__element__name\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: caption+\':\'\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n\t\t\t\t\t\t\t\t\t<span");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant__body__element__value\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"html: boldedValue\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__variant__separator\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</div>\r\n\t\t\t\t<!-- ko template" +
": { name: \'verticalScrollBar\', data: dblookupVariantsScrollbar } -->\r\n\t\t\t\t<!-" +
"- /ko -->\r\n\t\t\t</div>\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__selectedvariant\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__selectedvariant__visibleframe\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event:{wheel:dblookupSelectedVariantScrollbar.wheelScroll}, css:" +
" {\'withScroll\':dblookupSelectedVariantScrollbar.isVisible()}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__selectedvariant__contentframe\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: selectedVariantScrollCss, with: selectedVariant\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t<table");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__preview\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t<tbody");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"foreach: elements\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__preview__fieldName\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: caption+\':\'\"");

WriteLiteralTo(__razor_helper_writer, "></td>\r\n\t\t\t\t\t\t\t\t<td");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__preview__fieldValue\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"html: boldedValue\"");

WriteLiteralTo(__razor_helper_writer, "></td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t</tbody>\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</div>" +
"\r\n\t\t\t\t</div>\r\n\t\t\t\t<!-- ko template: { name: \'verticalScrollBar\', data: db" +
"lookupSelectedVariantScrollbar } -->\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t</div>\r\n\t\t</div>" +
"\r\n\t\r\n\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editContainer\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: mode() !== FC.Viewmodels.FormEditor.DbLookupViewmodelMod" +
"es.VIEW\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editContainer__visibleframe\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event:{wheel:dblookupEditWindowScrollbar.wheelScroll, scroll: onBa" +
"sicScroll}, css: {\'withScroll\':dblookupEditWindowScrollbar.isVisible()}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<table");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editContainer__contentframe\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: editWindowScrollCss, with: editableEntity\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<tbody>\r\n\t\t\t\t\t<!-- ko foreach: entityDescription -->\r\n\t\t\t\t\t<!-- ko if:" +
" !isPrimaryKey || $parents[1].mode() === FC.Viewmodels.FormEditor.DbLookupViewmod" +
"elModes.EDIT -->\r\n\t\t\t\t\t<!-- ko foreach: values -->\r\n\t\t\t\t\t<tr");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editline\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t<td");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'dblookup__controlContainer\':$parent.maxValuesNumber\u003e1}\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--new-object-20\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible:$parent.maxValuesNumber\u003e1, css: {\'dblookup__control--disabl" +
"ed\': !$parent.addAvailable()}, click: function(){$parent.addValue($index())}, at" +
"tr: {title:$parent.maxValuesMessage}\"");

WriteLiteralTo(__razor_helper_writer, "></i></td>\r\n\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t<span");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editCaption\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text:$parent.columnCaption, css:{\'dblookup__editCaption--req" +
"uired\': $index() ===0 \u0026\u0026 $parent.cannotBeEmpty}\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t<td");

WriteLiteralTo(__razor_helper_writer, " width=\"99%\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t<!-- ko if: $parent.isPrimaryKey || ($parents[2].mode() === FC.Vi" +
"ewmodels.FormEditor.DbLookupViewmodelModes.EDIT \u0026\u0026 $parent.isFilteringKey)-->" +
"\r\n\t\t\t\t\t\t\t<span");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text:value\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n\t\t\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t\t\t<!-- ko if: !$parent.isPrimaryKey \u0026\u0026 ($pare" +
"nts[2].mode() === FC.Viewmodels.FormEditor.DbLookupViewmodelModes.ADD || !$paren" +
"t.isFilteringKey)-->\r\n\t\t\t\t\t\t\t<input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__editField\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"value: value, valueUpdate: \'keyup\',hasFocus: hasFocus, attr:{id:uniq" +
"ueId}\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n\t\t\t\t\t\t\t<div");

WriteLiteralTo(__razor_helper_writer, " class=\"dblookup__queryEraser\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event: {mousedown:clearValue}, visible: value() \u0026\u0026 hasFocus()\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--cross\"");

WriteLiteralTo(__razor_helper_writer, "></i></div>\r\n\t\t\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t<td");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'dblookup__controlContainer\':$parent.addAvailable()}\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"icon icon--recycle\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: $parent.removeAvailable(), click: function(){$parent.remov" +
"eValue($index())}\"");

WriteLiteralTo(__razor_helper_writer, "></i></td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t\t<!-" +
"- /ko -->\r\n\t\t\t\t\t</tbody>\r\n\t\t\t\t</table>\r\n\t\t\t</div>\r\n\t\t\t<!-- ko template:" +
" { name: \'verticalScrollBar\', data: dblookupEditWindowScrollbar } -->\r\n\t\t\t<!-- " +
"/ko -->\r\n\t\t</div>\r\n\t</div>\r\n");


            });

        }

        public static System.Web.WebPages.HelperResult Header()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<div>\r\n\t\t<span");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: DocumentTitle\"");

WriteLiteralTo(__razor_helper_writer, " class=\"documentEditor_title\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n\t</div>\r\n");


            });

        }
    }
}
#pragma warning restore 1591
