/*
 * Tab view that loads its XAML content and, when disposed, disposes its DataContext if that object
 * implements IDisposable and then clears it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GRStkSettings.Properties;


using System.Windows.Controls.Primitives;


namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for StackSettingsTabView.xaml
    /// </summary>
    public partial class StackSettingsTabView : UserControl, IDisposable
    {
        public StackSettingsTabView()
        {
            InitializeComponent();
        }

        #region IDisposable Members
        public void Dispose()
        {
            if (DataContext is IDisposable)
            {
                (DataContext as IDisposable).Dispose();
                // Clearing DataContext makes a second Dispose call a no-op, since null is not
                // IDisposable.
                DataContext = null;
            }
        }

        #endregion

    }
}
