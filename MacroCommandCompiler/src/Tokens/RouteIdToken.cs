/*
 * Parses the words of a route that come after the route keyword. The first word is the source
 * location, the second is the destination, and every later word becomes a property key pair, such
 * as a crosspoint type, a value, or a zone pres attenuation number. GetSuggestions looks each
 * typed endpoint up through ModelWalker, selects it in its location list and stores its location
 * data on this token. Destination choices exclude the source. RouteToken reads SourceLocationData,
 * TargetLocationData and PropertyKeys from this token after calling GetSuggestions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Converters;
using Common.Interfaces;
using static Common.Utahsystem;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.ViewModel;
using RmrProtocol_V10;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class RouteIdToken : BaseToken
    {
        /// <summary>
        /// These stay null until ParseToken sees the first and second word; IsSourceSet and
        /// IsDestinationSet treat null as unset.
        /// </summary>
        private IdPairs sourceId;
        private IdPairs destinationId;

        internal bool IsSourceSet => sourceId != null && sourceId.IsSet;
        internal bool IsDestinationSet => destinationId != null && destinationId.IsSet;

        internal IdPairs SourceId => sourceId;
        internal IdPairs DestinationId => destinationId;

        internal ObjectToken SourceLocation => new ObjectToken(sourceId.Name, this, Processor);
        internal ObjectToken TargetLocation => new ObjectToken(destinationId.Name, this, Processor);

        /// <summary>
        /// Each endpoint name is used as both name and value, so PropertyKeyPair classifies it; a
        /// numeric name such as "12" is flagged as an int.
        /// </summary>
        internal List<PropertyKeyPair> Source_TargetPair => new List<PropertyKeyPair>
                                                            {
                                                                new PropertyKeyPair(sourceId.Name, sourceId.Name),
                                                                new PropertyKeyPair(destinationId.Name,
                                                                                    destinationId.Name)
                                                            };

        internal RouteIdToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
        processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            // Copies the parent's id, which is the route command id when RouteToken creates this
            // token.
            CommandId = parentToken.CommandId;
        }

        internal override bool ParseToken(string cmd)
        {
            // Word order decides the role: the first word fills the source, the second fills the
            // destination, and only after that do words become property keys.
            if (!IsSourceSet)
            {
                sourceId = new IdPairs(true, cmd);
            }
            else if (!IsDestinationSet)
            {
                destinationId = new IdPairs(true, cmd);
            }
            else
            {
                // A last pair with a null value may be waiting for one. If its name parses as a
                // CrossPointType, the new word starts a new pair. Otherwise the word becomes that
                // pair's value, so a name followed by "5" becomes one pair with value 5.
                if (PropertyKeys.Count > 0 && PropertyKeys[PropertyKeys.Count - 1].Value == null)
                {
                    // Crosspoint type names are matched ignoring case and are never given a value
                    // here, so the word after one always opens a new pair.
                    if (Enum.TryParse(PropertyKeys[PropertyKeys.Count - 1].Name, true, out CrossPointType _))
                    {
                        PropertyKeyPair pair = null;

                        // Special case for zone pres which can have an attenuation value in the crosspoint section
                        if (BaseCommand == TimpCommandId.TIMP_CMD_ZONEPRES)
                        {
                            // If it parses it can belong in the attenuation section
                            if (int.TryParse(cmd, out _) || float.TryParse(cmd, out _))
                            {
                                pair = new PropertyKeyPair("Attenuation", cmd);
                            }
                            else
                            {
                                pair = new PropertyKeyPair(cmd, null);
                            }
                        }
                        else
                        {
                            pair = new PropertyKeyPair(cmd, null);
                        }

                        PropertyKeys.Add(pair);
                    }
                    else
                    {
                        // The Value setter reclassifies the new text as int, float or non-numeric.
                        PropertyKeys[PropertyKeys.Count - 1].Value = cmd;
                    }
                }
                else
                {
                    // No pair is waiting for a value, so the word opens a new pair under the same
                    // zone pres attenuation rule.
                    PropertyKeyPair pair = null;

                    if (BaseCommand == TimpCommandId.TIMP_CMD_ZONEPRES)
                    {
                        if (int.TryParse(cmd, out _) || float.TryParse(cmd, out _))
                        {
                            pair = new PropertyKeyPair("Attenuation", cmd);
                            PropertyKeys.Add(pair);
                        }
                        else
                        {
                            pair = new PropertyKeyPair(cmd, null);
                            PropertyKeys.Add(pair);
                        }
                    }
                    else
                    {
                        pair = new PropertyKeyPair(cmd, null);
                        PropertyKeys.Add(pair);
                    }
                }
            }

            return true;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            IList<ICmdViewModel> Temp_viewModels = new List<ICmdViewModel>();
            // The first location noun's capability, read as an IMultiLocCapability, supplies the
            // groups allowed in the source list and in the destination list.
            var multiLoc = EditorPlatform.GetCommandNounCapabilty(BaseCommand, TimpCmdNouns.TIMP_CMD_NOUN_LOCATION1) as IMultiLocCapability; //Using MultiLoc commands allows us to check if there is Cmd Specific filtering
            var routeSuggestion = GenerateSetNouns() as CmdMultiSelectData;

            if(BaseCommand == TimpCommandId.TIMP_CMD_ZONEPRES){ //Zone pres is a source to source route
                var LocationCaps = EditorPlatform.GetCommandCapabilities(BaseCommand); //For Zone Pres, The model walker grabs this as a ZoneGroup, which is not valid
                // Both location nouns must be present in the capability map before the second
                // noun's choices are merged into the noun list.
                if (LocationCaps.ContainsKey(TimpCmdNouns.TIMP_CMD_NOUN_LOCATION2) && LocationCaps.ContainsKey(TimpCmdNouns.TIMP_CMD_NOUN_LOCATION1))
                {
                    var secondSource = GenerateLocationSuggestions(CommandId, LocationCaps[TimpCmdNouns.TIMP_CMD_NOUN_LOCATION2], true, true) as CmdMultiSelectData; //skipping the Walker
                    routeSuggestion.AddPossibilities(secondSource.PossibleValues);
                }
            }

            Temp_viewModels = AddSuggestion(Temp_viewModels, routeSuggestion);

            // Source Source Location
            var sourcepossibilities = GenerateLocationInComponentOrder(ELogicalComponentType.RoomRoutableOuts, EModelResourceType.eRoutableOut,
                                                                       ESystemPoolResourceType.eNoType,
                                                                       multiLoc.GroupsInSrcLocation, null, null);
            
            // Check if the source is already set
            string SourceLocation = String.Empty;
            // Only a source name that ModelWalker finds in the room is selected and gets its
            // location data stored; an unknown name leaves the list unselected.
            if (IsSourceSet)
            {
                SourceLocation = sourceId.Name;

                // We need to grab the valid Location and pull from the model walker for the Location Data
                if (ModelWalker.FindSymbol(RoomResource, SourceLocation))
                {
                    sourcepossibilities.SetSelected(SourceLocation);
                    SourceLocationData = ModelWalker.GetLocationData(RoomResource, SourceLocation);
                }
            }
            else
            {
                // The error is reported, but the method carries on and still adds the source list.
                ErrorReporter.ReportError("The Route command is missing an input channel");
            }

            Temp_viewModels = AddSuggestion(Temp_viewModels, sourcepossibilities);

            // Stays null, and no destination list is added, unless the source's location data was
            // found.
            ICmdViewModel destpossibilities = null;
            // Once the location is selected we can do some checking for feasible endpoints
            if (SourceLocationData.HasLocation)
            {
                // The source itself is appended to the exclusion list, so it is never offered as
                // its own destination.
                var exclusionList = new List<string>(ModelWalker.GenerateExclusionList(RoomResource, SourceLocation,
                                                                                       ELogicalComponentType.RoomRoutableIns,
                                                                                       EModelResourceType.eRoutableOut,
                                                                                       ESystemPoolResourceType.eNoType,
                                                                                       multiLoc.GroupsInDestLocation))
                                      {
                                          SourceLocation
                                      };

                // The source resource is passed on cast as IRoutable; the cast yields null when
                // the resource does not implement it.
                destpossibilities = GenerateLocationInComponentOrder(ELogicalComponentType.RoomRoutableIns, EModelResourceType.eRoutableOut,
                                                                     ESystemPoolResourceType.eNoType,
                                                                     multiLoc.GroupsInDestLocation, exclusionList,
                                                                     ModelWalker.GetModelResourceByName(RoomResource, SourceLocation) as IRoutable);

                // Set the Selected output channgel
                if (IsDestinationSet)
                {
                    var destloc = destinationId.Name;
                    // We need to grab the valid Location and pull from the model walker for the Location Data
                    if (ModelWalker.FindSymbol(RoomResource, destloc))
                    {
                        destpossibilities.SetSelected(destloc);
                        TargetLocationData = ModelWalker.GetLocationData(RoomResource, destloc);
                    }
                    else
                    {
                        // An unknown destination is reported with its name, and the destination
                        // list is still added with nothing selected.
                        ErrorReporter.ReportError("ERROR: there is not output channel named {0}", destloc);
                    }
                }
                else
                {
                    ErrorReporter.ReportError("ERROR: Missing output channel id.");
                }

                Temp_viewModels = AddSuggestion(Temp_viewModels, destpossibilities);
            }

            // The result order is: noun list, source list, then the destination list when the
            // source is known.
            return Temp_viewModels;
        }
    }
}
