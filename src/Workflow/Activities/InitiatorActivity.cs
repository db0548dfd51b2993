/*
 * Sends the document back to the workflow's initiator by making the root's Initiator property the
 * holder and logging the return.
 */
using System.Workflow.ComponentModel;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Sends the document back to the workflow's Initiator.
    /// </summary>
    public class InitiatorActivity : Activity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            IDocument document = WorkflowProperties.Document(this);
            // The cast throws if Initiator holds something other than a string.
            document.Holder = (string)WorkflowProperties.Get(this, "Initiator");
            document.History.Add("Returned to the initiator " + document.Holder);
            return ActivityExecutionStatus.Closed;
        }
    }
}
