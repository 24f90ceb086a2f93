/*
 * Maps each filter kind to the command type that carries it, and checks whether a reflected
 * property's command-language attribute marks it as a toggle control. Both helpers are static and
 * share no state, so they can be called in any order.
 */
using Common.Attributes;
using WelsaTro;
using System;
using System.Reflection;
using ZalviVio;
using RoomRWrappers.Helper;

namespace MacroCommand
{
public class SuggestionGenerator
    {
        public static System.Type GetFilterType(FilterTypes ft)
        {

            // Stays null for any filter kind not named in the switch, so callers get null back for
            // such kinds.
            Type msgType = null;
            switch (ft)
            {
                // Several filter kinds fall through to one command type, so the kind alone does
                // not identify the command.
                case FilterTypes.LowPass1:
                case FilterTypes.LowPass2:
                case FilterTypes.HighPass1:
                    msgType = typeof(CPassFilterCmd);
                    break;

                case FilterTypes.VtLfLowPass1:
                case FilterTypes.VtLfLowPass2:
                case FilterTypes.VtSlopeLowPass:
                    msgType = typeof(CCrossoverFilterCmd);
                    break;

                case FilterTypes.HighShelf:
                    msgType = typeof(CHornFilterCmd);
                    break;

                case FilterTypes.NotchFilter:
                    msgType = typeof(CNotchFilterCmd);
                    break;

                case FilterTypes.PEQFilter:
                    msgType = typeof(CPeqFilterCmd);
                    break;

                case FilterTypes.BassShelf1:
                case FilterTypes.BassShelf2:
                    msgType = typeof(CShelvingFilterCmd);
                    break;

                // Invalid gets a real command type, the clear-filter command, instead of null.
                case FilterTypes.Invalid:
                    msgType = typeof(CClearFilter);
                    break;
            }
            return msgType;
        }


        public static Boolean HasTogglableAttribute(PropertyInfo info)
        {
            // A null property returns false instead of throwing.
            if (null != info)
            {
                Common.Attributes.UtahCmdLangAttribute att = info.GetAttribute<Common.Attributes.UtahCmdLangAttribute>(false) as Common.Attributes.UtahCmdLangAttribute;
                // A property without the attribute counts as not togglable.
                if (null == att)
                {
                    return false;
                }
                return att.ControlValue == UtahCmdLangControl.TOGGLE_CONTROL;
            }
            return false;
        }


    }

}
