using System;
using System.Workflow.Activities;

namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// The decisions of the document's holder, raised to the workflow instance that they name.
    /// </summary>
    [ExternalDataExchange]
    public interface IDocumentService
    {
        event EventHandler<ExternalDataEventArgs> RaiseApproveDocumentWorkflowEvent;

        event EventHandler<ExternalDataEventArgs> RaiseRejectDocumentWorkflowEvent;
    }
}
