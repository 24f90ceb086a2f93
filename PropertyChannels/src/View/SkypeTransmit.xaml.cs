/*
 * Code-behind that loads a WPF user control's visual tree from its XAML.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Model;
namespace PropertyChannels.View
{
    public partial class SkypeTransmit : UserControl
    {
        public SkypeTransmit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An ordinary empty method: without IDisposable on the class, a using statement cannot
        /// call it.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
