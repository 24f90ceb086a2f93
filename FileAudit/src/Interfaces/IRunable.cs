namespace FileAudit.Interfaces
{
    /// <summary>
    /// Runable interface
    /// </summary>
    public interface IRunable
    {
        /// <summary>
        /// Starts the with specified payloads as work data.
        /// </summary>
        /// <param name="payloads">The work data.</param>
        void Start(object[] payloads);
    }
}
