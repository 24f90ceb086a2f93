/*
 * Names the kinds of token in a command hierarchy, each tagged with a System.ComponentModel
 * Description that holds its display text; members take implicit integer values from 0 in
 * declaration order.
 */
using System;

namespace MacroCommandCompiler.CommandComponents
{
    ///<summary>
    /// Distinct token types in command hierarchy
    ///</summary>
    public enum CommandTokenType
    {
        /// <summary>
        /// NONE comes first, so it has the value 0 and is the default of any unassigned
        /// CommandTokenType field.
        /// </summary>
        [System.ComponentModel.Description("NONE")]     NONE,
        [System.ComponentModel.Description("Command")]  COMMAND,
        [System.ComponentModel.Description("Group")]    GROUP,
        [System.ComponentModel.Description("Object")]   OBJECT,
        [System.ComponentModel.Description("Property")] PROPERTY,
        [System.ComponentModel.Description("StringValue")]  STRINGVALUE,
        [System.ComponentModel.Description("FloatValue")]   FLOATVALUE,
        [System.ComponentModel.Description("IntegerValue")] INTEGERVALUE,
        [System.ComponentModel.Description("Id")]           ID,
        [System.ComponentModel.Description("RouteType")]    ROUTETYPE,
        [System.ComponentModel.Description("StartLocation")] STARTLOCATION,
        [System.ComponentModel.Description("EndLocation")]  ENDLOCATION,
        [System.ComponentModel.Description("AudioConfig")]  AUDIOCONFIG,
        [System.ComponentModel.Description("EnumValue")]    ENUMVALUE,
        /// <summary>
        /// The Description text differs from the member name here: ERROR displays as ErrorValue,
        /// and MESSAGE below displays as MessageValue.
        /// </summary>
        [System.ComponentModel.Description("ErrorValue")]   ERROR,
        [System.ComponentModel.Description("MessageValue")] MESSAGE,
        [System.ComponentModel.Description("DecimalValue")] DECIMALVALUE,
        [System.ComponentModel.Description("CmdNoun")]      CMDNOUN
    }
}
