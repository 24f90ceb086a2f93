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
    }
}
