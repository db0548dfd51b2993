using System.Collections.Generic;

namespace MIBERA.Workflow.DocumentBase
{
    public interface IDocument
    {
        /// <summary>
        /// The control values that the page posted: one JSON object keyed by the workflow's property names.
        /// </summary>
        string Values { get; }

        /// <summary>
        /// The user name or position that the document waits on.
        /// </summary>
        string Holder { get; set; }

        /// <summary>
        /// A line a step, oldest first.
        /// </summary>
        IList<string> History { get; }
    }
}
