/*
 * Asks for a name for a copy of a group and rejects any name already taken. The constructor copies
 * the given names into the dialog's own list, and the OK handler checks ItemName against that
 * list. A name must first pass the dialog's validation rules. It must then be absent from the list
 * before CreateGroupCopyReq is raised with it and the window closes. Cancel closes the window
 * without raising the event.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Common.Dialogs;
using Common.ValidationRules;
using GRComponentGroupMgr.Properties;

namespace GRComponentGroupMgr.View
{
    /// <summary>
    /// Interaction logic for CreateGroupCopyDlg.xaml
    /// </summary>
    public partial class CreateGroupCopyDlg : Window
    {
        /// <summary>
        /// This is the dialog's own copy of the caller's names, filled once in the constructor, so
        /// adding to the caller's list afterwards does not change the duplicate check.
        /// </summary>
        private List<string> _itemNames;

        #region Delegates and Events

        public delegate void CreateGroupCopyDelegate(string newItemName);
        public event CreateGroupCopyDelegate CreateGroupCopyReq;

        #endregion


        #region Constructors

        public CreateGroupCopyDlg(List<string> itemNames)
        {
            InitializeComponent();
            this.newItemNameTB.UpdateLayout();     
            _itemNames = new List<string>();
            foreach (var name in itemNames)
            {
                _itemNames.Add(name);
            }

            this.NewItemNameLbl.Content = Properties.Resources.NewGroupName;
            this.Title = Properties.Resources.AddGroupCopyDlgTitle;
        }

        #endregion


        #region Public Properties

        public string ItemName { get; set; }
        public int MaxNameLength { get; private set; }

        #endregion


        #region Event Handlers

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                // List Contains is an exact, case-sensitive match, so "Group1" blocks "Group1" but
                // not "group1".
                if (_itemNames.Contains(this.ItemName))
                {
                    C1MessageBox.Show(Properties.Resources.ItemNameAlreadyExistsError, Properties.Resources.NameErrDlgTitle);
                    // Focus goes back to the name box and the method returns, so the dialog stays
                    // open for another try.
                    FocusManager.SetFocusedElement(this, this.newItemNameTB);
                    return;
                }

                // With no subscriber, the name is not passed on, but the dialog still closes.
                if (this.CreateGroupCopyReq != null)
                {
                    this.CreateGroupCopyReq(this.ItemName);
                }

                this.Close();
            }
        }
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
