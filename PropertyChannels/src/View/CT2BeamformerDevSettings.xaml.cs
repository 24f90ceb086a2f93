/*
 * Code-behind for a beamformer settings panel. It turns rotation and height edit modes on and off
 * in its view model in response to double-clicks and focus loss, and copies edited text back into
 * the view model. On disposal it first copies two custom-beam display choices into the shared
 * CustomBeamDisplayContour.Default, then disposes its data context. Every handler does nothing
 * unless DataContext is a CT2BeamformerDevSettingsVM.
 */
using C1_WPFControlsLibrary;
using PropertyChannels.Interfaces;
using PropertyChannels.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for CT2BeamformerDevSettings.xaml
    /// </summary>
    public partial class CT2BeamformerDevSettings : UserControl, IPropertyChannelView, IDisposable
    {
        public CT2BeamformerDevSettings()
        {
            InitializeComponent();
        }
        public bool IsAdorner { get; set; }

        public void Dispose()
        {
            if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
            {
                // This runs before the data context is disposed below, so the values are read from
                // a view model that has not yet been disposed.
                CustomBeamDisplayContour.Default.DisplayContourLine = viewModel.CustomBeamSettingsVM.IsDisplayAsContourLines;
                CustomBeamDisplayContour.Default.ContentScale = viewModel.CustomBeamSettingsVM.ZAPContentScale;
            }
            // The context is disposed whatever its concrete type, and a null or non-disposable
            // context is skipped.
            if (this.DataContext is IDisposable userControlToDispose)
            {
                userControlToDispose.Dispose();
            }
        }

        private void TextBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click enters rotation edit mode; single clicks leave the mode
            // unchanged.
            if (e.ClickCount == 2)
            {
                if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
                {
                    viewModel.IsEditRotation = true;
                }
            }
        }

        private void Border_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
            {
                viewModel.IsEditRotation = false;
            }
        }

        /// <summary>
        /// Ends rotation edit mode and pushes the typed text into the view model unchanged.
        /// </summary>
        private void EditableTextBlockUC_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
            {
                viewModel.IsEditRotation = false;
                viewModel.RotationTextValue = RotationEditableTextBlock.InternalText;
            }
        }

        private void HeightEditableTextBlock_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
            {
                viewModel.IsEditHeight = false;
                viewModel.HeightTextValue = HeightEditableTextBlock.InternalText;
            }
        }

        private void BorderHeight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
                {
                    viewModel.IsEditHeight = true;
                }
            }
        }

        /// <summary>
        /// Unlike HeightEditableTextBlock_LostFocus, this only leaves height edit mode and copies
        /// no text.
        /// </summary>
        private void BorderHeight_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is CT2BeamformerDevSettingsVM viewModel)
            {
                viewModel.IsEditHeight = false;
            }
        }

        /// <summary>
        /// Wired to Loaded but has no body.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
