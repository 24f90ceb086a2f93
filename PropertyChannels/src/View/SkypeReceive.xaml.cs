/*
 * Code-behind that builds a WPF user control from its matching XAML layout.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Model;
namespace PropertyChannels.View
{
    public partial class SkypeReceive : UserControl
    {
        public SkypeReceive()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The class does not implement IDisposable, so this empty method runs only when called
        /// directly.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
