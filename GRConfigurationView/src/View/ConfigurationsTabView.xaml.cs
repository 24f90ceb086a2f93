/*
 * A user control that, on Dispose, disposes its DataContext when it implements IDisposable. It
 * then clears DataContext, so bindings let go of the disposed object; other contexts stay
 * attached.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Xml.Serialization;
using Common;
using Common.Dialogs;
using Model;
using ViewModelSupport;
using GRConfigurationView.ViewModel;

namespace GRConfigurationView.View
{
    /// <summary>
    /// Interaction logic for ConfigurationsTabView.xaml
    /// </summary>
    public partial class ConfigurationsTabView : UserControl, IDisposable
    {
        public ConfigurationsTabView()
        {
            this.InitializeComponent();          
        }

        public void Dispose()
        {
            var d = this.DataContext as IDisposable;
            if (d != null)
            {
                d.Dispose();
                // Clearing after disposal means a second Dispose call finds no disposable context
                // and does nothing.
                this.DataContext = null;
            }
        }
    }
}
