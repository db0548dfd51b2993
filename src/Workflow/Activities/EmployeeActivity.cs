/*
 * Hands the document to one named user: the workflow's Document gets UserName as holder and a
 * history line with name, user name and email, and the step closes at once.
 */
using System.Workflow.ComponentModel;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Sends the document to one employee.
    /// </summary>
    public class EmployeeActivity : Activity
    {
        public string EmployeeName { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            IDocument document = WorkflowProperties.Document(this);
            // This user name becomes the Identity of the next decision.
            document.Holder = this.UserName;
            document.History.Add("Sent to " + this.EmployeeName + " (" + this.UserName + ", " + this.UserEmail + ")");
            return ActivityExecutionStatus.Closed;
        }
    }
}
