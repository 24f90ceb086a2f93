/*
 * Shows a modal prompt for a new component group name and a choice between two routable kinds,
 * with the radio labels picked by the input-or-output flag passed to the constructor. The OK
 * handler rejects an empty name or one already in the caller's list, and only then sets
 * DialogResult to true. After that, the caller reads GroupType, which maps the radio choice and
 * the same flag to one of four routable types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Common.ValidationRules;

namespace GRComponentGroupMgr.View
{
    /// <summary>
    /// Simple dialog window that allows user to type a
    /// name for a component related routable.  Validates the name
    /// </summary>
    public partial class AddCompGroupDlg : Window
    {
        /// <summary>
        /// Fixed at construction; it picks both the radio labels and the pair of routable types
        /// that GroupType chooses from.
        /// </summary>
        private bool _isInputType;

        /// <summary>
        /// Holds the caller's list itself, so changes made to it before OK is pressed are seen by
        /// the duplicate check.
        /// </summary>
        private List<string> _existingItemNames;

        // constructor
        public AddCompGroupDlg(bool isInputType, List<string> existingItemNames)
        {
            _isInputType = isInputType;
            _existingItemNames = existingItemNames;
            // The named controls exist only after InitializeComponent, so the radio labels must be
            // set after this call.
            InitializeComponent();

            if (_isInputType)
            {
                RadioButton1.Content = GRComponentGroupMgr.Properties.Resources.AddCompGroupMicrophoneStr;
                RadioButton2.Content = GRComponentGroupMgr.Properties.Resources.AddCompGroupDanteLineInput;
            }
            else
            {
                RadioButton1.Content = GRComponentGroupMgr.Properties.Resources.AddCompGroupOutputStr;
                RadioButton2.Content = GRComponentGroupMgr.Properties.Resources.AddCompGroupDanteOutput;
            }
        }

        //************************************************************************
        /// <summary>
        /// Property to hold new items name
        /// </summary>
        public String ItemName { get; set; }

        public Int32 MaxNameLength { get; private set; }

        public RmrProtocol_V10.ERoutableType GroupType
        {
            get
            {
                if (_isInputType)
                {
                    // Only RadioButton1 is read, so any state other than checked yields the second
                    // type of the pair.
                    if (RadioButton1.IsChecked.Value)
                    {
                        return RmrProtocol_V10.ERoutableType.BasicMicrophone;
                    }
                    else
                    {
                        return RmrProtocol_V10.ERoutableType.DanteLineInput;
                    }
                }
                else
                {
                    if (RadioButton1.IsChecked.Value)
                    {
                        return RmrProtocol_V10.ERoutableType.OutputGR;
                    }
                    else
                    {
                        return RmrProtocol_V10.ERoutableType.DanteOutput;
                    }
                }
            }
        }

        //************************************************************************
        /// <summary>
        /// An simple protection that verifies field input is 100% which is also done
        /// by border type interactions that outline the fields in red
        /// </summary>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                // Only the exact empty string is caught here, so a name made of spaces passes this
                // check.
                if (NewGroupName.Text == string.Empty)
                {
                    Common.Dialogs.C1MessageBox.Show(
                        GRComponentGroupMgr.Properties.Resources.AddCompGroupGroupNameErrStr,
                        GRComponentGroupMgr.Properties.Resources.AddCompGroupNameErrorStr);
                    return;
                }

                // List<string>.Contains compares strings ordinally and case-sensitively, so "Mic"
                // is accepted when "mic" already exists.
                if (_existingItemNames.Contains(NewGroupName.Text))
                {
                    Common.Dialogs.C1MessageBox.Show(
                        GRComponentGroupMgr.Properties.Resources.AddCompGroupGroupNameExistsErrStr,
                        GRComponentGroupMgr.Properties.Resources.AddCompGroupDupNameErrStr);
                    return;
                }

                // A true result from ShowDialog tells the caller that the name was accepted;
                // Cancel closes without setting it, so ShowDialog then returns false.
                this.DialogResult = true;
                this.Close();
            }
        }

        //************************************************************************
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
