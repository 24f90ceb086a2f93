/*
 * A WPF user control that, when disposed, disposes its data context on the application's
 * dispatcher thread and then detaches it from the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace HDLAudioConfigProperties.View
{
    /// <summary>
    /// Interaction logic for AudioConfigPropertiesView.xaml
    /// </summary>
    public partial class AudioConfigPropertiesView : UserControl, IDisposable
    {
        #region Construction

        public AudioConfigPropertiesView()
        {
            InitializeComponent();
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            // Invoke blocks until the action has run on the UI thread, where DataContext must be
            // read and set; if there is no current Application, nothing is disposed.
            if(Application.Current != null) Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal,
                                                                                   new Action(() =>
                                                                                       {
                                                                                           // The cast yields null when DataContext is null or
                                                                                           // not disposable, so such a context is left in
                                                                                           // place.
                                                                                           var disposable = DataContext as IDisposable;
                                                                                           if(disposable != null)
                                                                                           {
                                                                                               disposable.Dispose();
                                                                                               // Clearing it after disposal stops bindings from
                                                                                               // reading the disposed object.
                                                                                               DataContext = null;
                                                                                           }
                                                                                           
                                                                                       }));
        }

        #endregion
    }
}
