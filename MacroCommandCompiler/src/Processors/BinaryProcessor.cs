/*
 * Turns binary macro commands into readable text commands, and parses text commands back into
 * IRCommand and CCommand objects. BinaryToText switches on the payload type and hands each command
 * to a formatter. A formatter decodes the CCommand through Decoder.FromCCommand, resolves the
 * target through GetLocationString and ModelWalker against the room model, then appends property
 * names and values. Numbers are formatted in en-US culture after being passed through the property
 * constants' SnapValueInRange. In the other direction, TranslateToIRCommand builds a Processor and
 * a GrammerParser over the same context, splits the text on spaces and commas, parses it, walks
 * the parser and returns its IRCmd; ValidateStringCommand and ToCCommand both wrap that call. The
 * class keeps no mutable state: its only fields are readonly strings used as output labels and as
 * property names for constant lookups.
 */
using Common.Helpers;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Common.Converters;
using Common.Helper;
using static Common.Utahsystem;
using MacroCommandCompiler.Tokens;
using MacroCommandCompiler.Utils;
using Slf;
using ZalviVio;
using RoomRWrappers.Enumerations;
using ELastPriorityMicValue = RoomRWrappers.Enumerations.LastPriorityMicValue;

using static MacroCommandCompiler.Utils.RoutableToWChannel;
using static RmrProtocol_V10.Constants;
using Decoder = Common.Helpers.Decoder;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using EFilterType = RoomRWrappers.Enumerations.EFilterType;

namespace MacroCommandCompiler.Processors
{
    /// <summary>
    /// Decodes binary commands into readable commands
    /// </summary>
    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    public static class BinaryProcessor
    {
        /// <summary>
        /// Several of these strings do two jobs: they are the labels written into the text, and
        /// they are the property names passed to ModelWalker.GetPropertyConstantsFromParent to find
        /// ranges and precision. Changing FREQUENCY, FILTERGAIN, ENABLE, BANDWIDTH or SLOPE changes
        /// both the output and the lookup.
        /// </summary>
        private static readonly string FILTERTYPE = "FilterType";
        private static readonly string FREQUENCY = "Frequency";
        private static readonly string SLOPE = "Slope";
        private static readonly string NONE = "None";
        private static readonly string FILTERGAIN = "FilterGain";
        private static readonly string ENABLE = "Enable";
        /// <summary>
        /// The value is the crosspoint property name handed to
        /// RoomrPropertyConverter.FormatValueWithConstraints when attenuation is formatted; only
        /// the field name has the unusual spelling.
        /// </summary>
        private static readonly string ANNTENUATION = "Attenuation";
        private static readonly string MUTE = "Mute";
        private static readonly string BANDWIDTH = "Bandwidth";
       
        #region Binary To Text

        /// <summary>
        ///     Converts a binary command into a a textual command.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="roomModel"></param>
        /// <param name="platform"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        public static string BinaryToText(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform, Kernel kernel = null)
        {
            // Starts empty rather than null, so the protocol and session payloads listed near the
            // end of the switch give an empty string.
            var result = String.Empty;

            // A null command is the only input that gives null straight from this method; some
            // formatters below can also return null when their payload does not decode.
            if (cmd == null) return null;

            // CmdID is cast to EPayloadType and each case delegates to one formatter. A formatter
            // that cannot decode the payload as its expected class returns an empty string, or
            // null for the query and delay formatters.
            switch ((EPayloadType) cmd.CmdID)
            {
                // Commands without parameters turn into nothing more than the description text of
                // one TimpCommandId keyword.
                case EPayloadType.CMacroReset:
                    result = EnumDescription.GetDescription(TimpCommandId.MACRORESET);
                    break;
                case EPayloadType.CGetValue:
                    {
                        result = GetQueryValueString(cmd, roomModel, platform);

                        break;
                    }
                case EPayloadType.CMacroDelay:
                    {
                        result = GetDelayString(cmd);
                        break;
                    }
                case EPayloadType.CMacroDelaySec:
                    {
                        result = GetDelaySecString(cmd);
                        break;
                    }
                case EPayloadType.CMatrix:
                    {
                        result = GetMatrixString(cmd, roomModel, platform);

                        break;
                    }
                case EPayloadType.CRunCommand:
                    {
                        result = GetRunString(cmd, roomModel, platform);

                        break;
                    }
                case EPayloadType.CSetValue:
                    {
                        // The set-value formatter takes the room model first and the command
                        // second, and it is the only decoding path here that forwards the kernel
                        // into the location and property lookups.
                        result = GetSetValueString(roomModel, cmd, platform, kernel);

                        break;
                    }
                case EPayloadType.CQuit:
                    {
                        result = EnumDescription.GetDescription(TimpCommandId.QUIT);

                        break;
                    }
                // CApplication is written as the EXIT keyword, not as a keyword named after the
                // payload.
                case EPayloadType.CApplication:
                    {
                        result = EnumDescription.GetDescription(TimpCommandId.EXIT);
                        break;
                    }
                // Only the CAMERA keyword is written; the payload is not decoded here.
                // CSetManualCameraPreset below does decode its payload.
                case EPayloadType.CManualCameraCmd:
                    {
                        result = EnumDescription.GetDescription(TimpCommandId.CAMERA);
                        break;
                    }
                case EPayloadType.CRestartSystem:
                    {
                        result = EnumDescription.GetDescription(TimpCommandId.RESTART);
                        break;
                    }
                case EPayloadType.CPeqFilterCmd:
                    {
                        // The filter formatters share one shape: a set keyword, the location,
                        // FilterType and its name, then comma-separated property values, each
                        // passed through SnapValueInRange.
                        result = GetPeqFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CNotchFilterCmd:
                    {
                        result = GetNotchFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CPassFilterCmd:
                    {
                        result = GetPassFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CCrossoverFilterCmd:
                    {
                        result = GetCrossoverFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CHornFilterCmd:
                    {
                        result = GetHornFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CShelvingFilterCmd:
                    {
                        result = GetShelveFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CClearFilter:
                    {
                        // Clearing a filter has no keyword of its own and is written as setting
                        // FilterType to None on the location.
                        result = GetClearFilterCmd(roomModel, cmd, platform); break;
                    }
                case EPayloadType.CSetRelativeValue:
                {
                    result = GetSetRelativeValueString(roomModel, cmd, platform);
                    break;
                }
                case EPayloadType.CRamp:
                {
                    result = GetRampString(roomModel, cmd, platform);
                    break;
                }
                case EPayloadType.CSetManualCameraPreset:
                {
                    // This formatter needs the kernel to find camera names; when BinaryToText was
                    // called without one, the result is an empty string.
                    result = GetManualCameraPresetCmdString(roomModel, cmd, platform, kernel);
                    break;
                }
                // These payloads are protocol and session messages with no text form. They fall
                // through to the break and leave the result empty, and they are not logged.
                case EPayloadType.CNull:
                case EPayloadType.CGetBurn:
                case EPayloadType.CGetIP:
                case EPayloadType.CGetScript:
                case EPayloadType.CGetSerial:
                case EPayloadType.CJoin:
                case EPayloadType.CLogin:
                case EPayloadType.CMacro:
                case EPayloadType.CMacroSet:
                case EPayloadType.CReload:
                case EPayloadType.CRenewScript:
                case EPayloadType.CRequest:
                case EPayloadType.CResponseBurn:
                case EPayloadType.CResponseIP:
                case EPayloadType.CResponseScript:
                case EPayloadType.CResponseSerial:
                case EPayloadType.CSaveIP_Scratch:
                case EPayloadType.CSaveIP_Flash:

                case EPayloadType.CSubscriptionNotify:
                case EPayloadType.CSubscriptionNotifyAcknowledge:
                case EPayloadType.CSubscriptionStart:
                case EPayloadType.CSubscriptionStop:
                case EPayloadType.CDevInfoRequest:
                case EPayloadType.CDevInfoCapsResponse:
                case EPayloadType.CDevInfoValueResponse:
                case EPayloadType.CDevInfoModelResponse:

                    break;
                    // Any payload id not named above is logged as an unknown command with its enum
                    // description, and the empty result is returned.
                    default:

                    LogError(Properties.Resources.UnknownCommand,EnumDescription.GetDescription((EPayloadType)cmd.CmdID));
                    break;
            }

            return result;
        }
        private static void LogError(string format, params object[] args)
        {
            // The first argument always goes through string.Format, even when no arguments are
            // passed, so a literal message containing a brace would throw FormatException instead
            // of being logged.
            string logText = string.Format(format, args);
            MyDebug.WriteLine("BinaryProcessor", "LogError", logText, LogLevel.Error);
        }

        private static string GetClearFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {

            // The output looks like "<set keyword> <location> FilterType None". When the payload
            // is not a CClearFilter, the builder stays empty and an empty string is returned.
            var sb = new StringBuilder();

            if (Decoder.FromCCommand(cmd) is CClearFilter clearCmd)
            {
                // TimpCommandId.CLEAR is passed as the command id, but the set keyword is what
                // gets written.
                var locIdStr = GetLocationString(roomModel, TimpCommandId.CLEAR, clearCmd.GroupID, clearCmd.GroupName, clearCmd.LocationID, platform);
                sb.AppendFormat("{0} {1} {2} {3}", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, NONE);
            }

            return sb.ToString();

        }

        /// <summary>
        /// Writes "&lt;set&gt; &lt;location&gt; FilterType &lt;type&gt;, Frequency &lt;f&gt;,
        /// FilterGain &lt;g&gt;, Enable &lt;True|False&gt;". The filter type comes from the
        /// payload's Type byte; the ranges and precision come from the constants declared on
        /// CShelvingFilterCmd.
        /// </summary>
        private static string GetShelveFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            var eFilterType = default(EFilterType);
            var sb = new StringBuilder();
            var shelveType = typeof(CShelvingFilterCmd);

            // When the payload is not a shelving filter, the empty builder is returned as an empty
            // string.
            if (!(Decoder.FromCCommand(cmd) is CShelvingFilterCmd shelveCmd))
            {
                return sb.ToString();
            }
            
            eFilterType = (EFilterType)shelveCmd.Type;
            var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, shelveCmd.GroupID, shelveCmd.GroupName, shelveCmd.LocationID, platform);
            sb.AppendFormat("{0} {1} {2} {3}, ", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, EnumDescription.GetDescription(eFilterType));
            var propertyConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(shelveType, FREQUENCY);
            // The raw frequency passes through SnapValueInRange. The "F{Precision}" format then
            // prints exactly Precision decimals: with Precision 1, a frequency of 1000 prints as
            // "1000.0".
            var freq = propertyConstants.SnapValueInRange(shelveCmd.Frequency);
            // The En-us culture forces a period as the decimal separator. Under a culture such as
            // de-DE, 1000.0 would print as "1000,0", and SplitBySpaceAndComma in
            // TranslateToIRCommand would cut it into two tokens when the text is parsed back.
            sb.AppendFormat("{0} {1}", FREQUENCY, freq.ToString($"F{propertyConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            var gainConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(shelveType, FILTERGAIN);
            var gain = gainConstants.SnapValueInRange(shelveCmd.FilterGain);
            sb.AppendFormat("{0} {1}", FILTERGAIN, gain.ToString($"F{gainConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            // Enable is snapped as a byte and then passed to Convert.ToBoolean, so 0 prints
            // "False" and any non-zero value prints "True".
            var enabled = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(shelveType, ENABLE).SnapValueInRange(shelveCmd.Enable));
            sb.AppendFormat("{0} {1}", ENABLE, enabled.ToString());

            return sb.ToString();

        }

        /// <summary>
        /// The filter type written is always LowPass, whatever the payload holds, and only
        /// Frequency and Enable follow it.
        /// </summary>
        private static string GetHornFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            var sb = new StringBuilder();

            if (!(Decoder.FromCCommand(cmd) is CHornFilterCmd hornCmd))
            {
                return sb.ToString();
            }

            var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, hornCmd.GroupID, hornCmd.GroupName, hornCmd.LocationID, platform);

            // The horn command carries no Type field that is read here, so the fixed LowPass
            // description is what the text round trip gets.
            sb.AppendFormat("{0} {1} {2} {3}, ", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, EnumDescription.GetDescription(EFilterType.LowPass));

            
            var hornType = typeof(CHornFilterCmd);

            var propertyConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(hornType, FREQUENCY);
            var frequency = propertyConstants.SnapValueInRange(hornCmd.Frequency);
            sb.AppendFormat("{0} {1}", FREQUENCY, frequency.ToString($"F{propertyConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            var enabled = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(hornType, ENABLE).SnapValueInRange(hornCmd.Enable));
            sb.AppendFormat("{0} {1}", ENABLE, enabled.ToString());

            return sb.ToString();

        }
        /// <summary>
        /// The filter type comes from the payload. Then come Frequency, an integer Slope,
        /// FilterSubType and Enable, in that order.
        /// </summary>
        private static string GetCrossoverFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            var sb = new StringBuilder();
            if (!(Decoder.FromCCommand(cmd) is CCrossoverFilterCmd crossoverCmd))
            {
                return sb.ToString();
            }

            var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, crossoverCmd.GroupID, crossoverCmd.GroupName, crossoverCmd.LocationID, platform);

            sb.AppendFormat("{0} {1} {2} {3}, ", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, EnumDescription.GetDescription((EFilterType)crossoverCmd.Type));
            var crossoverType = typeof(CCrossoverFilterCmd);

            var propertyConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(crossoverType, FREQUENCY);
            var freq = propertyConstants.SnapValueInRange(crossoverCmd.Frequency);
            sb.AppendFormat("{0} {1}", FREQUENCY, freq.ToString($"F{propertyConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            // Slope is snapped as a decimal, and the try block below turns it into a whole number
            // before it is written.
            var slope = ModelWalker.GetPropertyConstantsFromParent<decimal>(crossoverType, SLOPE).SnapValueInRange(crossoverCmd.Slope);

            /**
             Due to a bug for Utah 1.4 and 1.5 this could be a float because we tried to to decode the 
             Telvevan internal slope value. Internally the bug has been fixed. 
             this code is needed to make it work correctly when the bug is used.
             Note: the value gets reencoded into binary when clicked on the property graph.
             */
            int multipliedValue = 0;
            try
            {
                // Convert.ToInt32(decimal) rounds to the nearest integer, with halves going to the
                // even neighbour: 12.5 becomes 12, 13.5 becomes 14, and 12.6 becomes 13.
                multipliedValue = Convert.ToInt32(slope);
            }
            catch (Exception e)
            {
                // Conversion failures, such as a value beyond the int range, are logged here, and
                // multipliedValue keeps 0, so the text reads "Slope 0".
                MyDebug.WriteLine("BinaryProcessor", "GetCrossoverFilterCmd", "Error " + e.ToString(), LogLevel.Error);
            }
            sb.AppendFormat("{0} {1}", SLOPE, multipliedValue.ToString(new CultureInfo("En-us")));
            sb.Append(", ");
            // The subtype's constants are read as ushort.
            var constSubType = ModelWalker.GetPropertyConstantsFromParent<ushort>(crossoverType, "FilterSubType");
            var subType = constSubType.SnapValueInRange(crossoverCmd.FilterSubType);
            // The snapped number is turned into text and resolved through EnumDescription.ValueOf
            // for EHighOrLowPassType; the result is what appears after "FilterSubType".
            sb.AppendFormat("FilterSubType {0}", EnumDescription.ValueOf<EHighOrLowPassType>(subType.ToString()));
            sb.Append(", ");
            var enabled = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(crossoverType, ENABLE).SnapValueInRange(crossoverCmd.Enable));
            sb.AppendFormat("{0} {1}", ENABLE, enabled.ToString());

            return sb.ToString();

        }
        /// <summary>
        /// Same layout as the shelving filter, minus the gain: the type from the payload, then
        /// Frequency and Enable.
        /// </summary>
        private static string GetPassFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            var sb = new StringBuilder();
            if (!(Decoder.FromCCommand(cmd) is CPassFilterCmd passCmd))
            {
                return sb.ToString();
            }

            var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, passCmd.GroupID, passCmd.GroupName, passCmd.LocationID, platform);

            sb.AppendFormat("{0} {1} {2} {3}, ", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, EnumDescription.GetDescription((EFilterType)passCmd.Type));
            
            var passType = typeof(CPassFilterCmd);
            var propertyConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(passType, FREQUENCY);
            var freq = propertyConstants.SnapValueInRange(passCmd.Frequency);
            sb.AppendFormat("{0} {1}", FREQUENCY, freq.ToString($"F{propertyConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            var enabled = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(passType, ENABLE).SnapValueInRange(passCmd.Enable));
            sb.AppendFormat("{0} {1}", ENABLE, enabled.ToString());

            return sb.ToString();

        }
        /// <summary>
        /// The filter type is always written as Notch. Frequency, Bandwidth and Enable follow, each
        /// with the precision of its own constants.
        /// </summary>
        private static string GetNotchFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            var sb = new StringBuilder();
            if (!(Decoder.FromCCommand(cmd) is CNotchFilterCmd notchCmd))
            {
                return sb.ToString();
            }

            var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, notchCmd.GroupID, notchCmd.GroupName, notchCmd.LocationID, platform);

            sb.AppendFormat("{0} {1} {2} {3}, ", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, EnumDescription.GetDescription(EFilterType.Notch));
            
            var notchType = typeof(CNotchFilterCmd);

            var propertyConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(notchType, FREQUENCY);
            var freq = propertyConstants.SnapValueInRange(notchCmd.Frequency);
            sb.AppendFormat("{0} {1}", FREQUENCY, freq.ToString($"F{propertyConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            var bandwidthConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(notchType, BANDWIDTH);
            // Bandwidth has its own constants, so its decimal count can differ from the
            // frequency's. For example, Precision 2 turns 0.333 into "0.33".
            var bandwidth = bandwidthConstants.SnapValueInRange(notchCmd.Bandwidth);
            sb.AppendFormat("{0} {1}", BANDWIDTH, bandwidth.ToString($"F{bandwidthConstants.Precision}", new CultureInfo("En-us")));
            sb.Append(", ");
            var enabled = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(notchType, ENABLE).SnapValueInRange(notchCmd.Enable));
            sb.AppendFormat("{0} {1}", ENABLE, enabled.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// PEQ writes Frequency, FilterGain, Bandwidth and Enable, all read from the CPeqFilterCmd
        /// constants, after a fixed PEQ filter type.
        /// </summary>
        private static string GetPeqFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform )
        {
            var sb = new StringBuilder();
            if (Decoder.FromCCommand(cmd) is CPeqFilterCmd peqCmd)
            {
                var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, peqCmd.GroupID, peqCmd.GroupName, peqCmd.LocationID, platform);
                // Unlike the other filter headers, this one ends in a comma with no space. The
                // parser splits on both characters, so "PEQ,Frequency" still yields two tokens.
                sb.AppendFormat("{0} {1} {2} {3},", EnumDescription.GetDescription(TimpCommandId.SET), locIdStr, FILTERTYPE, EnumDescription.GetDescription(EFilterType.PEQ));


                var peqType = typeof(CPeqFilterCmd);
                var propertyConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(peqType, FREQUENCY);
                var freq = propertyConstants.SnapValueInRange(peqCmd.Frequency);
                sb.AppendFormat("{0} {1}", FREQUENCY, freq.ToString($"F{propertyConstants.Precision}", new CultureInfo("En-us")));
                sb.Append(", ");

                var gainConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(peqType, FILTERGAIN);
                var gain = gainConstants.SnapValueInRange(peqCmd.FilterGain);
                sb.AppendFormat("{0} {1}", FILTERGAIN, gain.ToString($"F{gainConstants.Precision}", new CultureInfo("En-us")));
                // AppendFormat with a format that has no placeholders appends the text unchanged,
                // the same as Append.
                sb.AppendFormat(", ");

                var bandwidthConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(peqType, BANDWIDTH);
                var bandwidth = bandwidthConstants.SnapValueInRange(peqCmd.Bandwidth);
                sb.AppendFormat("{0} {1}", BANDWIDTH, bandwidth.ToString($"F{bandwidthConstants.Precision}", new CultureInfo("En-us")));
                sb.Append(", ");

                var enabled = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(peqType, ENABLE).SnapValueInRange(peqCmd.Enable));
                sb.AppendFormat("{0} {1}", ENABLE, enabled.ToString());
            }
            return sb.ToString();
        }


        /// <summary>
        ///  returns a specific widget membership.
        ///  Note: parsing of text is using TRCommand in WidgetControlElementToTRCommand for the search to work.
        ///  
        /// </summary>
        /// <param name="roomModel"></param>
        /// <param name="cmdId"></param>
        /// <param name="groupId"></param>
        /// <param name="groupName"></param>
        /// <param name="cLocationID"></param>
        /// <param name="platform"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        private static string GetLocationString
        (
            IRoomResources roomModel,
            TimpCommandId cmdId,
            uint groupId,
            string groupName,
            CLocationID cLocationID,
            UtahPlatforms platform,
            Kernel kernel = null
        )
        {
            // There are three routes to the result. With no group name, the location string from
            // ModelWalker is returned as it is. When the group name still exists in the model, the
            // name is kept, and for deeper IDs the text from the location's first period onward is
            // added. When the name is gone, the group is found by ID and its current name is used,
            // or "Unknown group name" if the ID is not found either.
            var stringBuilder = new StringBuilder();

            // This string is built from the location ID alone, for example "GC_Group2.DSP1"; the
            // branches below only reuse its suffix after the first period.
            var locIdStr = ModelWalker.LocationIDToString(roomModel, cLocationID, platform, kernel);

            // Query commands always pass an empty group name, so they always take the final else
            // branch.
            if (!string.IsNullOrWhiteSpace(groupName))
            {
                // this could be an older group name that is different. 
                // need to check the group names and use the old name incase the widget membership is pointing to the old group in Utah 1.5.
                if (roomModel.GetComponentGroup(groupName) == null)
                {
                    // if previous conditional fails then we need to find this component group with the othr mechanism
                    // we return Unknown only when you can't dimi the legit name.
                    var gc = roomModel.GetComponentGroupByID(groupId);
                    if (gc == null)
                    {
                        // The set and relative-set formatters compare the result with this exact
                        // text to decide that the target is unknown, so the string has to be kept
                        // identical in all three places.
                        stringBuilder.AppendFormat("{0}", "Unknown group name");
                    }
                    else
                    {
                        // This is used to split "GC_Group2.DSP1" to match the delimeter of a component group and a 
                        // decimal.
                        var locStr = locIdStr.Split('.');

                        // No specific id follows the group name
                        if (locStr.Length < 2)
                        {
                            // With no period in the location string, only the group's current name
                            // is written.
                            stringBuilder.AppendFormat("{0}", gc.Name);
                        }
                        // This means we definitely have a string and a numeric specific id.
                        // Handled the case where a the connector has the specificId 0
                        else if (locStr.Length == 2)
                        {
                            // With three or more parts, neither branch runs and the method returns
                            // an empty string. Callers then treat the target as unknown.
                            stringBuilder.AppendFormat("{0}.{1}", gc.Name,locStr[1]);
                        }
                    }
                }
                else
                {
                    // this can be an the same
                    // GroupName is ADV for this cmd.
                    if (cLocationID.IDNode.Length < 3)
                    {
                        stringBuilder.AppendFormat("{0}", groupName);
                    }
                    else
                    {
                        // we chop out the prefix to construct the structure
                        // we need ADV remains then we capture .DSP1 substring only and return it. 
                        var lastPeriodIndex = locIdStr.IndexOf(".");
                        // IndexOf finds the first period, so everything from there to the end is
                        // kept: groupName "ADV" with "GC_Group2.DSP1" gives "ADV.DSP1", and
                        // "X.A.B" gives "ADV.A.B".
                        if (lastPeriodIndex != -1)
                        {
                            stringBuilder.AppendFormat("{0}{1}", groupName, locIdStr.Substring(lastPeriodIndex));
                            
                        }
                        // this is the fallback default if we have a groupname and not the true special id elements.
                        else
                        {
                            stringBuilder.AppendFormat("{0}", groupName);
                        }
                    }
                }
            }
            else
            {
                stringBuilder.AppendFormat("{0}", locIdStr);
            }

            return stringBuilder.ToString();
        }


        private static string GetQueryValueString(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform)
        {
            // Produces "<echo-on keyword> <location> <property name>". It returns null, not an
            // empty string, when the payload is not a CGetValue.
            if (Decoder.FromCCommand(cmd) is CGetValue getCmd)
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("{0} ", EnumDescription.GetDescription(TimpCommandId.ECHO_ON));

                // An empty group name is passed, so the location is always ModelWalker's plain
                // string for the location ID.
                var locIdStr = GetLocationString(roomModel, TimpCommandId.TEST, getCmd.GroupID, string.Empty, getCmd.LocationID, platform);
                stringBuilder.AppendFormat("{0} ", locIdStr);

                // A missing name map is replaced with an empty NameMap, so the checks below see
                // blank fields instead of a null reference.
                var nameMap = ModelWalker.GetPropertyNameFromIdType(roomModel, locIdStr, getCmd.PropertyID, getCmd.PropertyTypeID) ?? new NameMap();

                // Both branches append RmrName; the Alias check only decides whether a missing
                // RmrName gets logged. The alias itself is never written by this method.
                if (string.IsNullOrWhiteSpace(nameMap.Alias))
                {
                    if (string.IsNullOrWhiteSpace(nameMap.RmrName))
                    {
                        LogError("[BinaryProcessor][GetQueryValueString] Could not find property name for set command TRANSLATION FAILURE");
                    }
                    else
                    {
                        stringBuilder.Append(nameMap.RmrName);
                    }
                }
                else
                {
                    stringBuilder.Append(nameMap.RmrName);
                }

                return stringBuilder.ToString();
            }
            return null;
        }
        
        /// <summary>
        ///     Converts a set value cmd to its text version.
        /// </summary>
        /// <returns></returns>
        public static string GetSetValueString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform, Kernel kernel = null)
        {
            // pi and targetPropertyName stay at their defaults unless a property name is resolved.
            // The display type then stays null and is passed along as null.
            PropertyInfo pi = null;
            var targetPropertyName = string.Empty;
            
            var sb = new StringBuilder();
            
            if (Decoder.FromCCommand(cmd) is CSetValue setCmd)
            {
                // Produces "<set keyword> <location> <property name> <value>". Each later part is
                // skipped, or replaced by an unknown marker from the resources, when it cannot be
                // resolved.
                sb.AppendFormat("{0} ", EnumDescription.GetDescription(TimpCommandId.SET));
                var locIdStr = GetLocationString(roomModel, TimpCommandId.SET, setCmd.GroupID, setCmd.GroupName, setCmd.LocationID, platform, kernel);
                sb.AppendFormat("{0} ", locIdStr);

                // Property decoding runs only when the property id is non-zero and the location
                // resolved to something other than the "Unknown group name" marker. Otherwise, the
                // target is written as unknown and the command is left as it was.
                if (setCmd.PropertyID != 0 && !String.IsNullOrWhiteSpace(locIdStr) && !locIdStr.Equals("Unknown group name"))
                {
                    // The name map is found from the location text together with the numeric
                    // property ID and type ID, so the location string has to be the resolved one
                    // built above.
                    var nameMap = ModelWalker.GetPropertyNameFromIdType(roomModel, locIdStr, setCmd.PropertyID, setCmd.PropertyTypeID, kernel);

                    if (nameMap == null)
                    {
                        nameMap = new NameMap();
                    }

                    // An alias is preferred over RmrName as the name written to the text and used
                    // for the PropertyInfo lookup.
                    if (!string.IsNullOrWhiteSpace(nameMap.Alias))
                    {
                        targetPropertyName = nameMap.Alias;
                    }
                    else if (!string.IsNullOrWhiteSpace(nameMap.RmrName))
                    {
                        targetPropertyName = nameMap.RmrName;
                    }
                    else
                    {
                        // The unknown-property marker is appended, and targetPropertyName stays
                        // empty. The value is still decoded below, but the switch then takes the
                        // default branch with RmrName.
                        sb.Append(" " + CommonResources.Properties.Resources.UnknownPropertyID);
                        LogError("[BinaryProcessor][GetSetValueString] Could not find property name for set command TRANSLATION FAILURE");
                    }

                    if (!String.IsNullOrWhiteSpace(targetPropertyName))
                    {
                        sb.AppendFormat("{0}", targetPropertyName);
                        // The PropertyInfo is found by name at the resolved location, and its
                        // display type later steers value formatting for booleans and integers.
                        pi = ModelWalker.GetPropertyInfoAtLocation(roomModel, locIdStr, targetPropertyName, kernel);
                    }

                    ModelWalker.GetPropertyInfoAtLocation(roomModel, locIdStr, targetPropertyName);

                    Type displayType = null;

                    if (pi != null)
                    {
                        displayType = ReflectionHelpers.GetDisplayType(pi);
                    }
                    else

                    {
                        LogError("[BinaryProcessor][GetSetValueString] Could not find property for set command TRANSLATION FAILURE");
                    }

                    // PropertyTypeID doubles as the EDataType that picks the formatting branch in
                    // GetDataDrivenPropertyString.
                    var eum = (EDataType) setCmd.PropertyTypeID;

                    // Used to stop early and just display the code str because we had a property that we couldn't decode 
                    var obj = C1Packet.BytesToObject(setCmd.PropertyTypeID, setCmd.ValueArray);

                    // When the value bytes cannot be turned into an object, nothing is written
                    // after the property name.
                    if (obj != null)
                    {
                        // The switch keys on the name that was written, which is the alias when
                        // one exists, so these special cases match only when that name is exactly
                        // "ChannelSourceID", "ChannelDeliveryID", "LastMic" or "MaxMics".
                        switch (targetPropertyName)
                        {
                            case "ChannelSourceID":
                            case "ChannelDeliveryID":

                                // Source and delivery IDs are written as the names of the
                                // components they point to, not as numbers.
                                sb = LookupValueName(sb, roomModel, targetPropertyName, eum, obj,displayType);

                                break;
                            case "LastMic":
                                {
                                    // The enum members are converted to uint so they can be
                                    // compared with the decoded value.
                                    var offValue = Convert.ToUInt32(ELastPriorityMicValue.Off);
                                    var lastOnValue = Convert.ToUInt32(ELastPriorityMicValue.LastOn);

                                    // uint.Equals(object) is true only when obj is a boxed uint
                                    // with the same value; a value decoded as any other numeric
                                    // type matches neither case and goes on to LookupValueName.
                                    if (offValue.Equals(obj))
                                    {
                                        sb.AppendFormat(" Off");
                                    }
                                    else if (lastOnValue.Equals(obj))
                                    {
                                        sb.AppendFormat(" LastOn");
                                    }
                                    else
                                    {
                                        sb = LookupValueName(sb, roomModel, targetPropertyName, eum, obj,displayType);
                                    }

                                    break;
                                }
                            case "MaxMics":
                                {
                                    // The byte.Equals check matches only a boxed byte equal to
                                    // 255, which is written as "All". Every other value is written
                                    // as its ToString text.
                                    byte unlimitedMaxMic = 255;
                                    if (unlimitedMaxMic.Equals(obj))
                                    {
                                        sb.Append(" All");
                                    }
                                    else
                                    {
                                        sb.AppendFormat(" " + obj.ToString());
                                    }

                                    break;
                                }
                            default:
                                // Constraints for the value are looked up under RmrName, even when
                                // the alias was the name written.
                                sb = GetDataDrivenPropertyString(sb, roomModel, locIdStr, nameMap.RmrName,
                                    eum, obj,displayType, kernel);
                                break;
                        }
                    }

                }
                else
                {
                    // This is reached when the property ID is zero, or when the location is empty
                    // or the unknown-group marker; the unknown-target marker follows the location.
                    sb.Append(" " + CommonResources.Properties.Resources.UnknownTargerID);
                    LogError("[BinaryProcessor][GetSetValueString] Could not find object for set command TRANSLATION FAILURE");
                }
            }

            return sb.ToString();
        }
        
        
        private static string GetManualCameraPresetCmdString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform, Kernel kernel)
        {
            // The camera name can only be found through the kernel, so without one, or without a
            // command, the result is an empty string.
            if (kernel == null || cmd == null)
            {
                return string.Empty;
            }
            
            var stringBuilder = new StringBuilder();

            
            var cCommand = Decoder.FromCCommand(cmd);
            // The preset payload decodes as a CManualCameraCmd. Any other decoded type leaves the
            // builder empty.
            if (cCommand is CManualCameraCmd setManualCameraCmd)
            {
                stringBuilder.AppendFormat("{0} ", EnumDescription.GetDescription(TimpCommandId.RunCmd));
                stringBuilder.AppendFormat("{0} ", EnumDescription.GetDescription(ERunCmdType.SetPresetManualCamera));

                // The first camera whose LocationID equals the command's LocationID under ==
                // supplies the name.
                var cameraProps = kernel.GetAllCameras()
                    .Where(cameraprops => cameraprops.LocationID == setManualCameraCmd.LocationID)
                    .FirstOrDefault();
                // When no camera matches, the name is left out and the text reads "<run keyword>
                // <preset type> <number>".
                if (cameraProps != null)
                {
                    var cameraName = cameraProps.Camera.Name;
                    stringBuilder.AppendFormat("{0} ", cameraName);
                }
                
                stringBuilder.AppendFormat("{0}", setManualCameraCmd.Number.ToString());

            }

            return stringBuilder.ToString();
        }
        
        
        private static string GetRampString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            var sb = new StringBuilder();
            
            // Produces "<ramp keyword> <location> TargetGain <g>, RampRate <r>". The comma lets
            // the parser split the two pairs, and a payload that is not a CRamp gives an empty
            // string.
            if (Decoder.FromCCommand(cmd) is CRamp rampCmd)
            {
                sb.AppendFormat("{0} ", EnumDescription.GetDescription(TimpCommandId.RAMP));
                var locIdStr = GetLocationString(roomModel, TimpCommandId.RAMP, rampCmd.GroupID, rampCmd.GroupName, rampCmd.LocationID, platform);
                sb.AppendFormat("{0} ", locIdStr);

                // Ramp values are written as en-US, as the filter values are.
                sb.AppendFormat(new CultureInfo("En-us"), "TargetGain {0}, RampRate {1}", rampCmd.TargetGain, rampCmd.RampRate);
                
            }

            return sb.ToString();
        }
        
        /// <summary>
        /// Converts a set relative value cmd.
        /// </summary>
        /// <param name="roomModel"></param>
        /// <param name="cmd"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        private static string GetSetRelativeValueString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
        {
            // This follows the same steps as GetSetValueString, but uses the DELTA keyword, passes
            // no kernel, and has no LastMic or MaxMics cases.
            var targetPropertyName = string.Empty;
            PropertyInfo pi = null;
            
            var sb = new StringBuilder();
            
            if (Decoder.FromCCommand(cmd) is CSetRelativeValue setCmd)
            {
                sb.AppendFormat("{0} ", EnumDescription.GetDescription(TimpCommandId.DELTA));
                var locIdStr = GetLocationString(roomModel, TimpCommandId.DELTA, setCmd.GroupID, setCmd.GroupName, setCmd.LocationID, platform);
                sb.AppendFormat("{0} ", locIdStr);

                if (setCmd.PropertyID != 0 && !String.IsNullOrWhiteSpace(locIdStr) && !locIdStr.Equals("Unknown group name"))
                {
                    var nameMap = ModelWalker.GetPropertyNameFromIdType(roomModel, locIdStr, setCmd.PropertyID, setCmd.PropertyTypeID) ?? new NameMap();

                    // Both the alias branch and the no-alias branch take RmrName, so here the
                    // written name and the lookup name are always RmrName.
                    if (string.IsNullOrWhiteSpace(nameMap.Alias))
                    {
                        if (!string.IsNullOrWhiteSpace(nameMap.RmrName))
                        {
                            targetPropertyName = nameMap.RmrName;
                        }
                        else
                        {
                            sb.Append(" " + CommonResources.Properties.Resources.UnknownPropertyID);
                            LogError("[BinaryProcessor][GetSetRelativeValueString] Could not find property name for set command TRANSLATION FAILURE");
                        }
                    }
                    else
                    {
                        targetPropertyName = nameMap.RmrName;
                    }

                    if (!String.IsNullOrWhiteSpace(targetPropertyName))
                    {
                        sb.AppendFormat("{0}", targetPropertyName);
                        pi = ModelWalker.GetPropertyInfoAtLocation(roomModel, locIdStr, targetPropertyName);
                    }

                    Type displayType = null;

                    if (pi != null)
                    {
                        displayType = ReflectionHelpers.GetDisplayType(pi);
                    }
                    else
                    {
                        LogError("[BinaryProcessor][GetSetRelativeValueString] Could not find property for set command TRANSLATION FAILURE");
                    }

                    var eum = (EDataType) setCmd.PropertyTypeID;

                    // Used to stop early and just display the code str because we had a property that we couldn't decode 
                    var obj = C1Packet.BytesToObject(setCmd.PropertyTypeID, setCmd.ValueArray);

                    if (obj != null)
                    {
                        switch (targetPropertyName)
                        {
                            case "ChannelSourceID":
                            case "ChannelDeliveryID":

                                sb = LookupValueName(sb, roomModel, targetPropertyName, eum, obj,displayType);
                             break;
                            default:
                                // Unlike the set formatter, constraints are looked up under
                                // targetPropertyName and no kernel is passed.
                                sb = GetDataDrivenPropertyString(sb, roomModel, locIdStr, targetPropertyName,
                                    eum, obj,displayType);
                                break;
                        }

                    }

                }
                else
                {
                    sb.Append(" " + CommonResources.Properties.Resources.UnknownTargerID);
                    LogError("[BinaryToIdealCmdTxt][GetSetRelativeValueString] Could not find object for set command TRANSLATION FAILURE");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        ///     Converts a delay cmd to a text.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private static string GetDelayString(CCommand cmd)
        {
            // Writes the delay keyword, the millisecond unit and the delay time. It returns null
            // when the payload is not a CMacroDelay, and BinaryToText passes that null on.
            if (Decoder.FromCCommand(cmd) is CMacroDelay setCmd)
            {
                return String.Format("{0} {1} {2}", EnumDescription.GetDescription(TimpCommandId.DELAY), EnumDescription.GetDescription(TimeDelayUnits.millisec), setCmd.DelayTime);
            }
            return null;
        }
        private static string GetDelaySecString(CCommand cmd)
        {
            // The seconds variant reads the Delay field instead of DelayTime, and writes the sec
            // unit description.
            if (Decoder.FromCCommand(cmd) is CMacroDelaySec setCmd)
            {
                return String.Format("{0} {1} {2}", EnumDescription.GetDescription(TimpCommandId.DELAY), EnumDescription.GetDescription(TimeDelayUnits.sec), setCmd.Delay);
            }
            return null;
        }
        /// <summary>
        ///     Converts a matrix cmd to its text version.
        /// </summary>
        /// <param name="roomModel"></param>
        /// <param name="cmd"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        private static string GetMatrixString(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform)
        {
            new PlatformEditorCmdCapability(platform, CmdEditorSupported.MatrixCommand);

            var sb = new StringBuilder();
            // The as cast gives null for any other decoded type, and the method then returns an
            // empty string.
            var matrixCmd = Decoder.FromCCommand(cmd) as CMatrixCmd; 
            if (matrixCmd != null)
            {
                var eInput = String.Empty;
                var eOutput = String.Empty;
                // With no input group name, the channel is found by ID and routable type, and an
                // unknown channel gives an empty name.
                if (String.IsNullOrWhiteSpace(matrixCmd.InputGroupName))
                {
                    eInput = GetChannelName(roomModel, matrixCmd.Crosspoint.InputChannelID, matrixCmd.Crosspoint.InputRoutableType);

                }
                else
                {
                    var ig = roomModel.GetComponentGroupByID(matrixCmd.InputGroupID);
                    // A group that still exists and has members is written under its current name.
                    // A missing or empty group falls back to the name stored in the command.
                    if (ig != null && ig.HasMembers())
                    {
                        eInput = ig.Name;
                    }
                    else
                    {
                        eInput = matrixCmd.InputGroupName;
                    }
                }

                if (String.IsNullOrWhiteSpace(matrixCmd.OutputGroupName))
                {
                    // The output side repeats the input rules, using the output channel, routable
                    // type and group fields.
                    eOutput = GetChannelName(roomModel, matrixCmd.Crosspoint.OutputChannelID, matrixCmd.Crosspoint.OutputRoutableType);
                }
                else
                {
                    var eg = roomModel.GetComponentGroupByID(matrixCmd.OutputGroupID);
                    if (eg != null && eg.HasMembers())
                    {
                        eOutput = eg.Name;
                    }
                    else
                    {
                        eOutput = matrixCmd.OutputGroupName;
                    }
                }

                // in utah, connect and diconnectdo not have attenuation or mute, 
                // we need to use unity or off in the command.           
                if (platform == UtahPlatforms.Utah2 || platform == UtahPlatforms.Utah3)
                {
                    // Any platform other than the three checked here, such as Undefined, appends
                    // nothing and returns an empty string.
                    sb = TelvevanMatrixDecode(sb, matrixCmd,eInput, eOutput);
                }
                // this has Unity and Off for Connect and Disconnect
                else if (platform == UtahPlatforms.Utah1)
                {
                    sb = GreenRiverMatrixDecode(sb, matrixCmd, eInput, eOutput);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        ///  Decodes the matrix cmd for GreenRiver
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="matrixCmd"></param>
        /// <param name="inputName"></param>
        /// <param name="outputName"></param>
        /// <returns></returns>
        private static StringBuilder GreenRiverMatrixDecode(StringBuilder sb, CMatrixCmd matrixCmd,string inputName,string outputName)
        {
            // Connect and Disconnect are told apart only by UseAttenuation: with attenuation the
            // OFF keyword is written, otherwise ON. The crosspoint type itself is not written.
            switch ((CrosspointType) matrixCmd.Crosspoint.CrosspointType)
            {
                case CrosspointType.Connect:
                case CrosspointType.Disconnect:
                    if (matrixCmd.UseAttenuation)
                    {
                        sb.AppendFormat("{0} {1} {2} {3}", EnumDescription.GetDescription(TimpCommandId.OFF),
                            EnumDescription.GetDescription(TimpCommandId.TO),
                            inputName,
                            outputName);
                    }
                    else
                    {
                        sb.AppendFormat("{0} {1} {2} {3}", EnumDescription.GetDescription(TimpCommandId.ON),
                            EnumDescription.GetDescription(TimpCommandId.TO),
                            inputName,
                            outputName);
                    }

                    break;
                default:
                    // Other crosspoint types with attenuation write the set keyword, the
                    // crosspoint type's enum name, the formatted attenuation and the mute state.
                    // Without attenuation, only the SI keyword and the two names are written.
                    if (matrixCmd.UseAttenuation)
                    {
                        sb.AppendFormat("{0} {1} {2} {3} {4}", EnumDescription.GetDescription(TimpCommandId.SET),
                            EnumDescription.GetDescription(TimpCommandId.TO),
                            inputName,
                            outputName,
                            (CrosspointType)matrixCmd.Crosspoint.CrosspointType);

                        // The attenuation is formatted using the constraints of the crosspoint's
                        // runtime type for the Attenuation property.
                        sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints(matrixCmd.Crosspoint.Attenuation, (matrixCmd.Crosspoint).GetType(), ANNTENUATION));
                        // Mute is cast to EOnOffToggle and written as that enum's description.
                        sb.AppendFormat(" {0} {1}", MUTE, EnumDescription.GetDescription((EOnOffToggle)matrixCmd.Crosspoint.Mute));
                    }
                    else
                    {
                        sb.AppendFormat("{0} {1} {2} {3}", EnumDescription.GetDescription(TimpCommandId.SI),
                            EnumDescription.GetDescription(TimpCommandId.TO),
                            inputName,
                            outputName);
                    }

                    break;
            }

            return sb;
        }
        /// <summary>
        /// Decodes Matrix Cmd for Utah2 or Utah3
        /// </summary>
        private static StringBuilder TelvevanMatrixDecode(StringBuilder sb, CMatrixCmd matrixCmd, string inputName, string outputName)
        {
            // Disconnect always becomes the OFF form. Connect becomes a set with no crosspoint
            // type name. Every other type writes its enum name after the output name. For the last
            // two, attenuation and mute are added only when their Use flags are set.
            switch ((CrosspointType) matrixCmd.Crosspoint.CrosspointType)
            {
                case CrosspointType.Disconnect:
                    sb.AppendFormat("{0} {1} {2} {3}", EnumDescription.GetDescription(TimpCommandId.OFF),
                        EnumDescription.GetDescription(TimpCommandId.TO), 
                        inputName,
                        outputName);

                    break;
                case CrosspointType.Connect:
                    // In the Connect case, the attenuation takes the fifth slot directly after the
                    // output name.
                    if (matrixCmd.UseAttenuation)
                    {
                        sb.AppendFormat("{0} {1} {2} {3} {4}", EnumDescription.GetDescription(TimpCommandId.SET),
                            EnumDescription.GetDescription(TimpCommandId.TO),
                            inputName,
                            outputName,
                            RoomrPropertyConverter.FormatValueWithConstraints(matrixCmd.Crosspoint.Attenuation, matrixCmd.Crosspoint.GetType(), ANNTENUATION));
                    }
                    else
                    {
                        sb.AppendFormat("{0} {1} {2} {3}", EnumDescription.GetDescription(TimpCommandId.SET),
                            EnumDescription.GetDescription(TimpCommandId.TO),
                            inputName,
                            outputName);
                    }

                    if (matrixCmd.UseMute)
                    {
                        sb.AppendFormat(" {0} {1}", MUTE,  EnumDescription.GetDescription((EOnOffToggle)matrixCmd.Crosspoint.Mute));

                    }
                    break;
                default:
                    sb.AppendFormat("{0} {1} {2} {3} {4}", EnumDescription.GetDescription(TimpCommandId.SET),
                        EnumDescription.GetDescription(TimpCommandId.TO),
                        inputName,
                        outputName,
                        (CrosspointType)matrixCmd.Crosspoint.CrosspointType);
                    if (matrixCmd.UseAttenuation)
                    {
                        sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints(matrixCmd.Crosspoint.Attenuation, (matrixCmd.Crosspoint).GetType(), ANNTENUATION));
                    }

                    if (matrixCmd.UseMute)
                    {
                        sb.AppendFormat(" {0} {1}", MUTE, EnumDescription.GetDescription((EOnOffToggle)matrixCmd.Crosspoint.Mute));

                    }
                    break;
            }

            return sb;
        }

        /// <summary>
        ///     Converts a run cmd to its textual version
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="roomResource"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        private static string GetRunString(CCommand cmd, IRoomResources roomResource, UtahPlatforms platform)
        {
            var sb = new StringBuilder();
            if (Decoder.FromCCommand(cmd) is CRunCommand runCmd)
            {
                // Names that contain '|' are cut down to their second part: "P1|Night" runs as
                // "Night", and "A|B|C" keeps only "B".
                var executeName = runCmd.CommandName;

                if (runCmd.CommandName.Contains("|"))
                {
                    string[] commandNames = runCmd.CommandName.Split('|');
                    // Because the name contains '|', Split returns at least two parts, so index 1
                    // always exists, though it may be empty, as for "Night|".
                    if (commandNames.Count() > 0)
                    {
                        executeName = commandNames[1];
                    }
                }
    
                // The name decides whether the command refers to a macro, a preset or an audio
                // configuration. The subroom name in the result is not used in the text.
                var whichType = WhichExecutionTypeInPartition(executeName, roomResource,platform);

                var strStart = EnumDescription.GetDescription(TimpCommandId.RunCmd);

                if (whichType == null)
                {
                    LogError("[BinaryProcessor][GetRunString] => Command Object Not Found ");
                    // A name that matches nothing in the model is still written, as "<run keyword>
                    // UnKnown Command", so the caller gets text rather than null.
                    sb.AppendFormat("{0} {1} {2}", strStart, "UnKnown", "Command");
                }
                else
                {
                    // Item1 is written by its enum member name, for example "Macro", followed by
                    // the name after any '|' cut.
                    sb.AppendFormat("{0} {1} {2}", strStart, whichType.Item1.ToString(), executeName);
                }
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Note this is super tricky because you could have a config with the same name as a macro/config/preset
        /// the macro subroom is the highest priority and then we return on it.
        /// </summary>
        /// <param name="exeucteName"></param>
        /// <param name="roomModel"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        static Tuple<ERunCmdType,string> WhichExecutionTypeInPartition(string exeucteName, IRoomResources roomModel,UtahPlatforms platform)
        {
            // Stays empty for every return except the Utah2 audio-configuration case, which fills
            // in a subroom name.
            string subroomName = string.Empty;
            
            // return the first instance
            if (roomModel.Macros.Cast<Macro>().Where(m => m.Name == exeucteName).Any())
            {
                return new Tuple<ERunCmdType, string>(ERunCmdType.Macro, subroomName);

            }
            
            else if(roomModel.RoomPresets
                .SelectMany(keypair => keypair.Value, (keypair, p) => new
                {
                    keypair,p})
                .Where(c => c.p.Name == exeucteName)
                .Select(c => new Tuple<Preset,uint>(c.p,c.keypair.Key))
                .Any())
            {
                return new Tuple<ERunCmdType, string>(ERunCmdType.Preset, subroomName);

            }

            // This query is deferred and runs again for each Any and First below, over every
            // subroom key's configurations.
            var audioConifgurations = roomModel.RoomAudioConfigurations
                .SelectMany(keypair => keypair.Value, (keypair, ac) => new
                {
                    keypair,ac})
                .Where(c => c.ac.Name == exeucteName)
                .Select(c => new Tuple<AudioConfiguration,uint>(c.ac,c.keypair.Key));
            
            // Defer to have the subroommodel take over if everything matches up
            if (platform == UtahPlatforms.Utah2)
            {
                if (audioConifgurations.Any())
                {
                    // The dictionary key of the first matching configuration is taken as the
                    // subroom ID. A configuration "Lecture" stored under key 3 leads to
                    // GetSubroom(3).
                    var firstSubRoomIdFound = audioConifgurations.First().Item2;
                    // The as cast gives null when the model is not a Subroom; a model exposing
                    // IHaveSubroomModel replaces this with its own lookup by ID.
                    var foundSubRoomTest = roomModel as Subroom;

                    if (roomModel is IHaveSubroomModel haveSubRoomModel)
                    {
                        // This is needed if it is a cloned config it's subroomid won't match the lookup index.
                        foundSubRoomTest = haveSubRoomModel.GetSubroom(firstSubRoomIdFound);
                    }
                    
                    if (foundSubRoomTest != null)
                    {
                        // On Utah2 an audio-configuration match is reported as a Preset carrying
                        // the subroom's name. If no subroom is found, the method falls through and
                        // returns null.
                        return new Tuple<ERunCmdType, string>(ERunCmdType.Preset, foundSubRoomTest.Name);
                    }
                }
            }
            else
            {
                if (audioConifgurations.Any())
                {
                    // On all other platforms a configuration match is reported as an AudioConfig
                    // with an empty subroom name.
                    return  new Tuple<ERunCmdType, string>(ERunCmdType.AudioConfig, subroomName);
                }
            }
           
            return null;
        }

        /// <summary>
        ///     Returns the name of the channel with the specified id.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="routableType"></param>
        /// <returns></returns>
        private static string GetChannelName(IRoomResources roomModel, uint id, uint routableType)
        {
            // routableType is cast straight to RoutableType. A result that is missing or is not an
            // IRoutable gives an empty name, which leaves a blank in the matrix text.
            if (ModelWalker.GetRoutableTypeByIdRoutableType(roomModel,id,(RoutableType)routableType) is IRoutable channel)
            {
                return channel.Name;
            }
            
            return string.Empty;
        }


        /// <summary>
        ///     Writes the name of the channel's source/delivery id to the stream
        /// </summary>
        /// <param name="roomModel"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyDataType"></param>
        /// <param name="value"></param>
        /// <param name="displayType"></param>
        /// <returns></returns>
        private static StringBuilder LookupValueName(StringBuilder sb, IRoomResources roomModel, string propertyName,
            EDataType propertyDataType, object value, Type displayType)
        {
            // The unboxing cast needs value to be a boxed uint; any other boxed type throws
            // InvalidCastException here.
            var id = (uint) value;
            if (id == 0)
            {
                // ID 0 stands for the connector and is written as the literal word instead of a
                // component name.
                sb.AppendFormat(" Connector");
            }
            else
            {
                var component = roomModel.GetLogicalComponent(id);
                if (component != null)
                {
                    var routable = component as IRoutable;
                    // The name is written only when the component is an input or an output
                    // routable. Any other component found by that ID adds nothing to the text.
                    if (RoutableToWChannel.IsInputObj(routable))
                    {
                        sb.AppendFormat(" {0}", component.Name);
                    }
                    else if (RoutableToWChannel.IsOutputObj(routable))
                    {
                        sb.AppendFormat(" {0}", component.Name);
                    }
                }
            }

            return sb;
        }

        /// <summary>
        ///     Writes a data driven property string to the builder
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="roomModel"></param>
        /// <param name="locIdStr"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyDataType"></param>
        /// <param name="value"></param>
        /// <param name="displayType"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        private static StringBuilder GetDataDrivenPropertyString(StringBuilder sb, IRoomResources roomModel,
            string locIdStr, string propertyName, EDataType propertyDataType, object value, Type displayType = null, Kernel kernel = null)
        {
           // Each case below unboxes value to the exact type named by propertyDataType, so the
           // object from C1Packet.BytesToObject has to match it. For example, a Float case needs a
           // boxed decimal.
           var cultureInfo = new CultureInfo("en-US", true);
           
            switch (propertyDataType)
            {
                case EDataType.Float:
                    // The constants are found by location and property name in the room model.
                    // With Precision 2, a value of 3.14159 that is already in range prints as
                    // "3.14".
                    var constRange = ModelWalker.GetPropertyConstantsFromParent<decimal>(roomModel, locIdStr, propertyName);
                    var val = new decimal(0, 0, 0, false, 1);

                    if (constRange != null)
                    {
                        val = constRange.SnapValueInRange((decimal)value);
                        sb.AppendFormat(" {0}", val.ToString($"F{constRange.Precision}", cultureInfo));
                    }
                    else
                    {
                        sb.AppendFormat(" {0}", val.ToString("F1", cultureInfo));
                    }

                    break;
                case EDataType.Boolean: // This has to be the others because the formatValueWithConstraints doesn't know about the roomModel
                    // Booleans and bytes go through the overload that also takes the kernel; the
                    // wider integer types below do not pass it.
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints<bool>((bool)value, roomModel, locIdStr, propertyName,displayType,kernel));
                    break;
                    
                // Characters are written as they are, without constraint formatting.
                case EDataType.Char:
                    sb.AppendFormat(" {0}", value);
                    break;
                
                case EDataType.UInt8:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints<byte>((byte)value, roomModel, locIdStr, propertyName, displayType,kernel));
                    break;
                case EDataType.Int16:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints((short) value, roomModel, locIdStr, propertyName, displayType));
                    break;
                
                case EDataType.Int32:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints((int) value, roomModel, locIdStr, propertyName, displayType));
                    break;
                
                case EDataType.Int64:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints((long) value, roomModel, locIdStr, propertyName, displayType));
                    break;
                
                case EDataType.UInt16:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints((ushort) value, roomModel, locIdStr, propertyName, displayType));
                    break;
                
                case EDataType.UInt32:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints((uint) value, roomModel, locIdStr, propertyName, displayType));
                    break;
                
                case EDataType.UInt64:
                    sb.AppendFormat(" {0}", RoomrPropertyConverter.FormatValueWithConstraints((ulong) value, roomModel, locIdStr, propertyName, displayType));
                    break;
                
                // Any data type not listed is written through AppendFormat's default formatting of
                // the boxed value.
                default:
                    sb.AppendFormat(" {0}", value);
                    break;
            }

            return sb;
        }
        #endregion

        public static bool ValidateStringCommand(string cmd,
            IRoomResources roomModel,
            IErrorReporter errRptr = null,
            UtahPlatforms platform = UtahPlatforms.Undefined,
            CmdEditorSupported editor = CmdEditorSupported.None,
            MacroSubroomPair? macroSubRoomPair = null,
            Config config = null,
            Kernel kernel = null)
        {
            // A fresh ErrorTrace is made when no reporter is given, so HasErrors can always be
            // checked afterwards.
            if(errRptr == null){
              errRptr = new ErrorTrace();
            }

            // A reporter that already holds errors from earlier calls makes this return false,
            // even when the command itself translates cleanly.
            IRCommand irCmd = TranslateToIRCommand(cmd, roomModel, errRptr, platform, editor, macroSubRoomPair, config,kernel);

            // Both conditions are needed, because TranslateToIRCommand can return a command while
            // also having reported errors.
            return !errRptr.HasErrors && irCmd != null;
        }

        public static CCommand ToCCommand(string cmd,
            IRoomResources roomModel,
            IErrorReporter errRptr = null,
            UtahPlatforms platform = UtahPlatforms.Undefined,
            CmdEditorSupported editor = CmdEditorSupported.None,
            MacroSubroomPair? macroSubRoomPair = null,
            Config config = null,
            Kernel kernel = null)
        {
            // A null reporter is replaced inside TranslateToIRCommand with one the caller never
            // sees. Errors are then dropped, and only a null return shows that the translation
            // failed.
            IRCommand irCmd = TranslateToIRCommand(cmd, roomModel, errRptr, platform, editor, macroSubRoomPair, config,kernel);
            if (irCmd == null)
                return null;

            // The IRCommand is encoded into the binary CCommand form that BinaryToText decodes.
            return Decoder.ToCCommand(irCmd);
        }


        /// <summary>
        /// returns null or empty when it fails, even if an exception is not thrown.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="roomModel"></param>
        /// <param name="errRpt"></param>
        /// <param name="platform"></param>
        /// <param name="editor"></param>
        /// <param name="macroSubRoomPair"></param>
        /// <param name="config"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        public static IRCommand TranslateToIRCommand(string cmd,
            IRoomResources roomModel,
            IErrorReporter errRpt = null,
            UtahPlatforms platform = UtahPlatforms.Undefined,
            CmdEditorSupported editor = CmdEditorSupported.None,
            MacroSubroomPair? macroSubRoomPair = null,
            Config config = null,
            Kernel kernel = null)
        {
            IRCommand irCmd = null;

            // Blank input returns null before any reporter is made, so a reporter supplied by the
            // caller gets no error for it.
            if (String.IsNullOrWhiteSpace(cmd))
                return null;

            if(errRpt == null){
              errRpt = new ErrorTrace();
            }

            try
            {
                // default uses the x.FromString(cmdstr) to try to find a match in the enumeration for the IRCommand Ids.
                var processor = new Processor(kernel, roomModel, errRpt, platform, editor, macroSubRoomPair, config);
                // we need to do the .ctor build the functions for the command enumeration, and the PropertyIdTypes for each command type       
                var parser = new GrammerParser(processor);

                // Splitting on both spaces and commas is why the decoders write numbers with an
                // en-US period: a comma decimal would split one value into two tokens.
                var splitCmd = SuggestionsHelper.SplitBySpaceAndComma(cmd);

                // this parses the string commands into CPacket Elements
                // by using iteration over the string which are the commands.
                if (!processor.ParseCommands(splitCmd))
                    return null;
                
                MyDebug.WriteLine("BinaryProcessor", "TranslateToIRCommand", "About to walk the tree", LogLevel.Debug);

                // this builds the IRPacket which levergaes the specifc functions
                // and returns an IRPacket of commands back 
                parser.Walk();

                // Reported errors are only logged here. The command built by the walk is still
                // returned, so callers decide on validity by checking the reporter.
                if (errRpt.HasErrors)
                {
                    foreach (var err in errRpt.Errors)
                    {
                        Slf.LoggerService.GetLogger().Debug("[MacroCommandCompilers][ToBinaryCommand] Error: " + err);
                    }
                }
                
                MyDebug.WriteLine("BinaryProcessor", "TranslateToIRCommand", $"translator.IRCmd is null? {parser.IRCmd == null}", LogLevel.Debug);

                irCmd = parser.IRCmd;
            }
            catch (Exception e)
            {
                // Any exception from parsing or walking is recorded in the reporter and not
                // rethrown, and irCmd stays null because it is assigned as the last step of the
                // try block.
                errRpt.ReportError("exception: " + e);
            }

            return irCmd;
        }

        public static string BinaryCmdToString(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform, Kernel kernel = null)
        {
            // Passes straight through to BinaryToText with the same arguments, kernel included.
            return BinaryToText(cmd, roomModel, platform, kernel);
        }
    }
}
