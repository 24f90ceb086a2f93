using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Common;
using Common.Enumerations;

namespace UCDialogs.View
{
    /// <summary>
    /// Interaction logic for DocTypeSelectorDlg.xaml: asks which product a new document is for,
    /// offering each product of the given set that owns a document. OK gives the choice in Result
    /// with a true DialogResult; Cancel leaves it false.
    /// </summary>
    public partial class DocTypeSelectorDlg : Window
    {
        /// <summary>
        /// The product chosen; None until OK is pressed with a choice.
        /// </summary>
        public EActiveProduct Result { get; private set; } = EActiveProduct.None;

        public DocTypeSelectorDlg(EActiveProduct products)
        {
            InitializeComponent();

            // One choice per product of the set that owns a document, the first one checked.
            EActiveProduct offered = CommonMethods.ActiveAppsHasFiles(products);
            foreach (RadioButton choice in Choices.Children.OfType<RadioButton>())
            {
                choice.Visibility = offered.HasFlag((EActiveProduct)choice.Tag) ? Visibility.Visible : Visibility.Collapsed;
            }
            RadioButton first = Choices.Children.OfType<RadioButton>().FirstOrDefault(c => c.Visibility == Visibility.Visible);
            if (first != null)
                first.IsChecked = true;
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            RadioButton chosen = Choices.Children.OfType<RadioButton>().FirstOrDefault(c => c.IsChecked == true);
            if (chosen == null)
                return;

            Result = (EActiveProduct)chosen.Tag;
            DialogResult = true;
        }
    }
}
