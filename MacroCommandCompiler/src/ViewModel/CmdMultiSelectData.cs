using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MacroCommandCompiler.CommandComponents;

namespace MacroCommandCompiler.ViewModel
{
    /// <summary>
    /// The words that may stand at one place of a command, and the one chosen there.
    /// </summary>
    public class CmdMultiSelectData : ICmdViewModel
    {
        private AbstractCmdComponent _selectedValue;

        public CmdMultiSelectData()
        {
            PossibleValues = new List<AbstractCmdComponent>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public List<AbstractCmdComponent> PossibleValues { get; private set; }

        public string ToolTip { get; set; }

        public AbstractCmdComponent SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                _selectedValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedValue"));
            }
        }

        public void AddPossibilities(IEnumerable<AbstractCmdComponent> possibilities)
        {
            foreach (AbstractCmdComponent possibility in possibilities.ToList())
            {
                PossibleValues.Add(possibility);
            }
        }

        public void AddPossibilities(AbstractCmdComponent possibility)
        {
            if (possibility != null)
            {
                PossibleValues.Add(possibility);
            }
        }

        public void SetSelected(AbstractCmdComponent comp)
        {
            SelectedValue = comp;
        }

        /// <summary>
        /// Chooses the word written so, ignoring case; a word that is not offered clears the
        /// choice.
        /// </summary>
        public void SetSelected(string compName)
        {
            SelectedValue = PossibleValues.FirstOrDefault(p => string.Equals(p.Name, compName, System.StringComparison.OrdinalIgnoreCase));
        }

        public bool HasSelection()
        {
            return _selectedValue != null;
        }

        public override string ToString()
        {
            return _selectedValue != null ? _selectedValue.ToString() : string.Join(" | ", PossibleValues);
        }
    }
}
