/*
 * Represents the object word that follows commands such as query, ramp, enable and disable. It
 * copies its parent's command id, so its suggestions stay tied to that command. The next word
 * becomes a ValueToken child, and all later words pass through that child.
 */
using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using Model.Utilities;
using Slf;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class ObjectToken : BaseToken
    {
        /// <summary>
        /// A dot marks a filtered value. For "zone1.gain", Identifier is "zone1"; with no dot,
        /// Identifier is empty.
        /// </summary>
        internal bool   ValueFilter => CommandString.Contains(".");
        internal string Identifier => ValueFilter ? CommandString.Split(".".ToCharArray())[0] : "";

        internal ObjectToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken, processor)
        {
            TokenMode = CommandTokenType.OBJECT;

            CommandId = parentToken.CommandId;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            MyDebug.WriteLine("ObjectToken", "GetSuggestions", "enter");

            IList<ICmdViewModel> possibilitiesViewModel = new List<ICmdViewModel>();
            if (ChildToken == null)
            {
                // No value has been typed yet, so an empty ValueToken supplies the value
                // suggestions.
                var valuetoken = new ValueToken("", this, Processor);

                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, valuetoken.GetSuggestions());
            }
            else
            {
                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, ChildToken.GetSuggestions());
            }
            return possibilitiesViewModel;
        }

        internal override bool ParseToken(string cmd)
        {
            if (ChildToken == null)
            {
                ChildToken = new ValueToken(cmd, this, Processor);
            }
            else
            {
                return ChildToken.ParseToken(cmd);
            }

            return true;
        }
    }
}
