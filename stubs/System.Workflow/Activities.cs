// Stand-in for WF3's System.Workflow.Activities: only what the workflow and its activities call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    /// <summary>
    /// Runs its children in order.
    /// </summary>
    public class SequenceActivity : CompositeActivity
    {
        internal override IEnumerable<IList<HandleExternalEventActivity>> Run(ActivityExecutionContext context)
        {
            foreach (Activity child in this.Activities)
            {
                foreach (IList<HandleExternalEventActivity> waiting in child.Run(context))
                {
                    yield return waiting;
                }
            }
        }
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    public sealed class IfElseBranchActivity : SequenceActivity
    {
        public ActivityCondition Condition { get; set; }
    }

    /// <summary>
    /// Runs the first branch whose condition is missing or true.
    /// </summary>
    public sealed class IfElseActivity : CompositeActivity
    {
        internal override IEnumerable<IList<HandleExternalEventActivity>> Run(ActivityExecutionContext context)
        {
            IfElseBranchActivity branch = this.Activities.Cast<IfElseBranchActivity>()
                .FirstOrDefault(b => b.Condition == null || b.Condition.Evaluate(b, context));
            return branch == null ? Enumerable.Empty<IList<HandleExternalEventActivity>>() : branch.Run(context);
        }
    }

    public sealed class EventDrivenActivity : SequenceActivity
    {
    }

    /// <summary>
    /// Waits for the event of each branch's first child, then runs the branch whose event came.
    /// </summary>
    public sealed class ListenActivity : CompositeActivity
    {
        internal override IEnumerable<IList<HandleExternalEventActivity>> Run(ActivityExecutionContext context)
        {
            yield return this.Activities.Select(b => (HandleExternalEventActivity)((CompositeActivity)b).Activities[0]).ToList();
            Activity branch = this.Activities.First(b => ((CompositeActivity)b).Activities[0] == context.Received);
            foreach (IList<HandleExternalEventActivity> waiting in branch.Run(context))
            {
                yield return waiting;
            }
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        public Type InterfaceType { get; set; }

        public string EventName { get; set; }

        protected virtual void OnInvoked(EventArgs e)
        {
        }

        /// <summary>
        /// Waits for its event unless a listen already took it for this activity.
        /// </summary>
        internal override IEnumerable<IList<HandleExternalEventActivity>> Run(ActivityExecutionContext context)
        {
            if (context.Received != this)
            {
                yield return new[] { this };
            }
            context.Received = null;
            this.OnInvoked(context.ReceivedArgs);
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId)
        {
            this.InstanceId = instanceId;
        }

        public Guid InstanceId { get; }

        public string Identity { get; set; }
    }

    /// <summary>
    /// Hands the events of its services' [ExternalDataExchange] interfaces to the instances they name.
    /// Add it to a WorkflowRuntime before adding services to it.
    /// </summary>
    public class ExternalDataExchangeService
    {
        internal WorkflowRuntime Runtime { get; set; }

        public void AddService(object service)
        {
            IEnumerable<Type> interfaces = service.GetType().GetInterfaces()
                .Where(i => i.IsDefined(typeof(ExternalDataExchangeAttribute), false));
            foreach (Type interfaceType in interfaces)
            {
                foreach (EventInfo eventInfo in interfaceType.GetEvents())
                {
                    EventHandler<ExternalDataEventArgs> handler = (sender, e) =>
                        this.Runtime.GetWorkflow(e.InstanceId).Raise(interfaceType, eventInfo.Name, e);
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, handler.Target, handler.Method));
                }
            }
        }
    }
}
