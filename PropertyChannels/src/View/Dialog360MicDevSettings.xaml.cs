/*
 * Handles mouse and focus events for beamformer microphone settings by toggling edit modes on a
 * CT2BeamformerDevSettingsVM found in DataContext. Rotation and height each switch to editing on a
 * double click and back on lost focus. The editable text blocks' lost-focus handlers also write
 * their InternalText into the view model. Dispose passes disposal on to the DataContext. Handlers
 * do nothing when DataContext is of another type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PropertyChannels.ViewModel;
using PropertyChannels.Interfaces;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Dialog360MicDevSettings.xaml
    /// </summary>
    public partial class Dialog360MicDevSettings : UserControl, IPropertyChannelView, IDisposable
    {
        public Dialog360MicDevSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        public bool IsAdorner { get; set; }


        /// <summary>
        /// Disposes the DataContext object if it implements IDisposable; if DataContext is null or
        /// of another type, the call does nothing.
        /// </summary>
        public void Dispose()
        {
            IDisposable itemVM = DataContext as IDisposable;
            if (itemVM != null)
            {
                itemVM.Dispose();
            }
        }

        private void TextBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only the second click of a double click enters rotation editing.
            if (e.ClickCount == 2)
            {
                CT2BeamformerDevSettingsVM itemVM = DataContext as CT2BeamformerDevSettingsVM;
                if (itemVM != null)
                {
                    itemVM.IsEditRotation = true;
                }
            }
        }

        private void Border_LostFocus(object sender, RoutedEventArgs e)
        {
            CT2BeamformerDevSettingsVM itemVM = DataContext as CT2BeamformerDevSettingsVM;
            if (itemVM != null)
            {
                itemVM.IsEditRotation = false;
            }
        }

        // LostFocus on EditableTextBlock
        private void EditableTextBlockUC_LostFocus(object sender, RoutedEventArgs e)
        {
            CT2BeamformerDevSettingsVM itemVM = DataContext as CT2BeamformerDevSettingsVM;
            if (itemVM != null)
            {
                // Ending edit mode and storing the text happen together, and the rotation text is
                // passed on without validation.
                itemVM.IsEditRotation = false;
                // update the rotation value in the viewmodel.
                itemVM.RotationTextValue = RotationEditableTextBlock.InternalText;
            }
        }


        // LostFocus on EditableTextBlock
        private void HeightEditableTextBlock_LostFocus(object sender, RoutedEventArgs e)
        {
            CT2BeamformerDevSettingsVM itemVM = DataContext as CT2BeamformerDevSettingsVM;
            if (itemVM != null)
            {
                // Height text is stored as typed with no numeric parse, so non-numeric input
                // reaches HeightTextValue.
                itemVM.IsEditHeight = false;
                // update the height value in the viewmodel.
                itemVM.HeightTextValue = HeightEditableTextBlock.InternalText;
            }
        }

        private void BorderHeight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A double click is required to start height editing; single clicks are ignored.
            if (e.ClickCount == 2)
            {
                CT2BeamformerDevSettingsVM itemVM = DataContext as CT2BeamformerDevSettingsVM;
                if (itemVM != null)
                {
                    itemVM.IsEditHeight = true;
                }
            }
        }

        private void BorderHeight_LostFocus(object sender, RoutedEventArgs e)
        {
            CT2BeamformerDevSettingsVM itemVM = DataContext as CT2BeamformerDevSettingsVM;
            if (itemVM != null)
            {
                itemVM.IsEditHeight = false;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
