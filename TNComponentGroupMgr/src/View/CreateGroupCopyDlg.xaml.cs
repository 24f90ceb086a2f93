/*
 * Asks for the name of a group copy, rejects any name already in the list it was given, and passes
 * an accepted name to CreateGroupCopyReq subscribers before closing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Common;
using Common.Dialogs;
using Common.ValidationRules;
using TNComponentGroupMgr.Properties; 


#endregion //Using Directives

namespace TNComponentGroupMgr.View
{
    /// <summary>
    /// Interaction logic for CreateGroupCopyDlg.xaml
    /// </summary>
    public partial class CreateGroupCopyDlg : Window
    {
        /// <summary>
        /// Raised with the accepted name. If nothing subscribes, OK simply closes the dialog.
        /// </summary>
        public delegate void CreateGroupCopyDelegate(string newItemName);
        public event CreateGroupCopyDelegate CreateGroupCopyReq;

        List<String> _itemNames;

        #region Constructor
        public CreateGroupCopyDlg(List<String> itemNames)
        {
            InitializeComponent();
            newItemNameTB.UpdateLayout();

            // Copies the names so the duplicate check uses the list as it was when the dialog
            // opened. A null list throws here.
            _itemNames = new List<string>();
            
            foreach (var name in itemNames)
            {
                _itemNames.Add(name);
            }

            NewItemNameLbl.Content = Properties.Resources.NewGroupName;
            this.Title = Properties.Resources.AddGroupCopyDlgTitle;
        }
        #endregion

        #region Properties
        public String ItemName { get; set; }
 
        public Int32 MaxNameLength { get; private set; }
       
        #endregion

        /// <summary>
        /// First the dialog's validation rules run, then an exact, case-sensitive match against the
        /// known names. A duplicate shows an error, returns focus to the name box and keeps the
        /// dialog open.
        /// </summary>
        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                if (_itemNames.Contains(ItemName))
                {
                    C1MessageBox.Show(Properties.Resources.ItemNameAlreadyExistsError, Properties.Resources.NameErrDlgTitle);

                    System.Windows.Input.FocusManager.SetFocusedElement(this, newItemNameTB);
                    return;
                }

                if (this.CreateGroupCopyReq != null)
                    CreateGroupCopyReq(this.ItemName);

                this.Close();
            }
        }
        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
