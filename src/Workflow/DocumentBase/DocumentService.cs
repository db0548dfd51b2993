/*
 * Turns the approve and reject calls into the two IDocumentService events, each carrying the
 * target instance id and the deciding user as Identity. ExternalDataExchangeService subscribes to
 * these events when this service is added to it.
 */
using System;
using System.Workflow.Activities;

namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// The web application's approve and reject buttons call this service.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        public event EventHandler<ExternalDataEventArgs> RaiseApproveDocumentWorkflowEvent;

        public event EventHandler<ExternalDataEventArgs> RaiseRejectDocumentWorkflowEvent;

        public void Approve(Guid instanceId, string userName)
        {
            // With no subscriber, the null-conditional call drops the decision without any error.
            this.RaiseApproveDocumentWorkflowEvent?.Invoke(this, new ExternalDataEventArgs(instanceId) { Identity = userName });
        }

        public void Reject(Guid instanceId, string userName)
        {
            this.RaiseRejectDocumentWorkflowEvent?.Invoke(this, new ExternalDataEventArgs(instanceId) { Identity = userName });
        }
    }
}
