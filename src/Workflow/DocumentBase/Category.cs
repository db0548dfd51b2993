namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// The kind of document a workflow handles; this workflow uses only the default.
    /// </summary>
    public enum Category
    {
        Default
    }
}
