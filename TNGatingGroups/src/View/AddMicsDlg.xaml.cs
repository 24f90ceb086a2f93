/*
 * A WPF dialog shows the caller's microphone entries in a multi-select list. On OK it sends the
 * names of the selected entries to subscribers of AddMicsReq, then closes. Cancel closes without
 * sending anything.
 */
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;

namespace TNGatingGroups.View
{
    public partial class AddMicsDlg : Window
    {
        public delegate void AddMicsReqDelegate(List<string> selectedMicNames);
        public event AddMicsReqDelegate AddMicsReq;

        public AddMicsDlg(ObservableCollection<DisplayMics> micNames)
        {
            InitializeComponent();
            // Extended selection lets the user pick several mics at once with Ctrl or Shift.
            MicsList.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
            MicsList.ItemsSource = micNames;
            MicsList.UpdateLayout();
        }

        private void OK_Btn_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber, OK only closes the dialog. With a subscriber but no selection,
            // an empty list is still sent.
            if (AddMicsReq != null)
            {
                List<string> micNames = new List<string>();
                if (MicsList.SelectedItems.Count > 0)
                {
                    foreach (DisplayMics mic in MicsList.SelectedItems)
                    {
                        micNames.Add(mic.Name);
                    }
                }

                AddMicsReq(micNames);
            }
            this.Close();
        }

        private void Cancel_Btn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// The list shows these items, and only their Name is passed on when OK is clicked.
    /// </summary>
    public class DisplayMics
    {
        public string Name {get; set;}
        public bool IsSelected {get; set;}
    }
}
