/*
 * Lets the user rename a macro and edit its description. The OK button is bound to a lazily
 * created RelayCommand. The command can run only when a macro is being edited and the name is
 * non-empty and matches the generic name pattern. On execution it rejects a name that collides,
 * ignoring case, with an existing item unless the name is the macro's current one. Otherwise it
 * writes the values onto the macro and sets DialogResult to true.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Properties;
using MacroCommandCompiler.Utils;
using Model;
using MacroCommandCompiler.Properties;
using System.Collections.Generic;
using System.Linq;

namespace MacroCommandCompiler.View
{
    /// <summary>
    /// Interaction logic for AddMacroDialog.xaml
    /// </summary>   
    public partial class AddMacroDialog : Window
    {
        private Macro _macroToEdit;

        private string _macroName = string.Empty;
        private string _macroDescription = string.Empty;
        private ICommand _cmdEditorClickCmd = null;
        private List<string> _existingItemNames;

        public AddMacroDialog(List<string> existingItemNames)
        {
            InitializeComponent();
            _existingItemNames = existingItemNames;
            this.DataContext = this;
            // Getting the property creates the command on first use, so the button and later
            // callers share one instance.
            OKBtn.Command = CmdEditorClickCmd;
        }

        /// <summary>
        /// Fields keep their empty defaults when the macro's name or description is blank.
        /// </summary>
        public AddMacroDialog(Macro m, List<string> existingItemNames)
            : this(existingItemNames)
        {
            _macroToEdit = m;
            if (!String.IsNullOrWhiteSpace(m.Name))
                _macroName = m.Name;
            if (!String.IsNullOrWhiteSpace(m.Description))
                _macroDescription = m.Description;
        }

        public string MacroName
        {
            get { return _macroName; }
            set { _macroName = value; }
        }

        public string MacroDescription
        {
            get { return _macroDescription; }
            set { _macroDescription = value; }
        }

        public ICommand CmdEditorClickCmd
        {
            get
            {
                if (_cmdEditorClickCmd == null)
                    _cmdEditorClickCmd = new RelayCommand(param => ExecuteOKCommand(param),
                        param => CanExecuteOKCommand(param));
                return _cmdEditorClickCmd;
            }
        }

        /// <summary>
        /// Fixed limit exposed as a property so bindings can reach it through the DataContext set
        /// in the constructor.
        /// </summary>
        public int MaxDescriptionLength
        {
            get { return 256; }
        }


        private void ExecuteOKCommand(object param)
        {
            // Matching is case-insensitive against existing names, but the exemption is a
            // case-sensitive comparison with the original name. For example, with existing
            // "Lights" and original "Scene", typing "lights" is rejected. Keeping the name
            // "Lights" for a macro already called "Lights" passes.
            if (_existingItemNames.Select(x => x.ToLowerInvariant()).Contains(_macroName.ToLowerInvariant()) && _macroName != _macroToEdit.Name)
            {
                C1MessageBox.Show(Common.Properties.Resources.ItemNameExistsError, MacroCommandCompiler.Properties.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Writes straight onto the macro passed in, so the caller's object changes only after
            // the duplicate check passes.
            _macroToEdit.Name = _macroName;
            _macroToEdit.Description = _macroDescription;

            DialogResult = true;
        }

        private bool CanExecuteOKCommand(object param)
        {
            // Built through the single-argument constructor, no macro is set, so this returns
            // false and the OK command cannot execute.
            if (_macroToEdit != null)
            {
                var isNameValid = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);

                if (_macroName.Length > 0
                    && isNameValid.IsMatch(_macroName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
