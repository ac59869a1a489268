namespace GAdapter
{
    /// <summary>
    /// Kind of programmability object a command refreshes.
    /// </summary>
    public enum CommandType { View, Function, StoredProcedure }
}
