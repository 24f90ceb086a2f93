using Microsoft.Win32;

namespace Common.Helpers
{
    /// <summary>
    /// The values the suite's installer leaves in the registry, under the product's key.
    /// </summary>
    public static class InstallerRegKeys
    {
        private const string VersionValueName = "Version";

        /// <summary>
        /// The installed version (Software\company\product's Version in HKEY_LOCAL_MACHINE), or
        /// string.Empty when no installer has written it.
        /// </summary>
        public static string Version()
        {
            string productKey = @"Software\" + ManualConnectionMRU.ApplicationAttributes.CompanyName + @"\" + ManualConnectionMRU.ApplicationAttributes.ProductName;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(productKey))
            {
                return key?.GetValue(VersionValueName) as string ?? string.Empty;
            }
        }
    }
}
