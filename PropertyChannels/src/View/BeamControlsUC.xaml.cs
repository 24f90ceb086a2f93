/*
 * Turns mouse and focus events on the beam controls into edits on the BeamControlsVM held in
 * DataContext. Height and rotation each follow the same cycle. A double click sets the matching
 * IsEdit flag, and losing focus clears it. The editable text block's lost-focus handler also
 * copies its InternalText back into the view model. Every handler does nothing when DataContext is
 * not a BeamControlsVM.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for BeamControlsUC.xaml
    /// </summary>
    public partial class BeamControlsUC : UserControl
    {
        public BeamControlsUC()
        {
            InitializeComponent();
        }

        private void BorderHeight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the second click of a double click switches height into edit mode; single
            // clicks fall through.
            if (e.ClickCount == 2)
            {
                BeamControlsVM itemVM = DataContext as BeamControlsVM;
                if (itemVM != null)
                {
                    itemVM.IsEditHeight = true;
                }
            }
        }

        /// <summary>
        /// Clears the height edit flag without committing any text; committing happens only in
        /// HeightEditableTextBlock_LostFocus.
        /// </summary>
        private void BorderHeight_LostFocus(object sender, RoutedEventArgs e)
        {
            BeamControlsVM itemVM = DataContext as BeamControlsVM;
            if (itemVM != null)
            {
                itemVM.IsEditHeight = false;
            }
        }

        private void TextBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                BeamControlsVM itemVM = DataContext as BeamControlsVM;
                if (itemVM != null)
                {
                    itemVM.IsEditRotation = true;
                }
            }
        }

        private void Border_LostFocus(object sender, RoutedEventArgs e)
        {
            BeamControlsVM itemVM = DataContext as BeamControlsVM;
            if (itemVM != null)
            {
                itemVM.IsEditRotation = false;
            }
        }

        // LostFocus on EditableTextBlock
        private void EditableTextBlockUC_LostFocus(object sender, RoutedEventArgs e)
        {
            BeamControlsVM itemVM = DataContext as BeamControlsVM;
            if (itemVM != null)
            {
                // Rotation text is copied unchanged with no numeric check, so any typed string
                // reaches RotationTextValue.
                itemVM.IsEditRotation = false;
                // update the rotation value in the viewmodel.
                itemVM.RotationTextValue = RotationEditableTextBlock.InternalText;
            }
        }

        // LostFocus on EditableTextBlock
        private void HeightEditableTextBlock_LostFocus(object sender, RoutedEventArgs e)
        {
            BeamControlsVM itemVM = DataContext as BeamControlsVM;
            if (itemVM != null)
            {
                itemVM.IsEditHeight = false;
                // update the height value in the viewmodel.
                double height;
                // Commit only when the text parses as a double: "2.5" sets HeightTextValue and
                // InternalHeight to 2.5, while "abc" leaves both at their previous values and only
                // ends editing.
                if (double.TryParse(HeightEditableTextBlock.InternalText, out height))
                {
                    itemVM.HeightTextValue = HeightEditableTextBlock.InternalText;
                    itemVM.InternalHeight = Convert.ToDouble(itemVM.HeightTextValue);
                }
            }
        }
    }
}
