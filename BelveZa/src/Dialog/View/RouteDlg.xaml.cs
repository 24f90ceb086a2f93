/*
 * Window behind the route dialog: RouteDlgVM creates it, sets itself as the data context, shows it
 * modally and disposes it. The constructor builds the UI first so that the gain control exists
 * before its range is set to -20 through 12 in steps of 0.5.
 */
using System;
using System.Windows;
using BelveZa.Dialog.ViewModel;
using Common.Dialogs;
using BelveZa.Manager;
using BelveZa.Manager.Request;
using BelveZa.Enumerations;

namespace BelveZa.Dialog.View
{
    /// <summary>
    /// Interaction logic for RouteDlgView.xaml
    /// </summary>
    public partial class RouteDlgView : Window, IDisposable
    {
        #region C'tors

        public RouteDlgView()
        {
            InitializeComponent();
            this.gainControl.Minimum = -20.0;
            this.gainControl.Maximum = 12.0;
            this.gainControl.Increment = 0.5;
        }

        #endregion

        #region Private Methods.

        /// <summary>
        /// Okay button click event processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Empty; RouteDlgVM.Dispose calls it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
