/*
 * Code-behind for a WPF user control; its constructor loads the XAML markup and nothing else runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Model;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    public partial class StandardMicrophone : UserControl, IDisposable
    {
        public StandardMicrophone()
        {
            // The XAML build generates InitializeComponent, which must run before any named
            // element is used.
            InitializeComponent();
        }

        #region IDisposable implementation

        /// <summary>
        /// Has an empty body, so disposal has no effect.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion IDisposable implementation
    }
}
