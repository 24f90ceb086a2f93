/*
 * Dialog that asks for a new component-group name, prefilled with the first free name of the form
 * Group_NNN. The constructor stores the names already in use before building the UI, because the
 * suggestion is computed from them. On OK the text must pass the dialog's validation rules, be
 * non-empty and not match any existing name. Each failure shows a message box and keeps the dialog
 * open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.Dialogs;
using Common.ValidationRules;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.Manager.Request;

namespace BelveZa.Dialog.View
{
    /// <summary>
    /// Interaction logic for AddComponentGroupDlg.xaml
    /// </summary>
    public partial class AddComponentGroupDlg
    {
        #region . Fields .

        private List<string> _existingItemNames;

        #endregion .  Fields  .

        #region . Properties .

        public string ItemName { get; set; }

        #endregion .  Properties  .

        #region . Constructors .

        /// <summary>
        /// Create New constructor
        /// </summary>
        /// <param name="existingItemNames">Names already in use.</param>
        public AddComponentGroupDlg(List<string> existingItemNames)
        {
            _existingItemNames = existingItemNames;
            InitializeComponent();
            NewGroupName.Text = GroupName();
        }

        /// <summary>
        /// Counts up from Group_001 until it finds a name that is not in the list. It keeps three
        /// digits by trimming as many trailing characters from the template as the index has
        /// digits. Example: with Group_001 to Group_009 taken, index 10 gives Group_0 + 10 =
        /// Group_010, and index 100 gives Group_100.
        /// </summary>
        private string GroupName()
        {
            int index = 2;
            string temp = "Group_001";

            string groupname = temp;

            while (_existingItemNames.Contains(groupname))
            {
                if (index / 10 == 0)
                {
                    groupname = temp.Substring(0, temp.Length - 1) + index;
                }
                else if (index / 100 == 0)
                {
                    groupname = temp.Substring(0, temp.Length - 2) + index;
                }
                else
                {
                    groupname = temp.Substring(0, temp.Length - 3) + index;
                }
                ++index;
            }

            return groupname;
        }

        #endregion .  Constructors  .

        #region . Private Methods .

        /// <summary>
        /// Okay button click event processings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                if (NewGroupName.Text == string.Empty)
                {
                    // Each error path resets the cursor and marks the flow state as showing a
                    // dialog before the modal message box, then resets the flow action afterwards;
                    // keep these calls paired.
                    MouseCursorHandling.Instance.ResetMouseCuror();
                    FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                    C1MessageBox.Show(Properties.Resources.EmptyNameErr, Properties.Resources.NameErr,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Hand,
                        System.Windows.MessageBoxResult.OK);
                    FlowRequestStateHandling.Instance.ResetFvAction(true);
                    return;
                }


                // The comparison is case-sensitive, so Group_001 and group_001 count as different
                // names.
                if (_existingItemNames.Contains(NewGroupName.Text))
                {
                    MouseCursorHandling.Instance.ResetMouseCuror();
                    FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                    C1MessageBox.Show(Properties.Resources.ExistsNameErr, Properties.Resources.DupNameErr,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Hand,
                        System.Windows.MessageBoxResult.OK);
                    FlowRequestStateHandling.Instance.ResetFvAction(true);
                    return;
                }


                DialogResult = true;
                Close();
            }
        }

        #endregion .  Private Methods  .


    }
}
