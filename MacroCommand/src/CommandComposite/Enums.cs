using System;
using System.ComponentModel;

#if MACROCOMMAND_OWN_COPIES // built from MacroCommandCompiler's CommandComponents: CommandTokenType and ICmdViewModel
namespace MacroCommand.CommandComposite
{
    /// <summary>
    /// Description texts differ from member names for ERROR and MESSAGE, so look-ups by description
    /// must use those strings.
    /// </summary>
    public enum CommandTokenType
    {
        [Description("NONE")]
        NONE,
        [Description("Command")]
        COMMAND,
        [Description("Group")]
        GROUP,
        [Description("Object")]
        OBJECT,
        [Description("Property")]
        PROPERTY,
        [Description("StringValue")]
        STRINGVALUE,
        [Description("FloatValue")]
        FLOATVALUE,
        [Description("IntegerValue")]
        INTEGERVALUE,
        [Description("Id")]
        ID,
        [Description("RouteType")]
        ROUTETYPE,
        [Description("StartLocation")]
        STARTLOCATION,
        [Description("EndLocation")]
        ENDLOCATION,
        [Description("AudioConfig")]
        AUDIOCONFIG,
        [Description("EnumValue")]
        ENUMVALUE,
        [Description("ErrorValue")]
        ERROR,
        [Description("MessageValue")]
        MESSAGE,
        [Description("DecimalValue")]
        DECIMALVALUE,
        [Description("CmdNoun")]
        CMDNOUN
    }

    /// <summary>
    /// Selection can be set from a component or from its name.
    /// </summary>
    public interface ICmdViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        void SetSelected(MacroCommand.CommandComposite.AbstractCmdComponent comp);
        void SetSelected(string compName);
        bool HasSelection();
    }
}
#endif

namespace MacroCommandCompiler
{
    public interface IUtahCommandVM
    {
        string CommandText { get; set; }
        int CmdIndex { get; }
        System.Windows.Input.ICommand EditCommand { get; }
        /// <summary>
        /// The text shown for the current editing state, such as whether the command can be edited.
        /// </summary>
        string CommandStatus { get; }  // per can edit status
        /// <summary>
        /// True while the command's text box has the keyboard focus.
        /// </summary>
        bool IsBeingEdited { get; set; }
        System.Collections.Generic.IEnumerable<string> HintText { get; }
        bool ShowCommandTextHint { get; }
        void ChangeEventId(UInt32 newEventId);

    }
}

#if MACROCOMMAND_OWN_COPIES // built from MacroCommandCompiler's CommandComponents: ICmdViewModelII and ISetPropertyValue
namespace MacroCommand.CommandComposite
{
    public interface ICmdViewModelII : ICmdViewModel
    {
        /// <summary>
        /// These members hide, not override, the base ones; which runs depends on the static type
        /// of the reference.
        /// </summary>
        new string ToString();  // Added methods to existing interface!
        /// <summary>
        ///     Added new method
        /// </summary>
        /// <param name="comp"></param>
        new void SetSelected(object comp); // Added methods to existing interface!
    }

    public interface ISetPropertyValue
    {
        /// <summary>
        /// Callers should pass a value of ValueType.
        /// </summary>
        void SetValue(object newValue);
        Type ValueType { get; }
    }
}
#endif

namespace MacroCommandCompiler
{
    /// <summary>
    /// The trailing comments give the status text shown for each state.
    /// </summary>
    public enum CmdEditorStatus
    {
        [Description("Enter Command")]
        Empty,      // {"Enter Command"};
        [Description("Invalid Command")]
        Invalid,    // {"Invalid Command"};
        [Description("Valid Command")]
        Valid,      // {"Valid Command"};
        [Description("Edit Mode")]
        EditMode    // {"Edit Mode"};
    }
}
