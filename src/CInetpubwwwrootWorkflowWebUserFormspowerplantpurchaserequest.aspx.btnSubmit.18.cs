/*
 * Builds a fixed sequential approval workflow for a purchase-request page, entirely inside
 * InitializeComponent. The root first runs a page-import step, configured with the page path, the
 * submit button and five JSON parameters, then an employee step, then a listen that waits for an
 * approve or reject event. Approving leads to a second employee step and a second listen.
 * Approving there runs a rule-based branch, a position step and a last employee step. Each reject
 * path rejects the document, runs an initiator step and terminates the instance.
 */
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using MIBERA.Workflow.Activities;
using System.Workflow.ComponentModel.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
namespace MIBERA
{
    using MIBERA.Workflow.DocumentBase;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;


    /// <summary>
    /// Binds this compiled class to its workflow markup file by path and checksum.
    /// </summary>
    [WorkflowMarkupSourceAttribute("C:\\inetpub\\wwwroot\\Workflow\\Runtime\\CurrentWorkflows\\CInetpubwwwrootWorkflowWebUserFormspowerplantpurchaserequest.aspx.btnSubmit.xoml", "05A6A0DFB6C2CD8567511ADFD9069237")]
    public class MyWorkflow : MIBERA.Workflow.Activities.SquentialWF
    {
        /// <summary>
        /// Each new instance gets its full activity tree here, so the tree exists before the
        /// runtime schedules anything.
        /// </summary>
        public MyWorkflow()
        {
            InitializeComponent();
        }

        #region Designer generated code
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public System.Guid WFInstanceID
        {
            get
            {
                return ((System.Guid)(base.GetValue(WFInstanceIDProperty)));
            }
            set
            {
                base.SetValue(WFInstanceIDProperty, value);
            }
        }
        
        /// <summary>
        /// Registered once per type, against MyWorkflow. Values set through WFInstanceID are stored
        /// per instance by GetValue and SetValue, not in a field.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty WFInstanceIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("WFInstanceID", typeof(System.Guid), typeof(MIBERA.MyWorkflow));
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public string Initiator
        {
            get
            {
                return ((string)(base.GetValue(InitiatorProperty)));
            }
            set
            {
                base.SetValue(InitiatorProperty, value);
            }
        }
        
        /// <summary>
        /// Registered with the name "Initiator", which must match the wrapper property name for
        /// markup and binding to resolve it.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty InitiatorProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Initiator", typeof(string), typeof(MIBERA.MyWorkflow));
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public MIBERA.Workflow.DocumentBase.IDocument Document
        {
            get
            {
                return ((MIBERA.Workflow.DocumentBase.IDocument)(base.GetValue(DocumentProperty)));
            }
            set
            {
                base.SetValue(DocumentProperty, value);
            }
        }
        
        public static System.Workflow.ComponentModel.DependencyProperty DocumentProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Document", typeof(MIBERA.Workflow.DocumentBase.IDocument), typeof(MIBERA.MyWorkflow));
        
        /// <summary>
        /// The five string properties from here to chkDelete carry the same names as the five
        /// Parameter entries given to importPageActivity1. Renaming one side without the other
        /// breaks that pairing by name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public string ctrlrequestionnotbValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlrequestionnotbValueProperty)));
            }
            set
            {
                base.SetValue(ctrlrequestionnotbValueProperty, value);
            }
        }
        
        public static System.Workflow.ComponentModel.DependencyProperty ctrlrequestionnotbValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlrequestionnotbValue", typeof(string), typeof(MIBERA.MyWorkflow));
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public string ctrlrequestionnotbText
        {
            get
            {
                return ((string)(base.GetValue(ctrlrequestionnotbTextProperty)));
            }
            set
            {
                base.SetValue(ctrlrequestionnotbTextProperty, value);
            }
        }
        
        public static System.Workflow.ComponentModel.DependencyProperty ctrlrequestionnotbTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlrequestionnotbText", typeof(string), typeof(MIBERA.MyWorkflow));
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public string wfRadioButtonList12462Value
        {
            get
            {
                return ((string)(base.GetValue(wfRadioButtonList12462ValueProperty)));
            }
            set
            {
                base.SetValue(wfRadioButtonList12462ValueProperty, value);
            }
        }
        
        public static System.Workflow.ComponentModel.DependencyProperty wfRadioButtonList12462ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfRadioButtonList12462Value", typeof(string), typeof(MIBERA.MyWorkflow));
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public string wfRadioButtonList12462Text
        {
            get
            {
                return ((string)(base.GetValue(wfRadioButtonList12462TextProperty)));
            }
            set
            {
                base.SetValue(wfRadioButtonList12462TextProperty, value);
            }
        }
        
        public static System.Workflow.ComponentModel.DependencyProperty wfRadioButtonList12462TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfRadioButtonList12462Text", typeof(string), typeof(MIBERA.MyWorkflow));
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Category("Custom Properties")]
        public string chkDelete
        {
            get
            {
                return ((string)(base.GetValue(chkDeleteProperty)));
            }
            set
            {
                base.SetValue(chkDeleteProperty, value);
            }
        }
        
        public static System.Workflow.ComponentModel.DependencyProperty chkDeleteProperty = System.Workflow.ComponentModel.DependencyProperty.Register("chkDelete", typeof(string), typeof(MIBERA.MyWorkflow));
        /// <summary>
        /// Reached only through ifElseBranchActivity2, the branch without a condition, which acts
        /// as the else of ifElseActivity1.
        /// </summary>
        private EmployeeActivity employeeActivity3;
        
        private IfElseBranchActivity ifElseBranchActivity2;
        
        /// <summary>
        /// Its condition is looked up by the name "item type ", trailing space included, in the
        /// workflow's rule definitions. The branch has no child activities, so when the rule is
        /// true, control passes straight on to positionActivity1.
        /// </summary>
        private IfElseBranchActivity ifElseBranchActivity1;
        
        private InitiatorActivity initiatorActivity2;
        
        private TerminateActivity terminateActivity2;
        
        private RejectDocumentActivity rejectDocumentActivity2;
        
        private EmployeeActivity employeeActivity4;
        
        private PositionActivity positionActivity1;
        
        /// <summary>
        /// Branches are checked in the order they are added: ifElseBranchActivity1 first, then
        /// ifElseBranchActivity2. Swapping them would make the unconditional branch always win.
        /// </summary>
        private IfElseActivity ifElseActivity1;
        
        private ApproveDocumentActivity approveDocumentActivity2;
        
        private EventDrivenActivity eventDrivenActivity4;
        
        private EventDrivenActivity eventDrivenActivity3;
        
        private InitiatorActivity initiatorActivity1;
        
        private TerminateActivity terminateActivity1;
        
        private RejectDocumentActivity rejectDocumentActivity1;
        
        /// <summary>
        /// Nested inside the approve path of listenActivity1, so it starts waiting only after the
        /// first approval and employeeActivity2 have finished.
        /// </summary>
        private ListenActivity listenActivity2;
        
        private EmployeeActivity employeeActivity2;
        
        private ApproveDocumentActivity approveDocumentActivity1;
        
        private EventDrivenActivity eventDrivenActivity2;
        
        private EventDrivenActivity eventDrivenActivity1;
        
        /// <summary>
        /// Whichever branch's leading event fires first runs; the other branch is cancelled. Each
        /// EventDrivenActivity therefore starts with its approve or reject activity, which sets
        /// EventName and InterfaceType against IDocumentService.
        /// </summary>
        private ListenActivity listenActivity1;
        
        private EmployeeActivity employeeActivity1;
        
        /// <summary>
        /// Added first to the root, so the page import runs before any approval step.
        /// </summary>
        private ImportPageActivity importPageActivity1;
        
        /// <summary>
        /// CanModifyActivities is set true before children are added and set false at the end,
        /// which locks the tree. Children are built before their parents and attached by
        /// Activities.Add, and each parent's Add order is its execution order: for example
        /// eventDrivenActivity1 runs approve, then employeeActivity2, then listenActivity2. Every
        /// Parameter value starts as an empty string. Category is left at the default value of its
        /// type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            MIBERA.Workflow.Activities.Parameter parameter2 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter3 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter4 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter5 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter6 = new MIBERA.Workflow.Activities.Parameter();
            System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter> list1 = new System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter>();
            this.employeeActivity3 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseBranchActivity1 = new System.Workflow.Activities.IfElseBranchActivity();
            this.initiatorActivity2 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.terminateActivity2 = new System.Workflow.ComponentModel.TerminateActivity();
            this.rejectDocumentActivity2 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.employeeActivity4 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.positionActivity1 = new MIBERA.Workflow.Activities.PositionActivity();
            this.ifElseActivity1 = new System.Workflow.Activities.IfElseActivity();
            this.approveDocumentActivity2 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity4 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity3 = new System.Workflow.Activities.EventDrivenActivity();
            this.initiatorActivity1 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.terminateActivity1 = new System.Workflow.ComponentModel.TerminateActivity();
            this.rejectDocumentActivity1 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.listenActivity2 = new System.Workflow.Activities.ListenActivity();
            this.employeeActivity2 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.approveDocumentActivity1 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity1 = new System.Workflow.Activities.EventDrivenActivity();
            this.listenActivity1 = new System.Workflow.Activities.ListenActivity();
            this.employeeActivity1 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.importPageActivity1 = new MIBERA.Workflow.Activities.ImportPageActivity();
            // 
            // employeeActivity3
            // 
            this.employeeActivity3.EmployeeName = "Employee Three";
            this.employeeActivity3.Name = "employeeActivity3";
            this.employeeActivity3.UserEmail = "employee.three@company.example";
            this.employeeActivity3.UserName = "EMPLOYEE3";
            // 
            // ifElseBranchActivity2
            // 
            this.ifElseBranchActivity2.Activities.Add(this.employeeActivity3);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // 
            // ifElseBranchActivity1
            // 
            ruleconditionreference1.ConditionName = "item type ";
            this.ifElseBranchActivity1.Condition = ruleconditionreference1;
            this.ifElseBranchActivity1.Name = "ifElseBranchActivity1";
            // 
            // initiatorActivity2
            // 
            this.initiatorActivity2.Name = "initiatorActivity2";
            // 
            // terminateActivity2
            // 
            this.terminateActivity2.Name = "terminateActivity2";
            // 
            // rejectDocumentActivity2
            // 
            this.rejectDocumentActivity2.ActionTitle = "Reject";
            this.rejectDocumentActivity2.Document = null;
            this.rejectDocumentActivity2.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity2.Name = "rejectDocumentActivity2";
            // 
            // employeeActivity4
            // 
            this.employeeActivity4.EmployeeName = "Employee Four";
            this.employeeActivity4.Name = "employeeActivity4";
            this.employeeActivity4.UserEmail = "employee.four@company.example";
            this.employeeActivity4.UserName = "EMPLOYEE4";
            // 
            // positionActivity1
            // 
            this.positionActivity1.Name = "positionActivity1";
            this.positionActivity1.Position = "221-Procurement Section Head";
            // 
            // ifElseActivity1
            // 
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity1);
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity2);
            this.ifElseActivity1.Name = "ifElseActivity1";
            // 
            // approveDocumentActivity2
            // 
            this.approveDocumentActivity2.ActionTitle = "Approve";
            this.approveDocumentActivity2.Document = null;
            this.approveDocumentActivity2.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity2.Name = "approveDocumentActivity2";
            // 
            // eventDrivenActivity4
            // 
            this.eventDrivenActivity4.Activities.Add(this.rejectDocumentActivity2);
            this.eventDrivenActivity4.Activities.Add(this.initiatorActivity2);
            this.eventDrivenActivity4.Activities.Add(this.terminateActivity2);
            this.eventDrivenActivity4.Name = "eventDrivenActivity4";
            // 
            // eventDrivenActivity3
            // 
            this.eventDrivenActivity3.Activities.Add(this.approveDocumentActivity2);
            this.eventDrivenActivity3.Activities.Add(this.ifElseActivity1);
            this.eventDrivenActivity3.Activities.Add(this.positionActivity1);
            this.eventDrivenActivity3.Activities.Add(this.employeeActivity4);
            this.eventDrivenActivity3.Name = "eventDrivenActivity3";
            // 
            // initiatorActivity1
            // 
            this.initiatorActivity1.Name = "initiatorActivity1";
            // 
            // terminateActivity1
            // 
            this.terminateActivity1.Name = "terminateActivity1";
            // 
            // rejectDocumentActivity1
            // 
            this.rejectDocumentActivity1.ActionTitle = "Reject";
            this.rejectDocumentActivity1.Document = null;
            this.rejectDocumentActivity1.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity1.Name = "rejectDocumentActivity1";
            // 
            // listenActivity2
            // 
            this.listenActivity2.Activities.Add(this.eventDrivenActivity3);
            this.listenActivity2.Activities.Add(this.eventDrivenActivity4);
            this.listenActivity2.Name = "listenActivity2";
            // 
            // employeeActivity2
            // 
            this.employeeActivity2.EmployeeName = "Employee Two";
            this.employeeActivity2.Name = "employeeActivity2";
            this.employeeActivity2.UserEmail = "employee.two@company.example";
            this.employeeActivity2.UserName = "EMPLOYEE2";
            // 
            // approveDocumentActivity1
            // 
            this.approveDocumentActivity1.ActionTitle = "Approve";
            this.approveDocumentActivity1.Document = null;
            this.approveDocumentActivity1.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity1.Name = "approveDocumentActivity1";
            // 
            // eventDrivenActivity2
            // 
            this.eventDrivenActivity2.Activities.Add(this.rejectDocumentActivity1);
            this.eventDrivenActivity2.Activities.Add(this.initiatorActivity1);
            this.eventDrivenActivity2.Activities.Add(this.terminateActivity1);
            this.eventDrivenActivity2.Name = "eventDrivenActivity2";
            // 
            // eventDrivenActivity1
            // 
            this.eventDrivenActivity1.Activities.Add(this.approveDocumentActivity1);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity2);
            this.eventDrivenActivity1.Activities.Add(this.listenActivity2);
            this.eventDrivenActivity1.Name = "eventDrivenActivity1";
            // 
            // listenActivity1
            // 
            this.listenActivity1.Activities.Add(this.eventDrivenActivity1);
            this.listenActivity1.Activities.Add(this.eventDrivenActivity2);
            this.listenActivity1.Name = "listenActivity1";
            // 
            // employeeActivity1
            // 
            this.employeeActivity1.EmployeeName = "Employee One";
            this.employeeActivity1.Name = "employeeActivity1";
            this.employeeActivity1.UserEmail = "employee.one@company.example";
            this.employeeActivity1.UserName = "EMPLOYEE1";
            // 
            // importPageActivity1
            // 
            this.importPageActivity1.ActionButton = "btnSubmit";
            parameter2.Name = "chkDelete";
            parameter2.Type = MIBERA.Workflow.Activities.ParameterType.Json;
            parameter2.Value = "";
            parameter3.Name = "wfRadioButtonList12462Text";
            parameter3.Type = MIBERA.Workflow.Activities.ParameterType.Json;
            parameter3.Value = "";
            parameter4.Name = "wfRadioButtonList12462Value";
            parameter4.Type = MIBERA.Workflow.Activities.ParameterType.Json;
            parameter4.Value = "";
            parameter5.Name = "ctrlrequestionnotbText";
            parameter5.Type = MIBERA.Workflow.Activities.ParameterType.Json;
            parameter5.Value = "";
            parameter6.Name = "ctrlrequestionnotbValue";
            parameter6.Type = MIBERA.Workflow.Activities.ParameterType.Json;
            parameter6.Value = "";
            list1.Add(parameter2);
            list1.Add(parameter3);
            list1.Add(parameter4);
            list1.Add(parameter5);
            list1.Add(parameter6);
            this.importPageActivity1.DynamicProperties = list1;
            this.importPageActivity1.FilePath = "C:\\inetpub\\wwwroot\\Workflow\\web\\UserForms\\powerplantpurchaserequest.aspx";
            this.importPageActivity1.Name = "importPageActivity1";
            // 
            // MyWorkflow
            // 
            this.Activities.Add(this.importPageActivity1);
            this.Activities.Add(this.employeeActivity1);
            this.Activities.Add(this.listenActivity1);
            this.Category = default(MIBERA.Workflow.DocumentBase.Category);
            this.Name = "MyWorkflow";
            this.CanModifyActivities = false;
        }
        #endregion
    }
}
