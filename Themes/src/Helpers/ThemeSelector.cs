using System;
using System.Linq;
using System.Windows;
using Themes.Enumerations;

namespace Themes.Helpers
{
    /// <summary>
    /// Finds the resource dictionary of a theme in this assembly.
    /// </summary>
    public static class ThemeSelector
    {
        /// <summary>
        /// The relative pack path of the theme's dictionary, for example
        /// "/Themes;component/Themes/DarkTheme.xaml".
        /// </summary>
        public static string ThemeEnumToURIString(ETheme eTheme)
        {
            return "/Themes;component/Themes/" + eTheme + "Theme.xaml";
        }

        /// <summary>
        /// Puts the theme's dictionary in place of the theme dictionaries the application has
        /// merged now.
        /// </summary>
        public static void ApplyTheme(Uri themeUri)
        {
            var dictionaries = Application.Current.Resources.MergedDictionaries;
            foreach (var theme in dictionaries.Where(d => d.Source != null && d.Source.OriginalString.StartsWith("/Themes;component/Themes/")
                                                          && d.Source.OriginalString.EndsWith("Theme.xaml")).ToList())
            {
                dictionaries.Remove(theme);
            }
            dictionaries.Add(new ResourceDictionary { Source = themeUri });
        }
    }
}
