using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DanteController.Common.Utilities
{
    public static class Help
    {
        /// <summary>
        /// Returns the MAC address of the list with the lowest value, as it stands in the list.
        /// Separators such as '.', ':' or '-' are ignored and case does not matter, so
        /// "00.1D.C1.00.00.02" is lower than "00:1d:c1:00:00:10". An empty list gives null.
        /// </summary>
        public static string LowestMacAddress(List<string> macAddresses)
        {
            return macAddresses.OrderBy(mac => UInt64.Parse(new string(mac.Where(Uri.IsHexDigit).ToArray()), NumberStyles.HexNumber)).FirstOrDefault();
        }
    }
}
