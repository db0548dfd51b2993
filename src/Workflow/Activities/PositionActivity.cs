/*
 * Routes the document to a position: the Position text itself becomes the holder, so the next
 * decision is raised with that position as its identity.
 */
using System.Workflow.ComponentModel;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Sends the document to whoever holds a position.
    /// </summary>
    public class PositionActivity : Activity
    {
        public string Position { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            IDocument document = WorkflowProperties.Document(this);
            document.Holder = this.Position;
            document.History.Add("Sent to position " + this.Position);
            return ActivityExecutionStatus.Closed;
        }
    }
}
