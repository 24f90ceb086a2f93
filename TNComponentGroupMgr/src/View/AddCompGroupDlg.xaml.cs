/*
 * Lets the user name a new component group and pick its type from a combo box whose choices depend
 * on the group category and on which kinds are enabled. The constructor builds two lists in step:
 * the display strings bound to the combo box and the matching RoutableType values in _groupTypes.
 * GroupType maps the combo box's selected index back through that second list. On OK, the name
 * must pass the dialog's validation, must not be empty and must not match an existing name
 * regardless of case. Only then is DialogResult set to true, and the caller can read ItemName and
 * GroupType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Common.ValidationRules;
using TNComponentGroupMgr.Properties;
using Common.Dialogs;
using static Common.Utahsystem;

namespace TNComponentGroupMgr.View
{
    /// <summary>
    /// Interaction logic for AddCompGroupDlg.xaml
    /// </summary>
    public partial class AddCompGroupDlg : Window
    {
        /// <summary>
        /// Chooses which set of flags the constructor looks at. The constructor tests for input and
        /// output and treats every other value as mixer.
        /// </summary>
        public enum AddGroupType { input = 0, output, mixer };
        
        private AddGroupType _addGroupType;
        List<string> _existingItemNames;
        /// <summary>
        /// Kept parallel to the combo box items: entry i is the RoutableType for combo item i, so
        /// both lists must always be filled in the same order.
        /// </summary>
        List<RoutableType> _groupTypes;

        /// <summary>
        /// Only the flags for the chosen category are read. For example, output with spkrOutput and
        /// CTSpeakers true and the others false gives _groupTypes [Speaker, CTSpeaker], so combo
        /// index 1 means CTSpeaker.
        /// </summary>
        public AddCompGroupDlg(AddGroupType addGroupType, string defaultName,
            List<string> existingItemNames, bool aecMics, bool standardMics, bool bfMics, 
            bool danteInput, bool output, bool spkrOutput, bool danteOutput, bool procBlks, bool faders,
            bool DialogMics, bool CTbfMics, bool CTDbfMics, bool CTSpeakers)
        {
            _addGroupType = addGroupType;
            _groupTypes = new List<RoutableType>();
            _existingItemNames = existingItemNames;
            ItemName = defaultName;
            InitializeComponent();

            List<string> types;

            // The order of these if-blocks sets the order of the combo items. Each block adds its
            // string and its type together, which keeps the two lists aligned.
            if (_addGroupType == AddGroupType.input)
            {
                types = new List<string>();
                if (aecMics)
                {
                    types.Add(Properties.Resources.AddCompGroupMicrophoneStr);
                    _groupTypes.Add(RoutableType.AecMicrophone);
                }
                if (standardMics)
                {
                    types.Add(Properties.Resources.AddCompGroupMicLineInputStr);
                    _groupTypes.Add(RoutableType.StandardMicrophone);
                }
                if (bfMics)
                {
                    types.Add(Properties.Resources.AddCompGroupBeamformingMicStr);
                    _groupTypes.Add(RoutableType.BeamformingMicrophone);
                }
                if (CTbfMics)
                {
                    types.Add(Properties.Resources.AddCompGroupCTBeamformingMicStr);
                    _groupTypes.Add(RoutableType.CTBeamformerOutput);
                }
                if (CTDbfMics)
                {
                    types.Add(Properties.Resources.AddCompGroupCTDBeamformingMicStr);
                    _groupTypes.Add(RoutableType.CT2FBeamformerOutput);
                }
                if (DialogMics)
                {
                    types.Add(Properties.Resources.AddDialogMic);
                    _groupTypes.Add(RoutableType.DialogMicrophone);
                }
                if (danteInput)
                {
                    types.Add(Properties.Resources.AddCompGroupDanteLineInput);
                    _groupTypes.Add(RoutableType.Dante);
                }
            }
            else if (_addGroupType == AddGroupType.output)
            {
                types = new List<string>();
                if (output)
                {
                    types.Add(Properties.Resources.AddCompGroupOutputStr);
                    _groupTypes.Add(RoutableType.AudioOutput);
                }
                if (spkrOutput)
                {
                    types.Add(Properties.Resources.AddCompGroupSpeakerOutputStr);
                    _groupTypes.Add(RoutableType.Speaker);
                }
                if (danteOutput)
                {
                    types.Add(Properties.Resources.AddCompGroupDanteOutput);
                    _groupTypes.Add(RoutableType.DanteOutput);
                }
                if (CTSpeakers)
                {
                    types.Add(Properties.Resources.AddCompGroupCTSpeaker);
                    _groupTypes.Add(RoutableType.CTSpeaker);
                }
            }
            else  // _addGroupType == AddGroupType.mixer
            {
                types = new List<string>();
                if (procBlks)
                {
                    types.Add(Properties.Resources.AddCompGroupProcBlockStr);
                    _groupTypes.Add(RoutableType.Fixed);
                }
                if (faders)
                {
                    types.Add(Properties.Resources.AddCompGroupFaderStr);
                    _groupTypes.Add(RoutableType.Adjustable);
                }
            }
		
            ComponentGroupTypesCB.ItemsSource = types;
            // Preselects the first enabled type, so GroupType returns it if the user never changes
            // the selection.
            ComponentGroupTypesCB.SelectedIndex = 0;
        }

        public string ItemName { get; set; }
        public int MaxNameLength { get; private set; }
        /// <summary>
        /// Reads the combo box's current selection at call time and uses it as an index into the
        /// parallel list, so it depends on a valid selection.
        /// </summary>
        public RoutableType GroupType { get { return _groupTypes[ComponentGroupTypesCB.SelectedIndex]; } }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            // If validation fails, nothing else runs and the dialog stays open.
            if (DialogValidator.IsValid(this))
            {
                // The check reads the text box directly rather than ItemName. Only the exact empty
                // string is rejected, so a name of spaces passes.
                if (NewGroupName.Text == String.Empty)
                {
                    C1MessageBox.Show(Properties.Resources.AddCompGroupGroupNameErrStr, Properties.Resources.AddCompGroupNameErrorStr);
                    return;
                }
                // Both sides are lower-cased with the invariant culture, so "Mics" clashes with an
                // existing "mics". The existing names are lower-cased again on every click.
                if (_existingItemNames.Select(r => r.ToLowerInvariant()).Contains(NewGroupName.Text.ToLowerInvariant()))
                {
                    C1MessageBox.Show(Properties.Resources.AddCompGroupGroupNameExistsErrStr, Properties.Resources.AddCompGroupDupNameErrStr);
                    return;
                }

                // A true DialogResult is what tells the caller of ShowDialog to read ItemName and
                // GroupType.
                DialogResult = true;
                Close();
            }
        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return false, so the caller
        /// ignores the dialog's values.
        /// </summary>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
