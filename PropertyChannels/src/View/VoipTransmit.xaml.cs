/*
 * A WPF user control whose code-behind here only loads its XAML layout and implements IDisposable
 * with an empty body.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for VoipTransmit.xaml
    /// </summary>
    public partial class VoipTransmit : UserControl, IDisposable
    {
        public VoipTransmit()
        {
            // Builds the element tree from the XAML markup; named elements are null until this
            // runs.
            InitializeComponent();
        }

        #region IDisposable eventhandling

        #region IDisposable Members

        /// <summary>
        /// Empty, so disposing releases nothing and repeated calls are harmless.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #endregion
    }
}
