using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PCAudioConfigProperties.ViewModel;

namespace PCAudioConfigProperties.View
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

        #region Event Handlers

        private void RadioButtonCombine_Checked(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as AudioConfigPropertiesViewVM;
            if (vm != null)
            {
                vm.SelectionType = AudioConfigPropertiesViewVM.ESelectionType.Combined;
            }
        }

        private void RadioButtonStack_Checked(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as AudioConfigPropertiesViewVM;
            if (vm != null)
            {
                vm.SelectionType = AudioConfigPropertiesViewVM.ESelectionType.Stack;
            }
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            // As HDLAudioConfigProperties' view: the view model is disposed and cleared on the user-interface thread.
            if (Application.Current != null) Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal,
                                                                                    new Action(() =>
                                                                                        {
                                                                                            var disposable = DataContext as IDisposable;
                                                                                            if (disposable != null)
                                                                                            {
                                                                                                disposable.Dispose();
                                                                                                DataContext = null;
                                                                                            }
                                                                                        }));
        }

        #endregion
    }
}
