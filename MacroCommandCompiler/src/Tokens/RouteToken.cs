/*
 * Handles the route command and, for zone pres, the crosspoint part that follows the two
 * locations. Every word after "route" goes to a single RouteIdToken child, which is created on the
 * first word, and ParseToken always returns true. Suggestions first take the child's location
 * suggestions and copy the location data it found. When both ends are known and the base command
 * is zone pres, it then adds one suggestion per recognised property key kind (crosspoint type,
 * attenuation, mute), followed by a multi-select of whichever kinds are still missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using RmrProtocol_V10;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class RouteToken : BaseToken
    {
        /// <summary>
        /// Null until ParseToken has created the child.
        /// </summary>
        internal RouteIdToken RouteId => ChildToken as RouteIdToken;

        internal RouteToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
        processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_ROUTE;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            return Get_RouteSuggestions();
        }

        internal override bool ParseToken(string cmd)
        {
            if (ChildToken == null)
            {
                // The child is created with an empty word, so the first parsed word reaches
                // RouteIdToken.ParseToken and becomes the source.
                ChildToken = new RouteIdToken("", this, Processor);
            }

            // The child's result is ignored, so route parsing never refuses a word.
            ChildToken.ParseToken(cmd);

            return true;
        }

        /// <summary>
        /// Tests whether the text names a CrossPointType by letting EnumDescription.ValueOf try to
        /// convert it. Any exception means no, and null means no without trying.
        /// </summary>
        private bool IsCrossRouteType(string value)
        {
            if (value != null)
            {
                try
                {
                    EnumDescription.ValueOf<CrossPointType>(value);
                    return true;
                }
                catch
                {
                }
            }

            return false;
        }

        private IEnumerable<ICmdViewModel> Get_RouteSuggestions()
        {
            IList<ICmdViewModel> Temp_viewModels = new List<ICmdViewModel>();

            // Attenuation and mute each get at most one suggestion in the loop, while every
            // crosspoint-type pair adds its own. Afterwards, the three flags decide which kinds
            // the missing list still offers.
            bool crosspointtype=false;
            bool crosspointnumeric=false; 
            bool mute = false; 

            if (ChildToken != null)
            {
                Temp_viewModels = AddSuggestion(Temp_viewModels, ChildToken.GetSuggestions());

                // These are copied only after ChildToken.GetSuggestions has run, because that call
                // is what sets them on RouteIdToken.
                SourceLocationData = RouteId.SourceLocationData;
                TargetLocationData = RouteId.TargetLocationData;

                // Attenuation is optional, so generate a generic suggestion
                if (SourceLocationData.HasLocation && TargetLocationData.HasLocation &&
                    BaseCommand == TimpCommandId.TIMP_CMD_ZONEPRES)
                {
                    // These are the Property Pairs generated from the PropertyKeys appended command string
                    var
                        propertypairs = RouteId.PropertyKeys; // need to grab this collection so we can mutate it later

                    // If there are valid Property Pairs
                    if (propertypairs != null && propertypairs.Count > 0)
                    {
                        IEnumerable<ICmdViewModel> generatedVm = null;

                        // For Each Pair
                        for (var keyIndex = 0; keyIndex < propertypairs.Count(); keyIndex++)
                        {
                            // Example, assuming neither name is a crosspoint type: keys
                            // Attenuation/-6 and a following plain name give an attenuation leaf
                            // holding "-6", then the property key suggestions for the name, and
                            // the missing list holds only the crosspoint options.
                            var propertypair = propertypairs[keyIndex];
                            if (IsCrossRouteType(propertypair.SymbolName))
                            {
                                generatedVm = GenerateCrosspointType(GetCrossPointType(propertypair.SymbolName));
                                Temp_viewModels = AddSuggestion(Temp_viewModels, generatedVm);
                                crosspointtype= true;
                            }
                            // If the Property has an Attenuation Value, and an Attenuation suggestion has not been
                            // generated, then generated one At the correct spot.
                            else if (propertypair.ContainsNumeric && !crosspointnumeric)
                            {
                                ICmdViewModel generatedAttenuationvm = null;

                                // Both int and float values build the same decimal Attenuation
                                // value leaf for CCrosspoint from the stored text.
                                if (propertypair.IsFloatValue)
                                {
                                    generatedAttenuationvm =
                                        this.GenValueLeaf<decimal>(propertypair.Value, typeof(CCrosspoint),
                                                              "Attenuation");
                                }
                                else if (propertypair.IsIntValue)
                                {
                                    generatedAttenuationvm =
                                        this.GenValueLeaf<decimal>(propertypair.Value, typeof(CCrosspoint),
                                                              "Attenuation");
                                }
                                else
                                {
                                    generatedAttenuationvm = GenerateAntenuationValues("");
                                }

                                Temp_viewModels = AddSuggestion(Temp_viewModels, generatedAttenuationvm);
                                crosspointnumeric = true;
                            }
                            // Enum Nodes that are not valid CrossPoint Options Should only be a mute Value
                            else if (!mute)
                            {
                                Temp_viewModels = AddSuggestion(Temp_viewModels,
                                                                    Get_PropertyKepPairSuggestions(propertypair));
                                mute = true;
                            }
                        }

                        // If There are any missing nodes that should appear in the multiselect then append them
                        var missingNodes = new ViewModel.CmdMultiSelectData();
                        // CrossPoint
                        if (!crosspointtype)
                        {
                            // Only the first view model of the crosspoint suggestions is used, and
                            // only when it is a CmdMultiSelectData.
                            var CrossPointOptions = GenerateCrosspointType(CrossPointType.None)
                                                    .FirstOrDefault() as ViewModel.CmdMultiSelectData;
                            if (CrossPointOptions != null)
                                missingNodes.AddPossibilities(CrossPointOptions.PossibleValues);
                        }
                        // Attenuation
                        if (!crosspointnumeric)
                        {
                            // An empty text is passed because no attenuation number has been
                            // typed.
                            missingNodes.AddPossibilities(this.GenValueLeaf<decimal>("", typeof(CCrosspoint),
                                                                                "Attenuation") as AbstractCmdComponent);
                        }

                        // Mute
                        if (!mute)
                        {
                            missingNodes.AddPossibilities(new PropertyLeaf("Mute") as AbstractCmdComponent);
                        }

                        // add the pass in nodes
                        Temp_viewModels = AddSuggestion(Temp_viewModels, missingNodes);
                    }
                    // No PropertyKeys have been set so just generate possible commands
                    else
                    {
                        GenerateCrosspointType(CrossPointType.None);

                        // With no keys, all three flags are still false, so this list always
                        // offers the crosspoint options, an Attenuation leaf and Mute.
                        var vm = new ViewModel.CmdMultiSelectData();
                        // CrossPoint
                        if (!crosspointtype)
                        {
                            var CrossPointOptions = GenerateCrosspointType(CrossPointType.None)
                                                    .FirstOrDefault() as ViewModel.CmdMultiSelectData;
                            vm.AddPossibilities(CrossPointOptions.PossibleValues);
                        }

                        // Attenuation
                        if (!crosspointnumeric)
                        {
                            vm.AddPossibilities(this.GenValueLeaf<decimal>("", typeof(CCrosspoint), "Attenuation") as
                                                    AbstractCmdComponent);
                        }

                        if (!mute)
                        {
                            vm.AddPossibilities(new PropertyLeaf("Mute") as AbstractCmdComponent);
                        }

                        Temp_viewModels = AddSuggestion(Temp_viewModels, vm);
                    }
                }
            }
            else
            {
                // No word has followed "route" yet, so an empty RouteIdToken supplies the noun and
                // source lists and reports the missing input channel.
                Temp_viewModels = AddSuggestion(Temp_viewModels, new RouteIdToken("", this, Processor).GetSuggestions());
            }

            return Temp_viewModels;
        }
    }
}
