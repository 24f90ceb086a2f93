/*
 * Parses and suggests a set-relative command. The first word after the command names a source
 * location, and later words form property name/value pairs. ParseToken fills sourceId first. After
 * that it fills the value of the last pair when that value is still null, or else starts a new
 * pair. GetSuggestions rebuilds the whole list on each call: the command, location choices for the
 * source, then property suggestions for the location that LocationString resolves to, or object
 * property names when it doesn't resolve.
 */
using System.Collections.Generic;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;

using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    class SetRelativeToken : BaseToken
    {
        /// <summary>
        /// Null until the first word; IsSourceSet also requires the pair's own IsSet.
        /// </summary>
        IdPairs sourceId;

        internal bool IsSourceSet
        {
            get
            {
                return sourceId != null && sourceId.IsSet;
            }
        }

        /// <summary>
        /// Builds a new ObjectToken on each read and dereferences sourceId directly, so read it
        /// only once IsSourceSet is true.
        /// </summary>
        internal ObjectToken LocationObject { get { return new ObjectToken(this.sourceId.Name, this, this.Processor); } }

        internal SetRelativeToken(string cmd, BaseToken parentToken, Processor processor)
            : base(cmd, parentToken, processor)
        {
            this.TokenMode = CommandTokenType.COMMAND;
            this.CommandId = TimpCommandId.SetRelative;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            IList<ICmdViewModel> results = this.GenerateCommandSuggestionsAndSet();

            // Generate Source Suggestions
            if (this.IsSourceSet)
            {
                // Location suggestions are built from the parsed source name; before a source is
                // set, an empty list is passed.
                results = this.AddSuggestion(results, this.GetLocationSuggestions(this.PropertyKeys, new List<string> { this.sourceId.Name }));
            }
            else
            {
                results = this.AddSuggestion(results, this.GetLocationSuggestions(this.PropertyKeys, new List<string>()));
            }

            // Generate Property Suggestions from Source
            this.SourceLocationData = ModelWalker.GetLocationData(this.RoomResource, this.LocationString, null);
            // Resolved with a null third argument, unlike ValueToken, which passes Kernel.
            if (this.SourceLocationData.HasLocation)
            {
                // One suggestion set per parsed pair, in parse order; with no pairs yet, the
                // location's property list is offered.
                if (this.PropertyKeys.Count > 0) // Get Property Value from List
                {
                    foreach (PropertyKeyPair keypair in this.PropertyKeys)
                    {
                        results = this.AddSuggestion(results, this.Get_PropertyKepPairSuggestions(keypair));
                    }
                }
                else
                {
                    ICmdViewModel objectLeaf = GeneratePropertySuggestions();
                    results = this.AddSuggestion(results, objectLeaf);
                }
            }
            else
            {
                // Generates Property Name Suggestions
                ICmdViewModel objSuggestions = this.GenerateObjectPropertySuggestions(this.CommandId, this.LocationString, null, true);
                results = this.AddSuggestion(results, objSuggestions);
            }
            return results;
        }

        internal override bool ParseToken(string cmd)
        {
            // Once IsSourceSet is true, the words Gain, 3, Mute give the pairs (Gain, 3) and
            // (Mute, null). Gain starts a pair, 3 fills its null value, and Mute starts a new pair
            // because the last value is no longer null.
            if (!this.IsSourceSet)
            {
                this.sourceId = new IdPairs(true, cmd);
            }
            else if (this.PropertyKeys.Count > 0 && this.PropertyKeys[this.PropertyKeys.Count - 1].Value == null)
            {
                this.PropertyKeys[this.PropertyKeys.Count - 1].Value = cmd;
            }
            else
            {
                PropertyKeyPair keypair = new PropertyKeyPair(cmd, null);
                this.PropertyKeys.Add(keypair);
            }

            // No word is rejected.
            return true;
        }
    }
}
