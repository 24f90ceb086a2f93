using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;

namespace DanteController.Common.Utilities
{
    public static class Help
    {
        private static readonly ResourceManager _uiStrings = new ResourceManager("DanteController.Common.Properties.UIStrings", typeof(Help).Assembly);

        /// <summary>
        /// Returns the MAC address of the list with the lowest value, as it stands in the list.
        /// Separators such as '.', ':' or '-' are ignored and case does not matter, so
        /// "00.1D.C1.00.00.02" is lower than "00:1d:c1:00:00:10". An empty list gives null.
        /// </summary>
        public static string LowestMacAddress(List<string> macAddresses)
        {
            return macAddresses.OrderBy(mac => UInt64.Parse(new string(mac.Where(Uri.IsHexDigit).ToArray()), NumberStyles.HexNumber)).FirstOrDefault();
        }

        /// <summary>
        /// The text shown for a key, with any arguments put in its placeholders; a key with no
        /// text is shown as it is.
        /// </summary>
        public static string GetUIString(string key, params object[] args)
        {
            string text = _uiStrings.GetString(key) ?? key;
            return args.Length == 0 ? text : string.Format(text, args);
        }

        /// <summary>
        /// Whether a window of the type is open (with the given name, when one is given).
        /// </summary>
        public static bool IsWindowOpen<T>(string name = "") where T : Window
        {
            return Application.Current.Windows.OfType<T>().Any(w => string.IsNullOrEmpty(name) || w.Name.Equals(name));
        }
    }
}
