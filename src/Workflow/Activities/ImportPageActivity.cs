/*
 * Copies the posted form values into the root workflow's properties and logs the submission. It
 * parses the document's Values as JSON, and for each DynamicProperties entry it sets the workflow
 * property of the same name to the posted text or, failing that, to the entry's Value.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Workflow.ComponentModel;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Binds the values that the page posted to the workflow's properties of the same names.
    /// </summary>
    public class ImportPageActivity : Activity
    {
        public string ActionButton { get; set; }

        public string FilePath { get; set; }

        public List<Parameter> DynamicProperties { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            IDocument document = WorkflowProperties.Document(this);
            // Values must parse as JSON, or Parse throws and the step fails.
            using (JsonDocument values = JsonDocument.Parse(document.Values))
            {
                foreach (Parameter parameter in this.DynamicProperties)
                {
                    // Lookup is by exact, case-sensitive name; ToString gives a string's bare
                    // text, so a posted "1" is stored as 1 without quotes.
                    bool posted = values.RootElement.TryGetProperty(parameter.Name, out JsonElement value);
                    WorkflowProperties.Set(this, parameter.Name, posted ? value.ToString() : parameter.Value);
                }
            }
            document.History.Add("Submitted " + this.FilePath + " with " + this.ActionButton);
            return ActivityExecutionStatus.Closed;
        }
    }
}
