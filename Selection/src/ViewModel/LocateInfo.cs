namespace Selection.ViewModel
{
    /// <summary>
    /// Defines a device locator beaconing structure. 
    /// </summary>
    public class LocateInfo
    {
        /// <summary>
        /// Initializes a new instance of the LocateInfo class. 
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="locateState"></param>
        public LocateInfo(string serialNumber, ELocateState locateState)
        {
            // Both setters are private, so a new LocateInfo is needed for each state change.
            SerialNumber = serialNumber;
            LocateState = locateState;
        }

        /// <summary>
        /// Gets or sets the device serial number.
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Gets or sets the device locate state.
        /// </summary>
        public ELocateState LocateState { get; private set; }
    }
}
