/*
 * Hosts the flow view and, when disposed, passes disposal on to a DataContext that implements
 * IDisposable.
 */
using System;
using System.Windows.Controls;
using FlowView.ViewModel;

namespace FlowView.View
{
    public partial class FlowViewUC : UserControl, IDisposable
    {
        public FlowViewUC()
        {     
            InitializeComponent();
        }

        #region Dispose

        public void Dispose()
        {
            // When no WPF application is running, this returns early and the view model is not
            // disposed.
            if (System.Windows.Application.Current == null)
                return;     //closing in editor filter

            //Dispose ViewModel
            (DataContext as IDisposable)?.Dispose();
        }
        #endregion
    }
}
