using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common.ValidationRules;

namespace Common.Dialogs
{
    public partial class AddRenameItmDlg
    {
        /// <summary>
        /// DefaultNew adds an item like New but pre-fills the text box with currItemName; only
        /// Rename and DefaultNew pre-fill.
        /// </summary>
        public enum ItemChangeType
        {
            Rename,
            New,
            DefaultNew
        }

        public delegate void AddRenameItemDelegate(ItemChangeType changeType, string oldItemName, string newItemName);

        public event AddRenameItemDelegate AddRenameItemReq;

        private ItemChangeType _dlgType;
        private string         _currItemName;
        private List<string>   _itemNames;
        private string         _itemTypeName;


        /// <summary>Constructor</summary>
        /// <param name="dlgType"></param>
        /// <param name="currItemName"></param>
        /// <param name="itemNames"></param>
        /// <param name="maxNameLength"></param>
        /// <param name="itemTypeName"></param>
        public AddRenameItmDlg(ItemChangeType dlgType, string currItemName, List<string> itemNames, int maxNameLength, string itemTypeName)
        {
            InitializeComponent();

            this._dlgType = dlgType;

            // Null becomes empty so the case-insensitive comparison in OkBtn_Click can call
            // ToLowerInvariant on it and the event never receives a null old name.
            this._currItemName = currItemName ?? "";
            newItemNameTB.MaxLength = maxNameLength;
            newItemNameTB.UpdateLayout();

            this._itemTypeName = itemTypeName;

            // The names are copied, so the duplicate check uses the names as they were when the
            // dialog was built. A null or empty list lets every name pass.
            this._itemNames = new List<string>();
            if (itemNames != null && itemNames.Count > 0)
            {
                foreach (string name in itemNames)
                    this._itemNames.Add(name);
            }

            this.NewItemNameLbl.Text = Properties.Resources.AddRenameItemDlgName;

            switch( dlgType )
            {
                case ItemChangeType.Rename :
                    // The text box binds two-way to ItemName, so this also makes ItemName start as
                    // the current name.
                    newItemNameTB.Text = currItemName;
                    this.Title = Properties.Resources.AddRenameDlgRenameDlgTitle + " " + this._itemTypeName;
                    break;
                case ItemChangeType.New :
                    this.Title = Properties.Resources.AddRenameItemDlgAdd + " " + this._itemTypeName;
                    break;
                case ItemChangeType.DefaultNew :
                    this.Title = Properties.Resources.AddRenameItemDlgAdd + " " + this._itemTypeName;
                    newItemNameTB.Text = currItemName;
                    break;
                default :
                    break;
            }
        }

        /// <summary>Get and set item name.</summary>
        public string ItemName { get; set; }


        /// <summary>Get the maximum enterable 'Item Name' length for this instance of the dialog.</summary>
        public int MaxNameLength { get; private set; }


        /// <summary>Handle the OK button click.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                //Verify that the name is not a duplicate if the name is actually changed. If the name is the same as _currItemName then it is not a duplicate name and is not a rename.
                if((from r in _itemNames select r.ToLowerInvariant()).Contains(this.ItemName.ToLowerInvariant()) && this.ItemName.ToLowerInvariant() != _currItemName.ToLowerInvariant())
                {
                    // Comparison ignores case. With names "Alpha" and "Beta" and current name
                    // "alpha", entering "ALPHA" is accepted as unchanged, while "beta" is
                    // rejected.
                    C1MessageBox.Show(Properties.Resources.ItemNameExistsError, Properties.Resources.NameErrDlgTitle);
                    // Focus returns to the name box and the dialog stays open so the user can
                    // correct the entry.
                    FocusManager.SetFocusedElement(this, this.newItemNameTB);
                    return;
                }

                // Handlers run before the window closes, with the original name (empty if none)
                // and the entered name.
                AddRenameItemReq?.Invoke(_dlgType, this._currItemName, this.ItemName);

                try { DialogResult = true; } catch (InvalidOperationException) { }

                this.Close();
            }
        }


        /// <summary>Handle the cancel button click.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
