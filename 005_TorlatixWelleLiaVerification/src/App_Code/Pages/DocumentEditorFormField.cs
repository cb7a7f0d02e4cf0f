#pragma warning disable 1591

namespace Torlatix.WelleLia.Verification.App_Code.Pages
{
    #line hidden
    using System;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class DocumentEditorFormField : System.Web.WebPages.HelperPage
    {
        public static System.Web.WebPages.HelperResult ErrorBalloon()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <!-- ko template: { name: \"errorBalloon_template\" } -->");

WriteLiteralTo(__razor_helper_writer, "<!-- /ko -->\r\n");

});

        }
        public static System.Web.WebPages.HelperResult ErrorBalloonTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"errorBalloon_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <!-- ko if: fieldErrors().length>0  -->\r\n        <div class=\"customform__errorBallo" +
"n\" data-bind=\"visible: showBalloon, style:{bottom:ElementBottomLine()+4+\'px\'}\">\r\n" +
"            <ul class=\"formField_errorBalloon\" data-bind=\"foreach: fieldErrors, cli" +
"ck: hideBalloon\">\r\n                <li class=\"formField_errorBalloon_error\">\r\n     " +
"               <span class=\"formField_errorBalloon_error-container\">\r\n               " +
"         <!-- ko if: $parent.fieldErrors().length>1 -->\r\n                        <" +
"span class=\"formField_errorBalloon_error-bullet\">&bull;</span>\r\n                " +
"        <!-- /ko -->\r\n                        <span data-bind=\"text: $data\" class=\"f" +
"ormField_errorBalloon_error-message\"></span>\r\n                    </span>\r\n       " +
"         </li>\r\n            </ul>\r\n            <div class=\"yellowTriangle\"></div>" +
"\r\n        </div>\r\n        <!-- /ko -->\r\n    </script>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult SelectOptionTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"customFormSelectOption_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class=\"customform__choicesField\" data-bind=\"css:{verticalScrolled:scrollBar.isVisible},event:{wheel:scrollBar.wheelScroll}\">\r\n" +
"\t\t\t<div class=\"customform__choices\" data-bind=\"foreach: choiceValues,style: scrollBar.contentFrameStyle\">\r\n" +
"\t\t\t\t<div class=\"customform__choiceitem\" data-bind=\"visible:_id!=-2 && ($parent.minSelectedCount()==0 || _id!=-1), attr:{\'data-internalid\':_id}, css: {focused:$parent.focusedOption() == $data}, event: { mouseover: $parent.focusElement}\">\r\n" +
"\t\t\t\t\t<!-- ko if: $parent.maxSelectedCount()>1-->\r\n" +
"\t\t\t\t\t<!-- ko if: _id!=-1-->\r\n" +
"\t\t\t\t\t<label class=\"customform__choiceitem__checkbox-label\">\r\n" +
"\t\t\t\t\t\t<input type=\"checkbox\" data-bind=\"checked:selected\">\r\n" +
"\t\t\t\t\t\t<span class=\"customform__choiceitem__checkbox\"></span>\r\n" +
"\t\t\t\t\t</label>\r\n" +
"\t\t\t\t\t<!-- /ko -->\r\n" +
"\t\t\t\t\t<!-- ko if: _id==-1-->\r\n" +
"\t\t\t\t\t<label class=\"customform__choiceitem__checkbox-label\">\r\n" +
"\t\t\t\t\t\t<span class=\"customform__choiceitem__checkbox\" data-bind=\"css:{\'checked\':selected()}, click:$parent.deselectAll\"></span>\r\n" +
"\t\t\t\t\t</label>\r\n" +
"\t\t\t\t\t<!-- /ko -->\r\n" +
"\t\t\t\t\t<!-- /ko -->\r\n" +
"\t\t\t\t\t<div class=\"customform__choiceitem__text\" data-bind=\"click:function(){ $parent.optionPressed($data);}\">\r\n" +
"\t\t\t\t\t\t<span data-bind=\"text:caption\"></span>\r\n" +
"\t\t\t\t\t</div>\r\n" +
"\t\t\t\t</div>\r\n" +
"\t\t\t</div>\r\n" +
"\t\t\t<!-- ko template: { name: \'verticalMiniScrollBar\', data: scrollBar } -->\r\n" +
"\t\t\t<!-- /ko -->\r\n" +
"\t\t</div>\r\n" +
"\t</script>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult TableTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"formTableColumnSelectorItem_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"customform__columnSelectorRow\">\r\n            <label class=" +
"\"customform__columnSelectorRow__checkbox-label\">\r\n                <input type=\"ch" +
"eckbox\" data-bind=\"checked:selected\" />\r\n                <span class=\"customform_" +
"_columnSelectorRow__checkbox\"></span>\r\n            </label>\r\n            <div c" +
"lass=\"customform__columnSelectorRow__text\" data-bind=\"click:function(){ selected" +
"(!selected());}\">\r\n                <span data-bind=\"text:name\"></span>\r\n            </d" +
"iv>\r\n        </div>\r\n    </script>\r\n");

WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"formTable_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class=\"documentEditor_form_tableContainer\">\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t");

WriteTo(__razor_helper_writer, TableMenuPopupTemplate());

WriteLiteralTo(__razor_helper_writer, "\r\n\t\t\t<table class=\"documentEditor_form_table\">\r\n" +
"\t\t\t\t<thead data-bind=\"with: firstRow\" class=\"documentEditor_form_tableHead\">\r\n" +
"\t\t\t\t<tr class=\"documentEditor_form_table_header\">\r\n" +
"\t\t\t\t\t<th class=\"documentEditor_row_toolbar\" data-bind=\"with: $parent.columnSelector\">\r\n" +
"\t\t\t\t\t\t<div class=\"customform__columnsselector\" data-bind=\"attr:{id:columnSelectorId}\">\r\n" +
"\t\t\t\t\t\t\t<div class=\"table_menu\" data-bind=\"click: toggleColumnsSelector, css:{\'opened\':columnsSelectorVisible()}\">&#xe994;</div>\r\n" +
"\t\t\t\t\t\t\t<div class=\"customform__columnsselector__area\" data-bind=\"visible: columnsSelectorVisible(), css:{verticalScrolled:scrollBar.isVisible},event:{wheel:scrollBar.wheelScroll}, style:popupStyles\">\t\t\t\t\t\t\t\t\r\n" +
"\t\t\t\t\t\t\t\t<div class=\"customform__columnsselector\" data-bind=\"style: scrollBar.contentFrameStyle, template:{name:\'formTableColumnSelectorItem_template\', foreach:allColumns}\"></div>\r\n" +
"\t\t\t\t\t\t\t\t<!-- ko template: { name: \'verticalMiniScrollBar\', data: scrollBar } -->\r\n" +
"\t\t\t\t\t\t\t\t<!-- /ko -->                                                           \r\n" +
"\t\t\t\t\t\t\t</div>\r\n" +
"\t\t\t\t\t\t</div>\r\n" +
"\t\t\t\t\t</th>\r\n" +
"\t\t\t\t\t<!-- ko foreach: cellsToShow() -->\r\n" +
"\t\t\t\t\t<th>\r\n" +
"\t\t\t\t\t\t<div data-bind=\"text: caption, attr: {title: caption}\" class=\"documentEditor_form_table_headerName customForm__tableStyle\"></div>\r\n" +
"\t\t\t\t\t</th>\r\n" +
"\t\t\t\t\t<!-- /ko -->\r\n" +
"\t\t\t\t</tr>\r\n" +
"\t\t\t\t</thead>\r\n" +
"\t\t\t\t<tbody data-bind=\"foreach: { data: displayedRows, afterRender: displayedRowsRendered }, attr: {\'data-jsDomId\' : bodyDomId, \'data-hideableId\': bodyDomId}\">\r\n" +
"\t\t\t\t<tr data-bind=\"attr: {id : DomId}, css: {\'row-selected\': $parent.instanceMenu.selectedInstances().indexOf($parent.rows().indexOf($data))>=0 }\">\r\n" +
"\t\t\t\t\t<td class=\"documentEditor_row_toolbar\" data-bind=\"event: {contextmenu: $parent.instanceMenu.showInstanceMenu, mousedown: $parent.instanceMenu.selectInstance, mouseenter: $parent.instanceMenu.instanceMenuEnter}, clickBubble: false, css: {\'documentEditor_row_toolbar-selected\': $parent.instanceMenu.selectedInstances().indexOf($parent.rows().indexOf($data))>=0 }\">\r\n" +
"\t\t\t\t\t\t<div class=\"row_menu\">\r\n" +
"\t\t\t\t\t\t\t<span data-bind=\"text: $parent.rows().indexOf($data) + 1\"></span>\r\n" +
"\t\t\t\t\t\t\t<!-- ko if: $data.customActionIcon && customActionIcon() -->\r\n" +
"\t\t\t\t\t\t\t<svg class=\"row-customAction-icon\"><use data-bind=\"attr:{href: customActionIcon()}\"></use></svg>\r\n" +
"\t\t\t\t\t\t\t<!-- /ko -->\r\n" +
"\t\t\t\t\t\t</div>\r\n" +
"\t\t\t\t\t</td>\r\n" +
"\t\t\t\t\t<!-- ko foreach: cellsToShow -->\r\n" +
"\t\t\t\t\t<td data-bind=\"css: {\'cell-with-checkbox\': fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Boolean}\">\r\n" +
"\t\t\t\t\t\t<!-- ko if: fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Text -->\r\n" +
"\t\t\t\t\t\t<div class=\"field_value  field-isCell\" data-bind=\"attr: { title: caption, fieldId: DomId }, css: FormFieldValueCss, event:{mouseenter: mouseEnterEvent, mouseleave: mouseLeaveEvent, mousedown: mouseDownEvent}\">\r\n" +
"\t\t\t\t\t\t\t<span class=\"customForm__auto-grow-container\">\r\n" +
"\t\t\t\t\t\t\t\t<div data-tabable=\"True\" class=\"customForm__auto-grow-text no-border customForm__tableStyle\" tabindex=\"-1\"\r\n" +
"\t\t\t\t\t\t\t\t     data-bind=\"htmlLazy: displayedHtml, htmlChanged: clientHtmlChanged, htmlRendered: htmlRendered, undo: undo, redo: redo, event: { keyup: selectField, mouseup: selectField, keydown: KeyPressed, focus: enterField, blur: leaveField }, attr: { id: DomId, \'data-jsDomId\': UniqueIdentifier }, contentEditable: !readOnly()\">\r\n" +
"\t\t\t\t\t\t\t\t</div><span class=\"customForm__empty-char\">&#8203;</span>\r\n" +
"\t\t\t\t\t\t\t</span>\r\n" +
"\r\n" +
"\t\t\t\t\t\t\t<div class=\"field_value-suggest\" data-bind=\"visible: suggestsSelectable(), event: {mouseup: suggestsHelperMouseUp }, css: {\'cell-suggest-withCustomAction\': hasCustomAction}\"></div>\r\n" +
"\r\n" +
"\t\t\t\t\t\t\t<!-- ko template: { name: \'suggests_template\'} --><!-- /ko -->\r\n" +
"\r\n" +
"\t\t\t\t\t\t\t<div class=\"field-customAction  cell-customAction\" data-bind=\"visible: hasCustomAction(), click: runCustomScript\">\r\n" +
"\t\t\t\t\t\t\t\t<svg class=\"field-customAction-icon\"><use xlink:href=\"#icon--3dots-horisontal-16\"></use></svg>\r\n" +
"\t\t\t\t\t\t\t</div>\r\n" +
"\r\n" +
"\t\t\t\t\t\t\t\r\n" +
"\t\t\t\t\t\t</div>\r\n" +
"                        <!-- /ko -->\r\n" +
"                        <!-- ko if: fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Boolean -->\r\n" +
"                        <div class=\"field_checkbox-container  field-isCell\" data-bind=\"attr: { \'data-jsDomId\': UniqueIdentifier, \'data-hash\': valueHash, \'data-fieldName\': model.name }, event:{mouseenter: mouseEnterEvent, mouseleave: mouseLeaveEvent}\">\r\n" +
"                            <label class=\"field_checkbox-label  field-isCell\">\r\n" +
"                                <input type=\"checkbox\" data-tabable=\"True\" data-bind=\"checked: value, click: ValueChanged, event: { focus: selectField, keydown: KeyPressed}, attr: { \'data-jsDomId\': UniqueIdentifier}\" />\r\n" +
"                                <span class=\"field_value  field-isCell\" data-bind=\"css: FormFieldValueCss, attr: { title: caption, fieldId: DomId, id: DomId }\"></span>\r\n" +
"                            </label>\r\n");

WriteLiteralTo(__razor_helper_writer, "                            ");

WriteTo(__razor_helper_writer, ErrorBalloon());

WriteLiteralTo(__razor_helper_writer, "\r\n                        </div>\r\n                        <!-- /ko -->\r\n                   " +
"     <!-- ko if: fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Picture -->\r\n" +
"                        <div data-fieldType=\"picture\" class=\"customform__PictureCont" +
"ainer  field-isCell\" data-bind=\"attr: { title: caption, fieldId: DomId, id: DomId," +
" \'data-jsDomId\': UniqueIdentifier, \'data-hash\': valueHash, \'data-fieldName\': model" +
".name }, event:{mouseenter: mouseEnterEvent, mouseleave: mouseLeaveEvent}, style: " +
"fieldSize\">\r\n                            <div class=\"customForm_Picture\" data-bind=" +
"\"attr: { title: caption, fieldId: DomId }, css: FormFieldValueCss, style: fieldSiz" +
"e, event: { mousedown: selectField, keydown: KeyPressed }\">\r\n                    " +
"            <div class=\"field_pictureViewer\" data-bind=\"attr:{id:DomId}, style: Reg" +
"ionWindowStyle\">\r\n                                </div>\r\n                        " +
"    </div>\r\n                        </div>\r\n                        <!-- /ko -->\r\n  " +
"                      </td>\r\n                        <!-- /ko -->\r\n                " +
"    </tr>\r\n                </tbody>\r\n            </table>\r\n\r\n            <div data-" +
"bind=\"text: addTableRowText, click: addTableRow\" class=\"documentEditor_addItem  d" +
"ocumentEditor_addTableRow\"></div>\r\n        </div>\r\n        </script>\r\n");

WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"formGroupAsTable_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"documentEditor_form_tableContainer\">\r\n");

WriteLiteralTo(__razor_helper_writer, "            ");

WriteTo(__razor_helper_writer, InstanceMenuPopupTemplate());

WriteLiteralTo(__razor_helper_writer, "\r\n            <table class=\"documentEditor_form_table\">\r\n" +
"                <thead data-bind=\"with: firstItem\" class=\"documentEditor_form_tableHead\">\r\n" +
"                    <tr class=\"documentEditor_form_table_header\">\r\n" +
"\t                    <th class=\"documentEditor_row_toolbar\" data-bind=\"with: $parent.columnSelector\">\r\n" +
"\t\t                    <div class=\"customform__columnsselector\" data-bind=\"attr:{id:columnSelectorId}\">\r\n" +
"\t\t\t                    <div class=\"table_menu\" data-bind=\"click: toggleColumnsSelector, css:{\'opened\':columnsSelectorVisible()}\">&#xe994;</div>\r\n" +
"\t\t\t                    <div class=\"customform__columnsselector__area\" data-bind=\"visible: columnsSelectorVisible(), css:{verticalScrolled:scrollBar.isVisible},event:{wheel:scrollBar.wheelScroll}, style:popupStyles\">\t\t\t\t\t\t\t\t\r\n" +
"\t\t\t\t                    <div class=\"customform__columnsselector\" data-bind=\"style: scrollBar.contentFrameStyle, template:{name:\'formTableColumnSelectorItem_template\', foreach:allColumns}\"></div>\r\n" +
"\t\t\t\t                    <!-- ko template: { name: \'verticalMiniScrollBar\', data: scrollBar } -->\r\n" +
"\t\t\t\t                    <!-- /ko -->                                                           \r\n" +
"\t\t\t                    </div>\r\n" +
"\t\t                    </div>\r\n" +
"\t                    </th>\r\n" +
"                        <!-- ko foreach: childrenToShow -->\r\n" +
"                        <th>\r\n" +
"                            <div data-bind=\"text: caption, attr: {title: caption}\" class=\"documentEditor_form_table_headerName customForm__tableStyle\"></div>\r\n" +
"                        </th>\r\n" +
"                        <!-- /ko -->\r\n" +
"                    </tr>\r\n" +
"                </thead>\r\n" +
"                <tbody data-bind=\"foreach: { data: displayedChildren }, attr: {\'data-jsDomId\' : UniqueIdentifier, \'data-hideableId\': UniqueIdentifier}\">\r\n" +
"                    <tr data-bind=\"attr: {id : DomId}, css: {\'row-selected\': $parent.instanceMenu.selectedInstances().indexOf($parent.children().indexOf($data))>=0 }\">\r\n" +
"                        <td class=\"documentEditor_row_toolbar\" data-bind=\"event: {contextmenu: $parent.instanceMenu.showInstanceMenu, mousedown: $parent.instanceMenu.selectInstance, mouseenter: $parent.instanceMenu.instanceMenuEnter}, clickBubble: false, css: {\'documentEditor_row_toolbar-selected\': $parent.instanceMenu.selectedInstances().indexOf($parent.children().indexOf($data))>=0 }\">\r\n" +
"\t\t\t\t\t\t\t<div class=\"row_menu\">\r\n" +
"\t\t\t\t\t\t\t\t<span data-bind=\"text: $parent.children().indexOf($data) + 1\"></span>\r\n" +
"\t\t\t\t\t\t\t\t<!-- ko if: $data.customActionIcon && customActionIcon() -->\r\n" +
"\t\t\t\t\t\t\t\t<svg class=\"row-customAction-icon\"><use data-bind=\"attr:{href: customActionIcon()}\"></use></svg>\r\n" +
"\t\t\t\t\t\t\t\t<!-- /ko -->\r\n" +
"\t\t\t\t\t\t\t</div>\r\n" +
"                        </td>\r\n" +
"                        <!-- ko foreach: childrenToShow -->\r\n" +
"                        <!-- ko if: $data -->\r\n" +
"                        <td data-bind=\"css: {\'cell-with-checkbox\': fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Boolean}\">\r\n" +
"                            <!-- ko if: fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Text -->\r\n" +
"\t\t\t\t\t\t\t<div class=\"field_value  field-isCell\" data-bind=\"attr: { title: caption, fieldId: DomId }, css: FormFieldValueCss, event:{mouseenter: mouseEnterEvent, mouseleave: mouseLeaveEvent, mousedown: mouseDownEvent}\">\r\n" +
"\t\t\t\t\t\t\t\t<span class=\"customForm__auto-grow-container\">\r\n" +
"\t\t\t\t\t\t\t\t\t<div data-tabable=\"True\" class=\"customForm__auto-grow-text no-border customForm__tableStyle\" tabindex=\"-1\"\r\n" +
"\t\t\t\t\t\t\t\t\t\t data-bind=\"htmlLazy: displayedHtml, htmlChanged: clientHtmlChanged, htmlRendered: htmlRendered, undo: undo, redo: redo, event: { keyup: selectField, mouseup: selectField, keydown: KeyPressed, focus: enterField, blur: leaveField }, attr: { id: DomId, \'data-jsDomId\': UniqueIdentifier }, contentEditable: !readOnly()\">\r\n" +
"\t\t\t\t\t\t\t\t\t</div><span class=\"customForm__empty-char\">&#8203;</span>\r\n" +
"\t\t\t\t\t\t\t\t</span>\t\t\t\t\t\t\t\t\r\n" +
"\r\n" +
"\t\t\t\t\t\t\t\t<!-- ko template: { name: \'suggests_template\'} --><!-- /ko -->\t\t\t\t\t\t\t\t\r\n" +
"\t\t\t\t\t\t\t</div>\r\n" +
"                            <!-- /ko -->\r\n" +
"                            <!-- ko if: fieldType === FC.BusinessModels.DocumentEditor.FieldTypes.Boolean -->\r\n" +
"                            <div class=\"field_checkbox-container  field-isCell\" data-bind=\"attr: { \'data-jsDomId\': UniqueIdentifier, \'data-hash\': valueHash, \'data-fieldName\': model.name }, event:{mouseenter: mouseEnterEvent, mouseleave: mouseLeaveEvent}\">\r\n" +
"                                <label class=\"field_checkbox-label  field-isCell\">\r\n" +
"                                    <input type=\"checkbox\" data-tabable=\"True\" data-bind=\"checked: value, click: ValueChanged, event: { focus: selectField, keydown: KeyPressed}, attr: { \'data-jsDomId\': UniqueIdentifier}\" />\r\n" +
"                                    <span class=\"field_value  field-isCell\" data-bind=\"css: FormFieldValueCss, attr: { title: caption, fieldId: DomId, id: DomId }\"></span>\r\n" +
"                                </label>\r\n");

WriteLiteralTo(__razor_helper_writer, "                                ");

WriteTo(__razor_helper_writer, ErrorBalloon());

WriteLiteralTo(__razor_helper_writer, "\r\n                            </div>\r\n                            <!-- /ko -->\r\n         " +
"                   <!-- ko if: fieldType === FC.BusinessModels.DocumentEditor.Field" +
"Types.Picture -->\r\n                            <div data-fieldType=\"picture\" class=" +
"\"customform__PictureContainer  field-isCell\" data-bind=\"attr: { title: caption, f" +
"ieldId: DomId, id: DomId, \'data-jsDomId\': UniqueIdentifier, \'data-hash\': valueHas" +
"h, \'data-fieldName\': model.name }, event:{mouseenter: mouseEnterEvent, mouseleave" +
": mouseLeaveEvent}, style: fieldSize\">\r\n                                <div class" +
"=\"customForm_Picture\" data-bind=\"attr: { title: caption, fieldId: DomId }, css: F" +
"ormFieldValueCss, style: fieldSize, event: { mousedown: selectField, keydown: Key" +
"Pressed}\">\r\n                                    <div class=\"field_pictureViewer\" da" +
"ta-bind=\"attr:{id:DomId}, style: RegionWindowStyle\">\r\n                            " +
"        </div>\r\n                                </div>\r\n                           " +
" </div>\r\n                            <!-- /ko -->\r\n                        </td>" +
"\r\n                        <!-- /ko -->\r\n                        <!-- /ko -->\r\n     " +
"               </tr>\r\n                    </tbody>\r\n                </table>\r\n\r\n     " +
"           <div data-bind=\"text: addItemText, click: addRepeatedItem\" class=\"docum" +
"entEditor_addItem  documentEditor_addTableRow\"></div>\r\n            </div>\r\n    </" +
"script>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult SuggestsTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"suggests_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"field_value-suggest\" data-bind=\"visible: suggestsSelectable(), event: {mouseup: suggestsHelperMouseUp }\"></div>\r\n" +
"\r\n" +
"\t\t<div class=\"customform__suggestpopup\" data-bind=\"visible: suggestsVisible, css:{verticalScrolled:suggestsScrollbar.isVisible}, event: {mousemove: suggestsContainerMouseMove, wheel:suggestsScrollbar.wheelScroll}, style:popupStyles\">\r\n" +
"\t\t\t<div class=\"customform__suggestpopup__contentframe\" data-bind=\"foreach: filteredSuggests, style: suggestsScrollbar.contentFrameStyle\">\r\n" +
"\t\t\t\t<div class=\"suggest-item\" data-bind=\"attr:{title: value}, html: text, event: { click: $parent.suggestMouseDown, mouseenter: $parent.suggestMouseEnter}, css: { \'suggest-with-separator\': hasSeparator, \'suggest-item--selected\': $index() == $parent.selectedSuggestIndex() }\"></div>\r\n" +
"\t\t\t</div>\r\n" +
"\t\t\t<!-- ko template: { name: \'verticalMiniScrollBar\', data: suggestsScrollbar } -->\r\n" +
"\t\t\t<!-- /ko -->\r\n" +
"\t\t</div>\r\n" +
"\r\n" +
"        <!-- ko ifnot: suggestsVisible -->\r\n");

WriteLiteralTo(__razor_helper_writer, "        ");

WriteTo(__razor_helper_writer, ErrorBalloon());

WriteLiteralTo(__razor_helper_writer, "\r\n        <!-- /ko -->\r\n    </script>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult AddInstanceTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: addItemText, click: addRepeatedItem\"");

WriteLiteralTo(__razor_helper_writer, "\r\n         class=\"documentEditor_addItem documentEditor_addGroupItem\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult InstanceMenuTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event: {contextmenu: $parent.instanceMenu.showInstanceMenu, mousedown:" +
" $parent.instanceMenu.selectInstance, mouseenter: $parent.instanceMenu.instanceMe" +
"nuEnter}, clickBubble: false, css: {\'instance_menu-selected\': $parent.instanceMen" +
"u.selectedInstances().indexOf($parent.children().indexOf($data))>=0, \'instance_m" +
"enu-bottomless\': $index()<$parent.displayedChildren().length-1}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"instance-index\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: $parent.children().indexOf($data) + 1\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        </div>\r\n    </div>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult InstanceMenuMinimizedTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu  instance_menu-min\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event: {contextmenu: $parent.instanceMenu.showInstanceMenu, mousedow" +
"n: $parent.instanceMenu.selectInstance, mouseenter: $parent.instanceMenu.instanceM" +
"enuEnter}, clickBubble: false, css: {\'instance_menu-selected\': $parent.instanceMe" +
"nu.selectedInstances().indexOf($parent.children().indexOf($data))>=0, \'instance_m" +
"enu-bottomless\': $index()<$parent.displayedChildren().length-1}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <svg");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu-kebab\"");

WriteLiteralTo(__razor_helper_writer, "><use");

WriteLiteralTo(__razor_helper_writer, " xlink:href=\"#icon--3-dots-16\"");

WriteLiteralTo(__razor_helper_writer, "></use></svg>\r\n    </div>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult TableMenuPopupTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"with: instanceMenu\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"if: instanceMenuVisible\"");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu-popup-container\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu-popup\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: instanceMenuStyle, attr: {id: instanceMenuPopupDomId}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t<ul");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu_list\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t<!-- ko foreach: customActions-->\r\n\t\t\t\t\t<li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event: {mousedown: action}, text: name\"");

WriteLiteralTo(__razor_helper_writer, "></li>\r\n\t\t\t\t\t<!-- /ko-->\r\n\t\t\t\t\t<li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'instance_menu_list-itemDisabled\': selectedInstances().length!==" +
"1}, event: {mousedown: addInstanceAbove}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t\t\t\t");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.AddRowAbove);

WriteLiteralTo(__razor_helper_writer, "\r\n\t\t\t\t\t</li>\r\n\t\t\t\t\t<li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'instance_menu_list-itemDisabled\': selectedInstances().length!==" +
"1}, event: {mousedown:  addInstanceBelow}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t\t\t\t");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.AddRowBelow);

WriteLiteralTo(__razor_helper_writer, "\r\n\t\t\t\t\t</li>\r\n\t\t\t\t\t<li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'instance_menu_list-itemDisabled\': selectedInstances().length===" +
"0}, event: {mousedown: removeSelectedInstances}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t\t\t\t");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.DeleteSelectedRows);

WriteLiteralTo(__razor_helper_writer, " <span");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu_list-itemCount\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t(<span");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: selectedInstances().length\"");

WriteLiteralTo(__razor_helper_writer, "></span>)\r\n\t\t\t\t\t\t</span>\r\n\t\t\t\t\t</li>\r\n\t\t\t\t\t<li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\" event: {mousedown: removeAllInstances}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t\t\t\t");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.DeleteAllRows);

WriteLiteralTo(__razor_helper_writer, " <span");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu_list-itemCount\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\t\t\t\t\t(<span");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: $parent.rows().length\"");

WriteLiteralTo(__razor_helper_writer, "></span>)\r\n\t\t\t\t\t\t</span>\r\n\t\t\t\t\t</li>\r\n\t\t\t\t</ul>\r\n            </div>\r" +
"\n        </div>\r\n        </div>\r\n");

            });

        }
        public static System.Web.WebPages.HelperResult InstanceMenuPopupTemplate()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"with: instanceMenu\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"if: instanceMenuVisible\"");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu-popup-container\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu-popup\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"style: instanceMenuStyle, attr: {id: instanceMenuPopupDomId}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <ul");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu_list\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'instance_menu_list-itemDisabled\': selectedInstances().length" +
"!==1},  event: {mousedown: addInstanceAbove}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "                    ");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.AddItemAbove);

WriteLiteralTo(__razor_helper_writer, "\r\n                </li>\r\n                    <li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'instance_menu_list-itemDisabled\': selectedInstances().length" +
"!==1},  event: {mousedown: addInstanceBelow}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "                    ");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.AddItemBelow);

WriteLiteralTo(__razor_helper_writer, "\r\n                </li>\r\n                    <li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'instance_menu_list-itemDisabled\': selectedInstances().length" +
"===0}, event: {mousedown: removeSelectedInstances}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "                    ");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.DeleteSelectedItems);

WriteLiteralTo(__razor_helper_writer, " <span");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu_list-itemCount\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        (<span");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: selectedInstances().length\"");

WriteLiteralTo(__razor_helper_writer, "></span>)\r\n                    </span>\r\n                </li>\r\n                    <li");

WriteLiteralTo(__razor_helper_writer, " data-bind=\" event: {mousedown: removeAllInstances}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "                    ");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.Verification.App_GlobalResources.GlobalResources.DeleteAllItems);

WriteLiteralTo(__razor_helper_writer, " <span");

WriteLiteralTo(__razor_helper_writer, " class=\"instance_menu_list-itemCount\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            (<span");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"text: $parent.model.fields().length\"");

WriteLiteralTo(__razor_helper_writer, "></span>)\r\n                    </span>\r\n                </li>\r\n            </ul>\r" +
"\n        </div>\r\n    </div>\r\n        </div>\r\n");

            });

        }
        public DocumentEditorFormField()
        {
        }
    }
}
#pragma warning restore 1591
