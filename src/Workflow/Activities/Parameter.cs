namespace MIBERA.Workflow.Activities
{
    public enum ParameterType
    {
        /// <summary>
        /// The value comes from the JSON that the page posted.
        /// </summary>
        Json
    }

    /// <summary>
    /// A workflow property that ImportPageActivity sets from the page.
    /// </summary>
    public class Parameter
    {
        public string Name { get; set; }

        public ParameterType Type { get; set; }

        /// <summary>
        /// The value used where the page did not post one.
        /// </summary>
        public string Value { get; set; }
    }
}
