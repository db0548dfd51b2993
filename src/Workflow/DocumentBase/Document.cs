using System.Collections.Generic;

namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// What the web application hands the workflow when the page is submitted.
    /// </summary>
    public class Document : IDocument
    {
        public Document(string values)
        {
            this.Values = values;
        }

        public string Values { get; }

        public string Holder { get; set; }

        public IList<string> History { get; } = new List<string>();
    }
}
