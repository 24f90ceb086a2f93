namespace DebugUtils
{
    /// <summary>
    /// Reports an error to an attached debugger's output.
    /// </summary>
    public static class CDiagnostics
    {
        public static void ErrorInDebugger(string category, string message)
        {
            System.Diagnostics.Debug.WriteLine(message, category);
        }
    }
}
