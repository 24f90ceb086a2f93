/*
 * Holds the SNMP manager IP address, port and the write and read community strings, copied once
 * from the constructor arguments. It also exposes fixed limits for editing the port. The setters
 * are plain auto-properties and call nothing in ViewModelBase.
 */
using ViewModelSupport;

namespace HDLSettings.ViewModel {
    public class EditSNMPSettingsDlgVM : ViewModelBase {
        #region Public methods
        #region Constructors
        public EditSNMPSettingsDlgVM(string managerIPAddress, int managerPort, string writeCommunity, string readCommunity) {
            SNMP_ManagerPort = managerPort;
            SNMP_ManagerIPAddress = managerIPAddress;
            SNMP_WriteCommunity = writeCommunity;
            SNMP_ReadCommunity = readCommunity;
        }
        #endregion
        #endregion
        #region Private methods
        #endregion
        #region Public properties
        public string SNMP_ManagerIPAddress { get; set; }
        public int SNMP_ManagerPort { get; set; }
        public string SNMP_WriteCommunity { get; set; }
        public string SNMP_ReadCommunity { get; set; }
        /// <summary>
        /// 0 to 65535 is the full range of a 16-bit port number, and the increment of 1 steps
        /// through it one port at a time.
        /// </summary>
        public int SNMP_ManagerPortMinimum { get { return 0; } }
        public int SNMP_ManagerPortMaximum { get { return 65535; } }
        public int SNMP_ManagerPortIncrement { get { return 1; } }
        #endregion
        #region Public event handlers
        #endregion
        #region Private event handlers
        #endregion
        #region Private data members
        private bool _usesSNMP;
        #endregion
    }
}
