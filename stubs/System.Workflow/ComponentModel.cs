// Stand-in for WF3's System.Workflow.ComponentModel: only what the workflow and its activities call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Workflow.Activities;

namespace System.Workflow.ComponentModel
{
    public sealed class DependencyProperty
    {
        private static readonly ConcurrentDictionary<(Type, string), DependencyProperty> registered = new ConcurrentDictionary<(Type, string), DependencyProperty>();

        private DependencyProperty(Type propertyType)
        {
            this.PropertyType = propertyType;
        }

        public Type PropertyType { get; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return registered.GetOrAdd((ownerType, name), key => new DependencyProperty(propertyType));
        }

        /// <summary>
        /// Finds the property registered under that name on the type or a base type, running each
        /// type's static initializers first, as registration happens there.
        /// </summary>
        public static DependencyProperty FromName(string propertyName, Type ownerType)
        {
            for (Type type = ownerType; type != null; type = type.BaseType)
            {
                RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                if (registered.TryGetValue((type, propertyName), out DependencyProperty property))
                {
                    return property;
                }
            }
            return null;
        }
    }

    public abstract class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        /// <summary>
        /// An unset property reads as its type's default.
        /// </summary>
        public object GetValue(DependencyProperty dependencyProperty)
        {
            if (this.values.TryGetValue(dependencyProperty, out object value))
            {
                return value;
            }
            return dependencyProperty.PropertyType.IsValueType ? Activator.CreateInstance(dependencyProperty.PropertyType) : null;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            this.values[dependencyProperty] = value;
        }
    }

    public enum ActivityExecutionStatus
    {
        Closed
    }

    /// <summary>
    /// What an activity runs in: the event that the instance was resumed with, and the runtime's services.
    /// </summary>
    public sealed class ActivityExecutionContext : IServiceProvider
    {
        private readonly List<object> services;

        internal ActivityExecutionContext(List<object> services)
        {
            this.services = services;
        }

        internal HandleExternalEventActivity Received { get; set; }

        internal ExternalDataEventArgs ReceivedArgs { get; set; }

        public object GetService(Type serviceType)
        {
            return this.services.Find(serviceType.IsInstanceOfType);
        }
    }

    public class Activity : DependencyObject
    {
        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        protected internal virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Runs the activity, yielding the activities that wait for an event each time it waits.
        /// </summary>
        internal virtual IEnumerable<IList<HandleExternalEventActivity>> Run(ActivityExecutionContext context)
        {
            this.Execute(context);
            yield break;
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    public abstract class CompositeActivity : Activity
    {
        protected CompositeActivity()
        {
            this.Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; }

        protected bool CanModifyActivities { get; set; }
    }

    public abstract class ActivityCondition : DependencyObject
    {
        public abstract bool Evaluate(Activity activity, IServiceProvider provider);
    }

    public sealed class TerminateActivity : Activity
    {
        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            throw new WorkflowTerminatedException();
        }
    }

    public class WorkflowTerminatedException : Exception
    {
        public WorkflowTerminatedException()
            : base("The workflow was terminated.")
        {
        }
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
    /// <summary>
    /// The workflow only imports this namespace; a namespace reaches another assembly only through a type.
    /// </summary>
    internal static class Placeholder
    {
    }
}

namespace System.Workflow.ComponentModel.Design
{
    /// <summary>
    /// The workflow only imports this namespace; a namespace reaches another assembly only through a type.
    /// </summary>
    internal static class Placeholder
    {
    }
}
