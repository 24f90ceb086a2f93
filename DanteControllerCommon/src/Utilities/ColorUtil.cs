using System.Windows.Media;

namespace DanteController.Common.Utilities
{
    /// <summary>
    /// The brushes the controls paint their states with.
    /// </summary>
    public static class ColorUtil
    {
        public static SolidColorBrush Gray
        {
            get { return Brushes.Gray; }
        }

        public static SolidColorBrush LightGreen
        {
            get { return Brushes.LightGreen; }
        }

        public static SolidColorBrush Yellow
        {
            get { return Brushes.Yellow; }
        }

        public static SolidColorBrush Black
        {
            get { return Brushes.Black; }
        }
    }
}
