/*
 * The resources tab control passes disposal on to a disposable data context and then detaches it.
 * A second Dispose call finds a null context and does nothing.
 */
using System;
using System.Windows.Controls;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for ResourcesTabView.xaml
    /// </summary>
    public partial class ResourcesTabView : UserControl, IDisposable
    {
        public ResourcesTabView()
        {
            InitializeComponent();
        }

        #region IDisposable Members

        public void Dispose()
        {
            IDisposable iDisposable = DataContext as IDisposable;
            {
                if (iDisposable != null)
                {
                    iDisposable.Dispose();
                    DataContext = null;
                }
            }
        }

        #endregion     
    }
}
