/*
 * Lets activities read and write the root workflow's dependency properties by name. Get and Set
 * climb Parent links to the topmost activity and look up the property registered under that name
 * on the root's type or a base type. Document is Get for "Document" cast to IDocument.
 */
using System.Workflow.ComponentModel;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Reaches the properties of the workflow that an activity runs in, by name.
    /// </summary>
    internal static class WorkflowProperties
    {
        internal static object Get(Activity activity, string name)
        {
            Activity root = Root(activity);
            return root.GetValue(DependencyProperty.FromName(name, root.GetType()));
        }

        internal static void Set(Activity activity, string name, object value)
        {
            Activity root = Root(activity);
            root.SetValue(DependencyProperty.FromName(name, root.GetType()), value);
        }

        internal static IDocument Document(Activity activity)
        {
            return (IDocument)Get(activity, "Document");
        }

        /// <summary>
        /// The root is the first activity without a Parent; an activity not yet placed in any
        /// composite is its own root.
        /// </summary>
        private static Activity Root(Activity activity)
        {
            while (activity.Parent != null)
            {
                activity = activity.Parent;
            }
            return activity;
        }
    }
}
