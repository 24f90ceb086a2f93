namespace HDLCommMgr.LocalModel
{
    /// <summary>
    /// Identification details for one unit: serial number, virtual device id and whether locate is
    /// on.
    /// </summary>
    public class IdentifyData
    {
        /// <summary>
        /// Serial Number.
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Virtual Device Id
        /// </summary>
        public string VirtualDID { get; set; }

        /// <summary>
        /// Locate data.
        /// </summary>
        public bool IsLocateOn { get; set; }
    }
}
