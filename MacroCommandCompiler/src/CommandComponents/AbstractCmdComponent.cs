using System.ComponentModel;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// One word of a command as the editor offers it: the command itself, a noun, a group, an
    /// object, a property or a value. The token type tells the command text builder how the word
    /// is joined to the one before it.
    /// </summary>
    public abstract class AbstractCmdComponent : ICmdViewModel
    {
        protected string _name;
        private string _displayName;

        protected AbstractCmdComponent(string name, CommandTokenType tokenType)
        {
            _name = name;
            TokenType = tokenType;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The word as it is written in a command.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// The word as it is shown; the name until one is set.
        /// </summary>
        public virtual string DisplayName
        {
            get { return _displayName ?? _name; }
            set
            {
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        public CommandTokenType TokenType { get; protected set; }

        /// <summary>
        /// A single word has nothing to choose from; the multi-select list overrides these.
        /// </summary>
        public virtual void SetSelected(AbstractCmdComponent comp)
        {
        }

        public virtual void SetSelected(string compName)
        {
        }

        public virtual bool HasSelection()
        {
            return true;
        }

        public override string ToString()
        {
            return _name;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
