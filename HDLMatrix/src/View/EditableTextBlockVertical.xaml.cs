using System.Windows;
using System.Windows.Controls;

namespace HDLMatrix.View
{
    ///<summary>
    /// This component is an editable wrapper for a text block component.
    ///</summary>
    public partial class EditableTextBlockVertical : UserControl
    {
        /// <summary>
        /// The template named EditModeTemplate builds a new TextBox whenever edit mode is shown, so
        /// focus must be taken on each Loaded, not once here.
        /// </summary>
        public EditableTextBlockVertical() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the text box is loaded, the focus is set to the text box.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            TextBox theTextBox = sender as TextBox;

            // The as cast yields null if another sender type raises this, so Focus is skipped
            // instead of throwing.
            theTextBox?.Focus();
        }
    }
}
