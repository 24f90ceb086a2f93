/*
 * Bundles a connection string, credentials, a command object and optional discovery information
 * for one device connection, all fixed at construction. Two derived properties read the discovery
 * information: one reports a direct connection, the other yields a major version number.
 */
using System;
using RmrProtocol_V10;
using Common.Interfaces;

namespace EPADeviceHandler
{
    internal class ConnectionBlob
    {
        public ConnectionBlob(
            string connectionString, 
            string userName, 
            string password,
            IRCommand data,
            IDiscoveryDeviceInfo discoveryData)
        {
            ConnectionString = connectionString;
            UserName = userName;
            Password = password;
            Data = data;
            DiscoveryData = discoveryData;
        }

        public bool IsDirectConnect
        {
            get
            {
                // Without discovery data this is false; only discovery data whose serial number is
                // null, empty or whitespace returns true.
                if(DiscoveryData != null && String.IsNullOrWhiteSpace(DiscoveryData.SerialNumber))
                {
                    return true;
                }
                return false;
            }
        }

        public String ConnectionString { get; }
        public String UserName { get; }
        public String Password { get; }
        public IRCommand Data { get; }
        public IDiscoveryDeviceInfo DiscoveryData { get; }

        public int Version
        {
            get
            {
                if(DiscoveryData != null)
                {
                    return GetVersion(DiscoveryData.Version);
                }
                return 0;
            }
        }

        private int GetVersion(string version)
        {
            int iVersion = 0;
            // For "3.1.7" the parts are "3", "1" and "7", so the result is 3; an empty string
            // yields no parts and stays 0.
            string[] parts = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if(parts.Length > 0)
            {
                try
                {
                    // A leading part such as "v3" throws, is caught, and leaves 0.
                    iVersion = Convert.ToInt32(parts[0]);
                }
                catch(Exception )
                {
                }
            }
            return iVersion;
        }

    }
}
