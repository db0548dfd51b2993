using System;
using System.Workflow.Activities;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Waits for a decision on the document and records it.
    /// </summary>
    public abstract class DocumentActionActivity : HandleExternalEventActivity
    {
        public string ActionTitle { get; set; }

        /// <summary>
        /// The document decided on; where null, the workflow's Document.
        /// </summary>
        public IDocument Document { get; set; }

        protected override void OnInvoked(EventArgs e)
        {
            IDocument document = this.Document ?? WorkflowProperties.Document(this);
            document.History.Add(this.ActionTitle + " by " + ((ExternalDataEventArgs)e).Identity);
        }
    }

    public class ApproveDocumentActivity : DocumentActionActivity
    {
    }

    public class RejectDocumentActivity : DocumentActionActivity
    {
    }
}
