/*
 * Dialog window for managing user-defined project properties. OK closes it only when the dialog's
 * validation rules pass, and the default button follows whether the Add button is enabled.
 */
using System.Windows;
using Common.Dialogs;

namespace ObbeRen.View
{
    /// <summary>
    /// Interaction logic for ManageProjectPropertiesDlg.xaml
    /// </summary>
    public partial class ManageProjectPropertiesDlg : Window
    {
        public string NewProjectProperty { get; set; }

        public ManageProjectPropertiesDlg()
        {
            InitializeComponent();
        }

        public int SelectedCardTypeIndex { get; set; }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // When validation fails the dialog stays open and NewProjectProperty keeps its
            // previous value.
            if (Common.ValidationRules.DialogValidator.IsValid(this))
            {
                NewProjectProperty = NewPropNameTB.Text;
                DialogResult = true;
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Enter triggers Add while Add is enabled, and OK otherwise; buttonOK may not be assigned
        /// yet when this first fires, hence the null checks.
        /// </summary>
        private void HandleAddButtonEnableChange(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (AddButton.IsEnabled)
            {
                if( buttonOK != null)
                    buttonOK.IsDefault = false;

                AddButton.IsDefault = true;
            }
            else
            {
                if( buttonOK != null)
                    buttonOK.IsDefault = true;
            }
        }
    }
}
