namespace Torlatix.WelleLia.Verification.App_Code.Pages {
    
    #line 1 "Dialogs.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "Dialogs.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 3 "Dialogs.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 5 "Dialogs.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 6 "Dialogs.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 7 "Dialogs.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 8 "Dialogs.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 9 "Dialogs.cshtml"
    using System.Web.Optimization;
    
    #line default
    #line hidden
    
    #line 10 "Dialogs.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    
    #line 11 "Dialogs.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 12 "Dialogs.cshtml"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 13 "Dialogs.cshtml"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 14 "Dialogs.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    
    #line 18 "Dialogs.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    
    #line 15 "Dialogs.cshtml"
    using Torlatix.WelleLia.WebCommonNew.Markup;
    
    #line default
    #line hidden
    
    #line 16 "Dialogs.cshtml"
    using Torlatix.WelleLia.WebCommonNew.ServerTools;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class Dialogs : System.Web.WebPages.HelperPage {
#line hidden
        
        public static System.Web.WebPages.HelperResult PrioritySelect() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ModalConfirm(item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "\r\n            <div class=\"modalDialog__centerHolder\">\r\n                <select class=\"modalDialog__select  single_select simpleSelect\" data-bind=\"options: FC.BusinessModels.TaskPriorities, optionsText: 'Name', optionsValue: 'Id', value: selectedPriority\"></select>\r\n            </div>\r\n        ");
}), 
                                           Torlatix.WelleLia.Verification.App_GlobalResources.Batches_aspx.ChangePriorityTitle));
});
        }
        
        public static System.Web.WebPages.HelperResult SendToStage(bool showCreateTask) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
  
    var items = new List<Tuple<string, Func<object, HelperResult>>>
    {
        new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.SelectStage, item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "\r\n    <select class=\"modalDialog__select  single_select  simpleSelect\" data-bind=\"options: stages, optionsText: 'Name', value: selectedStage\"></select>\r\n");
})),
        new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.ForUser, item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "\r\n    <select class=\"modalDialog__select  single_select  simpleSelect\" data-bind=\"enable: taskParamsVisible, options: users, optionsText: 'Name', optionsValue: 'Id', value: selectedUser\"></select>\r\n");
})),
        new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.SelectPriority, item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "\r\n    <select class=\"modalDialog__select  single_select  simpleSelect\" data-bind=\"enable: taskParamsVisible, options: FC.BusinessModels.TaskPriorities, optionsText: 'Name', optionsValue: 'Id', value: selectedPriority\"></select>\r\n");
})),
        new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.EnterComment, item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "\r\n    <textarea class=\"modalDialog__modelTextArea\" data-bind=\"enable: taskParamsVisible, value: comment\"></textarea>\r\n");
})),
    };

    if (showCreateTask)
    {
        items.Insert(1, new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.CreateTask,
            item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "\r\n    <label class=\"label_checkbox    modalDialog__checkbox\">\r\n        <input type=\"checkbox\" data-bind=\"checked: createTask, enable: createTaskEnabled\">\r\n        <span class=\"custom_checkbox\"></span>\r\n    </label>\r\n");
})));
    }

WriteTo(__razor_helper_writer, ModalConfirmLeft(App_GlobalResources.GlobalResources.SendToStageTitle, items.ToArray()));
});
        }
        
        public static System.Web.WebPages.HelperResult SendToRescan() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ModalConfirmLeft(App_GlobalResources.GlobalResources.SendToRescanTitle, new[] 
{
    new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.ForUser, item => new HelperResult(__razor_template_writer => {
        WriteLiteralTo(__razor_template_writer, "\r\n                <select class=\"modalDialog__select  single_select simpleSelect\" data-bind=\"options: users, optionsText: 'Name', optionsValue: 'Id', value: selectedUser\"></select>\r\n            ");
    })),
    new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.EnterComment, item => new HelperResult(__razor_template_writer => {
        WriteLiteralTo(__razor_template_writer, "\r\n                                <textarea class=\"modalDialog__modelTextArea\" data-bind=\"value: comment\"></textarea>\r\n                            ");
    }))
}));
});
        }
        
        public static System.Web.WebPages.HelperResult SendToExceptions(bool showCreateTask) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
  
    if (!showCreateTask)
    {
WriteTo(__razor_helper_writer, ModalDialogWithComment(App_GlobalResources.GlobalResources.SendTaskToExceptions));
    }
    else
    {
        
WriteTo(__razor_helper_writer, ModalConfirmLeft(App_GlobalResources.GlobalResources.SendTaskToExceptions, new[]
{
    new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.CreateTask, item => new HelperResult(__razor_template_writer => {
        WriteLiteralTo(__razor_template_writer, "\r\n                    <label class=\"label_checkbox  modalDialog__checkbox\">\r\n                        <input type=\"checkbox\" data-bind=\"checked: createTask\">\r\n                        <span class=\"custom_checkbox\"></span>\r\n                    </label>\r\n                ");
    })),
    new Tuple<string, Func<object, HelperResult>>(App_GlobalResources.GlobalResources.EnterComment, item => new HelperResult(__razor_template_writer => {
        WriteLiteralTo(__razor_template_writer, "\r\n                            <textarea class=\"modalDialog__modelTextArea\" data-bind=\"enable: taskParamsVisible, value: comment\"></textarea>\r\n                        ");
    }))
}));
    }
});
        }
        
        public static System.Web.WebPages.HelperResult Postpone() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ModalDialogWithComment(App_GlobalResources.GlobalResources.PostponeTaskTitle));
});
        }
        
        public static System.Web.WebPages.HelperResult PostponeWithSave() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(
    item => new HelperResult(__razor_template_writer => {
        WriteLiteralTo(__razor_template_writer, "\r\n                <div class=\"postponeconfirmDialog__textboxArea__title\">");
        WriteTo(__razor_template_writer, App_GlobalResources.Popups.CommentTitle);
        WriteLiteralTo(__razor_template_writer, "</div>\r\n                <div class=\"postponeconfirmDialog__textboxArea\">\r\n                    <textarea class=\"modalDialog__modelTextArea\" data-bind=\"value: comment\"></textarea>\r\n                </div>\r\n                <div class=\"postponeconfirmDialog__question\">");
        WriteTo(__razor_template_writer, App_GlobalResources.Popups.PostponeWithConfirmationQuestion);
        WriteLiteralTo(__razor_template_writer, "</div>\r\n            ");
    }),
    App_GlobalResources.Popups.PostponeWithConfirmationTitle,
    "",
    true, App_GlobalResources.Popups.PostponeWithConfirmationCancel,
    true, App_GlobalResources.Popups.PostponeWithConfirmationConfirm,
    true, false,
    true, App_GlobalResources.Popups.PostponeWithConfirmationIntermediate));
});
        }
        
        public static System.Web.WebPages.HelperResult SendToRecognize() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ModalConfirm(null, App_GlobalResources.GlobalResources.SendToRecognition));
});
        }
        
        public static System.Web.WebPages.HelperResult RejectSimple() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(null, App_GlobalResources.GlobalResources.RejectTitle, ("<div data-bind=\"visible: autoGetEnabled\">" + App_GlobalResources.GlobalResources.AutoGetCanceled + "</div>"), 
    true, App_GlobalResources.GlobalResources.No, 
    true, App_GlobalResources.GlobalResources.Yes,
    true, false, false, ""
    ));
});
        }
        
        public static System.Web.WebPages.HelperResult RejectNoEscape() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(null, App_GlobalResources.GlobalResources.RejectOnError_Title, App_GlobalResources.GlobalResources.RejectOnError_Subtitle, 
    false, null, 
    true, App_GlobalResources.GlobalResources.OkButton,
    false, false, false, ""
    ));
});
        }
        
        public static System.Web.WebPages.HelperResult RejectSave() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CommonDialog(body: null, 
    header: App_GlobalResources.GlobalResources.RejectSaveTitle, 
    subheader: (App_GlobalResources.GlobalResources.RejectSaveSubTitle + "<div data-bind=\"visible: autoGetEnabled\">" + App_GlobalResources.GlobalResources.AutoGetCanceled + "</div>"), 
    buttons: new ButtonInfo[] {
        new ButtonInfo() { Title = App_GlobalResources.GlobalResources.Yes, Action = "confirm", IsDefault = true }, 
        new ButtonInfo() { Title = App_GlobalResources.GlobalResources.No, Action = "confirmNoSave" },
        new ButtonInfo() { Title = App_GlobalResources.GlobalResources.CancelButton, Action = "cancel" }
    }, useCancelButton: true));
});
        }
        
        public static System.Web.WebPages.HelperResult DeleteConfirmation(string confirmText) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ModalConfirm(null, confirmText));
});
        }
        
        public static System.Web.WebPages.HelperResult ModalDialogWithComment(string title) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(
    item => new HelperResult(__razor_template_writer => {
        WriteLiteralTo(__razor_template_writer, "\r\n        <div class=\"modalDialog__singleTextbox  fullSizeTextbox\">\r\n            <textarea class=\"modalDialog__modelTextArea\" data-bind=\"value: comment\"></textarea>\r\n        </div>\r\n    ");
    }),
    title, 
    App_GlobalResources.GlobalResources.EnterComment, 
    true, App_GlobalResources.GlobalResources.CancelButton, 
    true, App_GlobalResources.GlobalResources.OkButton,
    true, false, false, ""));
});
        }
        
        public static System.Web.WebPages.HelperResult SendToExceptionsNoEscape() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(null, App_GlobalResources.GlobalResources.TaskUnsupported, App_GlobalResources.GlobalResources.HaveToSendToExceptions, 
    false, null, 
    true, App_GlobalResources.GlobalResources.SendToExceptionsTitle,
    false, false, false, ""
    ));
});
        }
        
        public static System.Web.WebPages.HelperResult ModalConfirm(Func<object, System.Web.WebPages.HelperResult> body, string header) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(body, header, string.Empty, true, App_GlobalResources.GlobalResources.CancelButton, true, App_GlobalResources.GlobalResources.OkButton, true, false, false, ""));
});
        }
        
        public static System.Web.WebPages.HelperResult ModalConfirmLeft(string header, params Tuple<string, Func<object, System.Web.WebPages.HelperResult>>[] items) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.LeftAlignedDialog(header, string.Empty, 
    true, App_GlobalResources.GlobalResources.CancelButton,
    true, App_GlobalResources.GlobalResources.OkButton, true, items));
});
        }
        
        public static System.Web.WebPages.HelperResult DeadendWindow(string header, string subheader) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(null, header, subheader, 
    false, null, 
    false, null,
    false, false, false, ""));
});
        }
        
        public static System.Web.WebPages.HelperResult ErrorWindow(string header, string subheader) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<div data-bind=\"text: errorMessage\" class=\"modalDialog__dialogSubTitle  modalDialog__dialogCenter\"></div>");
}), header, subheader, 
    false, null, 
    false, null,
    false, false, false, ""));
});
        }
        
        public static System.Web.WebPages.HelperResult ErrorWindowWithOkButton(string header, string subheader, string okButtonCaption) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Dialog.CenteredDialog(item => new HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<div data-bind=\"text: errorMessage\" class=\"modalDialog__dialogSubTitle  modalDialog__dialogCenter\"></div>");
}), header, subheader, 
    false, null,
    true, okButtonCaption,
    false, false, false, ""
));
});
        }
    }
}
#pragma warning restore 1591
