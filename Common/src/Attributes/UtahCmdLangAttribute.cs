using System;

namespace Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property
        | AttributeTargets.Class
        | AttributeTargets.Field,
        AllowMultiple = false)]
    public sealed class UtahCmdLangAttribute : Attribute
    {
        public UtahCmdLangAttribute(UtahCmdLangControl controlValue)
        {
            ControlValue = controlValue;
        }

        public UtahCmdLangControl ControlValue { get; private set; }
    }

    /// <summary>
    /// Values are powers of two so they can be combined, for example Hidden | Filter = 3.
    /// </summary>
    [Flags]
    public enum UtahCmdLangControl
    {
        None = 0,
        Hidden = 1,
        Filter = 2,
        Toggleable = 4,

        // RoomRWrappers: the control a wrapper property is given in the macro language.
        Toggle = Toggleable,
        CheckBox = 8,
        Checkbox = CheckBox,
        Boolean = 16,
        Button = 32,
        List = 64,
        GroupComboBox = 128,
        RankedChoice = 256,
        Decimal = 512,
        ScptRun = 1024,
        AllMethods = 2048,

        // MacroCommandCompiler: the controls its compiler and macro walker name; Exclude keeps
        // a property out of the macro language
        Hide = Hidden,
        CmdLangControlToggle = Toggleable,
        Exclude = 4096
    }
}
