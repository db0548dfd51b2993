// Stand-in for WF3's System.Workflow.Runtime: runs each instance on the caller's thread until it
// waits for an event or ends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime : IDisposable
    {
        private readonly List<object> services = new List<object>();

        private readonly Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        public void AddService(object service)
        {
            this.services.Add(service);
            if (service is ExternalDataExchangeService exchange)
            {
                exchange.Runtime = this;
            }
        }

        /// <summary>
        /// Creates the workflow and sets each named value on its public property of that name.
        /// </summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                PropertyInfo property = workflowType.GetProperty(argument.Key, BindingFlags.Public | BindingFlags.Instance)
                    ?? throw new ArgumentException(workflowType.Name + " has no public property " + argument.Key + ".", nameof(namedArgumentValues));
                property.SetValue(workflow, argument.Value);
            }
            WorkflowInstance instance = new WorkflowInstance(this, instanceId, workflow, new ActivityExecutionContext(this.services));
            this.instances.Add(instanceId, instance);
            return instance;
        }

        public WorkflowInstance GetWorkflow(Guid instanceId)
        {
            return this.instances[instanceId];
        }

        /// <summary>
        /// This stub's Dispose only forgets the instances, so a later raise for one throws
        /// KeyNotFoundException in GetWorkflow; WF3's WorkflowRuntime.Dispose also stops the
        /// runtime.
        /// </summary>
        public void Dispose()
        {
            this.instances.Clear();
        }

        internal void OnCompleted(WorkflowInstance instance, Activity workflow)
        {
            Dictionary<string, object> outputs = workflow.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .ToDictionary(p => p.Name, p => p.GetValue(workflow));
            this.WorkflowCompleted?.Invoke(this, new WorkflowCompletedEventArgs(instance, outputs));
        }

        internal void OnTerminated(WorkflowInstance instance, Exception exception)
        {
            this.WorkflowTerminated?.Invoke(this, new WorkflowTerminatedEventArgs(instance, exception));
        }
    }

    public sealed class WorkflowInstance
    {
        private readonly WorkflowRuntime runtime;

        private readonly Activity workflow;

        private readonly ActivityExecutionContext context;

        private IEnumerator<IList<HandleExternalEventActivity>> run;

        private IList<HandleExternalEventActivity> waiting;

        internal WorkflowInstance(WorkflowRuntime runtime, Guid instanceId, Activity workflow, ActivityExecutionContext context)
        {
            this.runtime = runtime;
            this.InstanceId = instanceId;
            this.workflow = workflow;
            this.context = context;
        }

        public Guid InstanceId { get; }

        public void Start()
        {
            this.run = this.workflow.Run(this.context).GetEnumerator();
            this.Resume();
        }

        /// <summary>
        /// Delivers an event to the activity that waits for it and runs the instance on; an event
        /// that nothing waits for changes nothing.
        /// </summary>
        internal void Raise(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            // Here a raise that nothing waits for throws InvalidOperationException, which Program
            // and the tests catch; in WF3 a failed event delivery surfaces as
            // EventDeliveryFailedException instead.
            HandleExternalEventActivity receiver = this.waiting?.FirstOrDefault(a => a.InterfaceType == interfaceType && a.EventName == eventName)
                ?? throw new InvalidOperationException("Workflow " + this.InstanceId + " is not waiting for " + interfaceType.Name + "." + eventName + ".");
            this.context.Received = receiver;
            this.context.ReceivedArgs = e;
            this.Resume();
        }

        private void Resume()
        {
            try
            {
                this.waiting = this.run.MoveNext() ? this.run.Current : null;
            }
            catch (Exception exception)
            {
                this.waiting = null;
                this.runtime.OnTerminated(this, exception);
                return;
            }
            if (this.waiting == null)
            {
                this.runtime.OnCompleted(this, this.workflow);
            }
        }
    }

    public class WorkflowEventArgs : EventArgs
    {
        internal WorkflowEventArgs(WorkflowInstance instance)
        {
            this.WorkflowInstance = instance;
        }

        public WorkflowInstance WorkflowInstance { get; }
    }

    public class WorkflowCompletedEventArgs : WorkflowEventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance instance, Dictionary<string, object> outputParameters)
            : base(instance)
        {
            this.OutputParameters = outputParameters;
        }

        /// <summary>
        /// The workflow's own public properties as they stand at completion.
        /// </summary>
        public Dictionary<string, object> OutputParameters { get; }
    }

    public class WorkflowTerminatedEventArgs : WorkflowEventArgs
    {
        internal WorkflowTerminatedEventArgs(WorkflowInstance instance, Exception exception)
            : base(instance)
        {
            this.Exception = exception;
        }

        public Exception Exception { get; }
    }
}
