/*
 * Batch-rename window offering up to four item kinds, with the last two hidden when their labels
 * are empty; after validation OK works out the checked kind and raises RenameMultipleReq with it,
 * the base name, starting index, underscore flag and the window itself, leaving renaming and
 * closing to the handler.
 */
using Common.ValidationRules;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for RenameMultipleDlg.xaml
    /// </summary>
    public partial class RenameMultipleDlg : Window
    {
        public RenameMultipleDlg(string firstRadBtnString, string secondRadBtnString, string thirdRadBtnString = "", string fourthRadBtnString = "")
        {
            InitializeComponent();
            FirstRadBtn.Content = firstRadBtnString;
            SecondRadBtn.Content = secondRadBtnString;
            // An empty third or fourth label collapses that radio button, so two-kind callers just
            // omit those arguments.
            if (thirdRadBtnString != String.Empty)
                ThirdRadBtn.Content = thirdRadBtnString;
            else
                ThirdRadBtn.Visibility = Visibility.Collapsed;

            if (fourthRadBtnString != String.Empty)
                FourthRadBtn.Content = fourthRadBtnString;
            else
                FourthRadBtn.Visibility = Visibility.Collapsed;

            // Names are capped at 58 typed characters, and the index box starts at "1" so
            // numbering begins at one unless changed.
            newItemNameTB.MaxLength = 58;
            newItemNameTB.UpdateLayout();
            nameIndex.Text = "1";
            nameIndex.UpdateLayout();
        }

        public string ItemName { get; set; }

        public int NameIndex { get; set; }

        public bool UseUnderscore { get; set; }

        public enum RenameItemType
        {
            First,
            Second,
            Third,
            Fourth
        }

        public delegate void RenameMultipleDelegate(RenameItemType itemType, string newItemName, int nameStartingIndex, bool useUnderscoreInName, Window thisDlg);
        public event RenameMultipleDelegate RenameMultipleReq;

        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                // First is the default when no other button is checked; with Third checked, the
                // chain yields RenameItemType.Third.
                RenameItemType itemType = RenameItemType.First;
                if (SecondRadBtn.IsChecked.Value)
                    itemType = RenameItemType.Second;
                else if (ThirdRadBtn.IsChecked.Value)
                    itemType = RenameItemType.Third;
                else if (FourthRadBtn.IsChecked.Value)
                    itemType = RenameItemType.Fourth;

                // ItemName and NameIndex are passed from the properties, while the underscore flag
                // is read from the checkbox itself.
                if (RenameMultipleReq != null)
                    RenameMultipleReq(itemType, ItemName, NameIndex, UseUnderscoreCB.IsChecked.Value, this);          
            }
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
