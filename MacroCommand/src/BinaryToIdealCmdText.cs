/*
 * Converts macro commands between their binary form (CCommand) and a text command syntax, in both
 * directions. BinaryToText switches on the payload type id and decodes the payload with
 * Decoder.FromCCommand into a typed command object. A helper then builds one line of text from a
 * command keyword, a location string from GetLocationString, and property names and values. The
 * values are snapped into their declared ranges and formatted with en-US culture, while the room
 * model supplies names for locations, properties, groups, channels and components. In the other
 * direction, TranslateToIRCommand lexes and parses the text with the ANTLR-generated
 * IdealCmdGrammar classes and walks the tree with a listener that builds an IRCommand; ToCCommand
 * encodes that result as binary, and ValidateStringCommand only checks that the parse succeeded.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;
using Common.Converters;
using System.Runtime.CompilerServices;
using Common.Helpers;
using MacroCommand.Properties;
using MacroCommand.Utils;
using Model;
using Model.Interfaces;
using WelsaTro;
using RoomRWrappers.Helper;
using ZalviVio;
using Common.Interfaces;
using Common.Utahsystem;
using MacroCommand.Utils.Wrapper;
using RoomRWrappers.Enumerations;
using Slf;
namespace MacroCommand
{
	public static class BinaryToIdealCmdText
	{
		/// <summary>
		/// Property names that serve two purposes: they are written as keywords in the text, and
		/// they are the keys ModelWalker.GetPropertyConstantsFromParent uses to read each
		/// property's range and precision from the filter command types.
		/// </summary>
		private static readonly string FILTERTYPE = "FilterType";

		private static readonly string FREQUENCY = "Frequency";

		private static readonly string SLOPE = "Slope";

		private static readonly string NONE = "None";

		private static readonly string FILTERGAIN = "FilterGain";

		private static readonly string ENABLE = "Enable";

		/// <summary>
		/// Property name handed to FormatValueWithConstraints, together with the crosspoint's
		/// runtime type, when the crosspoint attenuation is formatted.
		/// </summary>
		private static readonly string ANNTENUATION = "Attenuation";

		private static readonly string MUTE = "Mute";

		private static readonly string BANDWIDTH = "Bandwidth";

		/// <summary>
		/// Returns null for a null command and otherwise the text for the payload type. Types that
		/// only break (acknowledgements, events, name maps, scans, resets and the like) yield
		/// string.Empty, because they have no text form here. An id missing from the enum is logged
		/// and also yields string.Empty. Some helpers return null rather than empty when the
		/// payload does not decode to the expected type (query and the two delay forms), and that
		/// null is passed straight back to the caller.
		/// </summary>
		public static string BinaryToText(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform)
		{
			// Stays string.Empty for every case that only breaks, so those payloads return an
			// empty string and never null.
			string empty = string.Empty;
			if (cmd == null)
			{
				return null;
			}
			// Any numeric CmdID can be cast to the enum; a value with no matching case falls to
			// default.
			switch ((Constants.EPayloadType)cmd.CmdID)
			{
			// MACRODELAY is written as the bare Delay keyword with no duration, unlike DELAY and
			// DELAYSECF, which also write the delay time.
			case Constants.EPayloadType.MACRODELAY:
				empty = TimpCommandId.Delay.GetDescription();
				break;
			case Constants.EPayloadType.GETVALUE:
				empty = GetQueryValueString(cmd, roomModel, platform);
				break;
			case Constants.EPayloadType.DELAY:
				empty = GetDelayString(cmd);
				break;
			case Constants.EPayloadType.DELAYSECF:
				empty = GetDelaySecString(cmd);
				break;
			case Constants.EPayloadType.MATRIXCMD:
				empty = GetMatrixString(cmd, roomModel, platform);
				break;
			case Constants.EPayloadType.RUNCOMMAND:
				empty = GetRunString(cmd);
				break;
			case Constants.EPayloadType.SETVALUE:
				empty = GetSetValueString(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.REMOVEAMPORHALO:
				empty = TimpCommandId.AlertOff.GetDescription();
				break;
			case Constants.EPayloadType.CMDBUSY:
				empty = TimpCommandId.Busy.GetDescription();
				break;
			case Constants.EPayloadType.ADDAMPORHALO:
				empty = TimpCommandId.AlertOn.GetDescription();
				break;
			case Constants.EPayloadType.CLEARFILTERCMD:
				empty = GetClearFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.PEQFILTERCMD:
				empty = GetPeqFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.NOTCHFILTERCMD:
				empty = GetNotchFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.PASSFILTERCMD:
				empty = GetPassFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.CROSSOVERFILTERCMD:
				empty = GetCrossoverFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.HORNSIMFILTERCMD:
				empty = GetHornFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.SHELVINGFILTERCMD:
				empty = GetShelveFilterCmd(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.RELATIVESET:
				empty = GetSetRelativeValueString(roomModel, cmd, platform);
				break;
			case Constants.EPayloadType.RAMP:
				empty = GetRampString(roomModel, cmd, platform);
				break;
			// From here to RESET2 each type is recognised but has no text form; these break
			// without logging, so only ids outside the enum reach the error log.
			case Constants.EPayloadType.CMDACK:
				break;
			case Constants.EPayloadType.EVENTSUB:
				break;
			case Constants.EPayloadType.EVENTUNSUB:
				break;
			case Constants.EPayloadType.LR_NETWORKSCAN:
				break;
			case Constants.EPayloadType.LR_RESET:
				break;
			case Constants.EPayloadType.DEVICEIDREQUEST:
				break;
			case Constants.EPayloadType.REMOTEREQUESTINFO:
				break;
			case Constants.EPayloadType.EVENTTRIGGER:
				break;
			case Constants.EPayloadType.EVENTREADVALUE:
				break;
			case Constants.EPayloadType.GETACK:
				break;
			case Constants.EPayloadType.SETNAME:
				break;
			case Constants.EPayloadType.REMOVENAME:
				break;
			case Constants.EPayloadType.GETNAME:
				break;
			case Constants.EPayloadType.CLEARMAP:
				break;
			case Constants.EPayloadType.GETCOUNT:
				break;
			case Constants.EPayloadType.GETNAMEID:
				break;
			case Constants.EPayloadType.COPYFROM:
				break;
			case Constants.EPayloadType.COPYTO:
				break;
			case Constants.EPayloadType.CLEARALLNAMEMAPS:
				break;
			case Constants.EPayloadType.LOCALWRITE:
				break;
			case Constants.EPayloadType.REMOTEWRITE:
				break;
			case Constants.EPayloadType.REMOTEBLOCKWRITE:
				break;
			case Constants.EPayloadType.REMOTECOMMAND:
				break;
			case Constants.EPayloadType.REMOTEREQUEST:
				break;
			case Constants.EPayloadType.REMOTEGENERAL:
				break;
			case Constants.EPayloadType.NETWORKSCAN:
				break;
			case Constants.EPayloadType.RESET:
				break;
			case Constants.EPayloadType.NETWORKSCAN2:
				break;
			case Constants.EPayloadType.RESET2:
				break;
			default:
				// The Resources.UnknownCommand format gets the enum description of the raw id as
				// its argument.
				LogError(Resources.UnknownCommand, Common.Converters.EnumDescription.GetDescription((Constants.EPayloadType)cmd.CmdID));
				break;
			}
			return empty;
		}

		/// <summary>
		/// Formats the message with string.Format and writes it at error level; callers that pass a
		/// plain message and no args get the message back unchanged.
		/// </summary>
		private static void LogError(string format, params object[] args)
		{
			string text = string.Format(format, args);
			RoomRWrappers.Helper.MyDebug.WriteLine("BinaryToIdealCmdText", "LogError", text, LogLevel.Error);
		}

		/// <summary>
		/// A clear is written as setting the filter type to None at the location, e.g. "&lt;Set&gt;
		/// Amp1.Out2 FilterType None". When the payload is not a CClearFilter, the empty builder is
		/// returned.
		/// </summary>
		private static string GetClearFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CClearFilter cClearFilter)
			{
				string locationString = GetLocationString(roomModel, TimpCommandId.ClearFilter, cClearFilter.GroupID, cClearFilter.GroupName, cClearFilter.LocationID, platform);
				stringBuilder.AppendFormat("{0} {1} {2} {3}", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, NONE);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Produces "&lt;Set&gt; loc FilterType &lt;type&gt;, Frequency f, FilterGain g, Enable
		/// True|False". The filter type comes from the payload's Type field, as it does for pass
		/// and crossover filters. Horn, notch and PEQ write a fixed type instead. A payload that
		/// fails to decode returns an empty string.
		/// </summary>
		private static string GetShelveFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			// The initial EQ is replaced by the payload's type before it is used.
			EFilterType eFilterType = EFilterType.EQ;
			StringBuilder stringBuilder = new StringBuilder();
			// The constants for each property are read from the attributes of this command type,
			// so the text uses the same ranges and precision as the type declares.
			Type reflectedType = typeof(CShelvingFilterCmd);
			if (!(Common.Helpers.Decoder.FromCCommand(cmd) is CShelvingFilterCmd cShelvingFilterCmd))
			{
				return stringBuilder.ToString();
			}
			eFilterType = (EFilterType)cShelvingFilterCmd.Type;
			string locationString = GetLocationString(roomModel, TimpCommandId.Set, cShelvingFilterCmd.GroupID, cShelvingFilterCmd.GroupName, cShelvingFilterCmd.LocationID, platform);
			stringBuilder.AppendFormat("{0} {1} {2} {3}, ", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, eFilterType.GetDescription());
			RoomrPropertyConst<decimal> propertyConstantsFromParent = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FREQUENCY);
			// SnapValueInRange forces the raw frequency into the declared range before it is
			// written, so the text never shows a value the type would reject.
			decimal num = propertyConstantsFromParent.SnapValueInRange(cShelvingFilterCmd.Frequency);
			// Precision sets the number of decimals through an "F{n}" format string. For example,
			// Precision 1 with a snapped value of 1000 gives "F1" and "1000.0". The en-US culture
			// keeps the decimal separator a dot whatever the machine culture is.
			stringBuilder.AppendFormat("{0} {1}", FREQUENCY, num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)new CultureInfo("En-us")));
			stringBuilder.Append(", ");
			RoomrPropertyConst<decimal> gainConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FILTERGAIN);
			decimal gain = gainConstants.SnapValueInRange(cShelvingFilterCmd.FilterGain);
			stringBuilder.AppendFormat("{0} {1}", FILTERGAIN, gain.ToString(string.Format("F{0}", (object)gainConstants.Precision), (IFormatProvider)new CultureInfo("En-us")));
			stringBuilder.Append(", ");
			// The Enable value is cast to byte, snapped against the byte constants, then passed to
			// Convert.ToBoolean: 0 becomes False and any other value becomes True. bool.ToString
			// writes "True" or "False".
			bool value = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(reflectedType, ENABLE).SnapValueInRange((byte)cShelvingFilterCmd.Enable));
			stringBuilder.AppendFormat("{0} {1}", ENABLE, value.ToString());
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Horn filters always write the Horn filter type, followed only by frequency and enable.
		/// </summary>
		private static string GetHornFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CHornFilterCmd cHornFilterCmd)
			{
				string locationString = GetLocationString(roomModel, TimpCommandId.Set, cHornFilterCmd.GroupID, cHornFilterCmd.GroupName, cHornFilterCmd.LocationID, platform);
				stringBuilder.AppendFormat("{0} {1} {2} {3}, ", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, EFilterType.Horn.GetDescription());
				Type reflectedType = typeof(CHornFilterCmd);
				RoomrPropertyConst<decimal> propertyConstantsFromParent = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FREQUENCY);
				decimal num = propertyConstantsFromParent.SnapValueInRange(cHornFilterCmd.Frequency);
				stringBuilder.AppendFormat("{0} {1}", FREQUENCY, num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				bool value = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(reflectedType, ENABLE).SnapValueInRange((byte)cHornFilterCmd.Enable));
				stringBuilder.AppendFormat("{0} {1}", ENABLE, value.ToString());
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Crossover text is "&lt;Set&gt; loc FilterType &lt;type&gt;, Frequency f, Slope n,
		/// FilterSubType s, Enable b", with the type taken from the payload.
		/// </summary>
		private static string GetCrossoverFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CCrossoverFilterCmd cCrossoverFilterCmd)
			{
				string locationString = GetLocationString(roomModel, TimpCommandId.Set, cCrossoverFilterCmd.GroupID, cCrossoverFilterCmd.GroupName, cCrossoverFilterCmd.LocationID, platform);
				stringBuilder.AppendFormat("{0} {1} {2} {3}, ", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, ((EFilterType)cCrossoverFilterCmd.Type).GetDescription());
				Type reflectedType = typeof(CCrossoverFilterCmd);
				RoomrPropertyConst<decimal> propertyConstantsFromParent = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FREQUENCY);
				decimal num = propertyConstantsFromParent.SnapValueInRange(cCrossoverFilterCmd.Frequency);
				stringBuilder.AppendFormat("{0} {1}", FREQUENCY, num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				// The slope is snapped as a decimal and then written as a whole number.
				decimal slope = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, SLOPE).SnapValueInRange(cCrossoverFilterCmd.Slope);
				int value = 0;
				try
				{
					// Convert.ToInt32(decimal) rounds to the nearest integer and sends ties to
					// even, so 24.5 becomes 24 and 25.5 becomes 26. A value outside the int range
					// throws, which is caught below.
					value = Convert.ToInt32(slope);
				}
				catch (Exception ex)
				{
					// After a failed conversion, value stays 0 and "Slope 0" is still written, so
					// the line is always complete.
					RoomRWrappers.Helper.MyDebug.WriteLine("BinaryToIdealCmdText", "GetCrossoverFilterCmd", "Error " + ex.ToString(), LogLevel.Error);
				}
				stringBuilder.AppendFormat("{0} {1}", SLOPE, value.ToString(new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				// The subtype is snapped as a ushort, turned into its decimal digit string and
				// handed to ValueOf<EHighOrLowPassType>; the result follows a literal
				// "FilterSubType" keyword rather than a field constant.
				ushort subType = ModelWalker.GetPropertyConstantsFromParent<ushort>(reflectedType, "FilterSubType").SnapValueInRange(cCrossoverFilterCmd.FilterSubType);
				stringBuilder.AppendFormat("FilterSubType {0}", subType.ToString().ValueOf<EHighOrLowPassType>());
				stringBuilder.Append(", ");
				bool enable = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(reflectedType, ENABLE).SnapValueInRange((byte)cCrossoverFilterCmd.Enable));
				stringBuilder.AppendFormat("{0} {1}", ENABLE, enable.ToString());
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Pass filters write their type from the payload, followed by frequency and enable only.
		/// </summary>
		private static string GetPassFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CPassFilterCmd cPassFilterCmd)
			{
				string locationString = GetLocationString(roomModel, TimpCommandId.Set, cPassFilterCmd.GroupID, cPassFilterCmd.GroupName, cPassFilterCmd.LocationID, platform);
				stringBuilder.AppendFormat("{0} {1} {2} {3}, ", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, ((EFilterType)cPassFilterCmd.Type).GetDescription());
				Type reflectedType = typeof(CPassFilterCmd);
				RoomrPropertyConst<decimal> propertyConstantsFromParent = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FREQUENCY);
				decimal num = propertyConstantsFromParent.SnapValueInRange(cPassFilterCmd.Frequency);
				stringBuilder.AppendFormat("{0} {1}", FREQUENCY, num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				bool value = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(reflectedType, ENABLE).SnapValueInRange((byte)cPassFilterCmd.Enable));
				stringBuilder.AppendFormat("{0} {1}", ENABLE, value.ToString());
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Turns a location id into the text name used in commands, by way of
		/// ModelWalker.LocationIDToString. With no group name, that text is returned as it is. With
		/// a group name, a location id of fewer than three entries gives the bare group name. A
		/// longer id keeps everything from the first dot of the location text onward, behind the
		/// group name: location "Amp3.Out1" with group "Zone" gives "Zone.Out1". If the location
		/// text has no dot, the result is just the group name.
		/// </summary>
		private static string GetLocationString(IRoomResources roomModel, TimpCommandId cmdId, uint groupId, string groupName, CLocationID cLocationID, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string text = ModelWalker.LocationIDToString(roomModel, cLocationID, platform);
			if (!string.IsNullOrWhiteSpace(groupName))
			{
				if (cLocationID.Count < 3)
				{
					stringBuilder.AppendFormat("{0}", groupName);
					return stringBuilder.ToString();
				}
				// Only the first dot matters; later dots stay in the kept suffix. For example,
				// "A.B.C" with group "G" gives "G.B.C".
				int num = text.IndexOf(".");
				if (num != -1)
				{
					stringBuilder.AppendFormat("{0}{1}", groupName, text.Substring(num));
				}
				else
				{
					stringBuilder.AppendFormat("{0}", groupName);
				}
			}
			else
			{
				stringBuilder.AppendFormat("{0}", text);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Notch filters always write the Notch type, then frequency, bandwidth and enable, each
		/// snapped and formatted from this type's constants.
		/// </summary>
		private static string GetNotchFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CNotchFilterCmd cNotchFilterCmd)
			{
				string locationString = GetLocationString(roomModel, TimpCommandId.Set, cNotchFilterCmd.GroupID, cNotchFilterCmd.GroupName, cNotchFilterCmd.LocationID, platform);
				stringBuilder.AppendFormat("{0} {1} {2} {3}, ", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, EFilterType.Notch.GetDescription());

				Type reflectedType = typeof(CNotchFilterCmd);
				RoomrPropertyConst<decimal> propertyConstantsFromParent = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FREQUENCY);
				decimal num = propertyConstantsFromParent.SnapValueInRange(cNotchFilterCmd.Frequency);
				stringBuilder.AppendFormat("{0} {1}", FREQUENCY, num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				
				RoomrPropertyConst<decimal> bandwidthConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, BANDWIDTH);
				decimal bandwidth = bandwidthConstants.SnapValueInRange(cNotchFilterCmd.Bandwidth);
				stringBuilder.AppendFormat("{0} {1}", BANDWIDTH, bandwidth.ToString(string.Format("F{0}", (object)bandwidthConstants.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				bool value = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(reflectedType, ENABLE).SnapValueInRange((byte)cNotchFilterCmd.Enable));
				stringBuilder.AppendFormat("{0} {1}", ENABLE, value.ToString());
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// PEQ text carries four values in a fixed order: frequency, filter gain, bandwidth and
		/// enable. Each one uses the constants declared on CPeqFilterCmd.
		/// </summary>
		private static string GetPeqFilterCmd(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			 if (Common.Helpers.Decoder.FromCCommand(cmd) is CPeqFilterCmd cPeqFilterCmd)
			{
				string locationString = GetLocationString(roomModel, TimpCommandId.Set, cPeqFilterCmd.GroupID, cPeqFilterCmd.GroupName, cPeqFilterCmd.LocationID, platform);
				stringBuilder.AppendFormat("{0} {1} {2} {3},", TimpCommandId.Set.GetDescription(), locationString, FILTERTYPE, EFilterType.Peq.GetDescription());
				Type reflectedType = typeof(CPeqFilterCmd);
				RoomrPropertyConst<decimal> propertyConstantsFromParent = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FREQUENCY);
				decimal num = propertyConstantsFromParent.SnapValueInRange(cPeqFilterCmd.Frequency);
				stringBuilder.AppendFormat("{0} {1}", FREQUENCY, num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				RoomrPropertyConst<decimal> gainConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, FILTERGAIN);
				decimal gain = gainConstants.SnapValueInRange(cPeqFilterCmd.FilterGain);
				stringBuilder.AppendFormat("{0} {1}", FILTERGAIN, gain.ToString(string.Format("F{0}", (object)gainConstants.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.AppendFormat(", ");
				RoomrPropertyConst<decimal> bandwidthConstants = ModelWalker.GetPropertyConstantsFromParent<decimal>(reflectedType, BANDWIDTH);
				decimal bandwidth = bandwidthConstants.SnapValueInRange(cPeqFilterCmd.Bandwidth);
				stringBuilder.AppendFormat("{0} {1}", BANDWIDTH, bandwidth.ToString(string.Format("F{0}", (object)bandwidthConstants.Precision), (IFormatProvider)new CultureInfo("En-us")));
				stringBuilder.Append(", ");
				bool value = Convert.ToBoolean(ModelWalker.GetPropertyConstantsFromParent<byte>(reflectedType, ENABLE).SnapValueInRange((byte)cPeqFilterCmd.Enable));
				stringBuilder.AppendFormat("{0} {1}", ENABLE, value.ToString());
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds "&lt;Query&gt; loc property". string.Empty is passed as the group name, so the
		/// location text always comes from the location id. The property is looked up by location
		/// text, property id and type id. Returns null when the payload is not a CGetValue.
		/// </summary>
		private static string GetQueryValueString(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform)
		{
			 if (Common.Helpers.Decoder.FromCCommand(cmd) is CGetValue cGetValue)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.AppendFormat("{0} ", TimpCommandId.Query.GetDescription());
				string locationString = GetLocationString(roomModel, TimpCommandId.Get, cGetValue.GroupID, string.Empty, cGetValue.LocationID, platform);
				stringBuilder.AppendFormat("{0} ", locationString);
				NameMap propertyNameFromIdType = ModelWalker.GetPropertyNameFromIdType(roomModel, locationString, cGetValue.PropertyID, cGetValue.PropertyTypeID);
				if (propertyNameFromIdType == null)
				{
					// A missing map is swapped for an empty NameMap so that the name checks below
					// read blank strings instead of dereferencing null.
					propertyNameFromIdType = new NameMap();
				}
				// The name that is appended is the RmrName. When no name is found, only an error
				// is logged, and the result ends with the location followed by a trailing space.
				if (string.IsNullOrWhiteSpace(propertyNameFromIdType.Alias))
				{
					if (string.IsNullOrWhiteSpace(propertyNameFromIdType.RmrName))
					{
						LogError("[BinaryToIdealCmdTxt][GetSetValueString] Could not find property name for set command TRANSLATION FAILURE");
					}
					else
					{
						stringBuilder.Append(propertyNameFromIdType.RmrName);
					}
				}
				else
				{
					stringBuilder.Append(propertyNameFromIdType.RmrName);
				}
				return stringBuilder.ToString();
			}
			return null;
		}

		/// <summary>
		/// Builds "&lt;Set&gt; loc property value". The property is resolved only when the property
		/// id is nonzero and the location text is not blank. Otherwise "Unknown target id" is
		/// appended, an error is logged, and the caller's command is emptied in place. The written
		/// name prefers the Alias and falls back to the RmrName. The value text depends on the
		/// property name, with special cases for channel ids, LastMic and MaxMics.
		/// </summary>
		private static string GetSetValueString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			PropertyInfo propertyInfo = null;
			string text = string.Empty;
			StringBuilder sb = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CSetValue cSetValue)
			{
				sb.AppendFormat("{0} ", TimpCommandId.Set.GetDescription());
				string locationString = GetLocationString(roomModel, TimpCommandId.Set, cSetValue.GroupID, cSetValue.GroupName, cSetValue.LocationID, platform);
				sb.AppendFormat("{0} ", locationString);
				if (cSetValue.PropertyID != 0 && !string.IsNullOrWhiteSpace(locationString))
				{
					NameMap nameMap = ModelWalker.GetPropertyNameFromIdType(roomModel, locationString, cSetValue.PropertyID, cSetValue.PropertyTypeID);
					if (nameMap == null)
					{
						nameMap = new NameMap();
					}
					if (!string.IsNullOrWhiteSpace(nameMap.Alias))
					{
						text = nameMap.Alias;
					}
					else if (!string.IsNullOrWhiteSpace(nameMap.RmrName))
					{
						text = nameMap.RmrName;
					}
					else
					{
						sb.Append(" Unknown property id");
						LogError("[BinaryToIdealCmdTxt][GetSetValueString] Could not find property name for set command TRANSLATION FAILURE");
					}
					if (!string.IsNullOrWhiteSpace(text))
					{
						sb.AppendFormat("{0}", text);
						// The PropertyInfo found at the location under the chosen name supplies
						// the display type used in value formatting. If no name was resolved,
						// propertyInfo stays null.
						propertyInfo = ModelWalker.GetPropertyInfoAtLocation(roomModel, locationString, text);
					}
					ModelWalker.GetPropertyInfoAtLocation(roomModel, locationString, text);
					Type type = null;
					if (propertyInfo != null)
					{
						// When no property is found, type stays null and the formatters below
						// receive a null display type.
						type = propertyInfo.GetDisplayType();
					}
					else
					{
						LogError("[BinaryToIdealCmdTxt][GetSetValueString] Could not find property for set command TRANSLATION FAILURE");
					}
					Constants.EDataType eDataType = (Constants.EDataType)cSetValue.PropertyTypeID;
					// Decodes the value bytes according to the property type id; a null result
					// means no value text is appended at all.
					object obj = C1Packet.BytesToObject(cSetValue.PropertyTypeID, cSetValue.ValueArray);
					if (obj != null)
					{
						// Channel source and delivery values are component ids, so they are turned
						// into component names rather than formatted as numbers.
						if (text == "ChannelSourceID" || text == "ChannelDeliveryID")
						{
							sb = LookupValueName(sb, roomModel, text, eDataType, obj, type);
						}
						else if (text == "LastMic")
						{
							uint lastMicOff = Convert.ToUInt32(RoomRWrappers.Enumerations.LastPriorityMicValue.LastMicOff);
							uint lastMicOn = Convert.ToUInt32(RoomRWrappers.Enumerations.LastPriorityMicValue.LastMicOn);
							// uint.Equals(object) is true only when obj is a boxed uint of equal
							// value. A value decoded as another numeric type never matches here
							// and falls through to LookupValueName.
							if (lastMicOff.Equals(obj))
							{
								sb.AppendFormat(" Off");
							}
							else if (lastMicOn.Equals(obj))
							{
								sb.AppendFormat(" LastOn");
							}
							else
							{
								sb = LookupValueName(sb, roomModel, text, eDataType, obj, type);
							}
						}
						else if (text == "MaxMics")
						{
							// byte.MaxValue.Equals(obj) matches only a boxed byte equal to 255,
							// which is written as " All". Every other value, including 255 decoded
							// as a wider type, is written as its ToString text.
							if (byte.MaxValue.Equals(obj))
							{
								sb.Append(" All");
							}
							else
							{
								sb.AppendFormat(" " + obj.ToString());
							}
						}
						else
						{
							// The constants are looked up under nameMap.RmrName, even when the
							// name written above came from the Alias.
							sb = GetDataDrivenPropertyString(sb, roomModel, locationString, nameMap.RmrName, eDataType, obj, type);
						}
					}
				}
				else
				{
					sb.Append(" Unknown target id");
					LogError("[BinaryToIdealCmdTxt][GetSetValueString] Could not find object for set command TRANSLATION FAILURE");
					// Clearing the bytes, length and location changes the caller's CCommand
					// object, not a copy. After this call the command carries no payload and a new
					// empty location.
					cmd.Cmd = new byte[0];
					cmd.CmdLength = 0u;
					cmd.LocationID = new CLocationID();
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Produces "&lt;Ramp&gt; loc TargetGain x, RampRate y". The two values are written without
		/// snapping or precision, unlike the filter values. Returns an empty string when the
		/// payload is not a CRamp.
		/// </summary>
		private static string GetRampString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CRamp cRamp)
			{
				stringBuilder.AppendFormat("{0} ", TimpCommandId.Ramp.GetDescription());
				string locationString = GetLocationString(roomModel, TimpCommandId.Ramp, cRamp.GroupID, cRamp.GroupName, cRamp.LocationID, platform);
				stringBuilder.AppendFormat("{0} ", locationString);
				// Target gain and ramp rate use default formatting in the en-US culture, like
				// the filter values.
				stringBuilder.AppendFormat(new CultureInfo("En-us"), "TargetGain {0}, RampRate {1}", cRamp.TargetGain, cRamp.RampRate);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds "&lt;Adjust&gt; loc property value" for relative changes. The structure follows
		/// GetSetValueString, including emptying the caller's command when the target cannot be
		/// resolved. There are two differences: the written name is always the RmrName, and only
		/// channel source and delivery ids get special value handling, with no LastMic or MaxMics
		/// cases.
		/// </summary>
		private static string GetSetRelativeValueString(IRoomResources roomModel, CCommand cmd, UtahPlatforms platform)
		{
			string text = string.Empty;
			PropertyInfo propertyInfo = null;
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CSetRelativeValue cSetRelativeValue)
			{
				stringBuilder.AppendFormat("{0} ", TimpCommandId.Adjust.GetDescription());
				string locationString = GetLocationString(roomModel, TimpCommandId.Adjust, cSetRelativeValue.GroupID, cSetRelativeValue.GroupName, cSetRelativeValue.LocationID, platform);
				stringBuilder.AppendFormat("{0} ", locationString);
				if (cSetRelativeValue.PropertyID != 0 && !string.IsNullOrWhiteSpace(locationString))
				{
					NameMap nameMap = ModelWalker.GetPropertyNameFromIdType(roomModel, locationString, cSetRelativeValue.PropertyID, cSetRelativeValue.PropertyTypeID);
					if (nameMap == null)
					{
						nameMap = new NameMap();
					}
					if (string.IsNullOrWhiteSpace(nameMap.Alias))
					{
						if (!string.IsNullOrWhiteSpace(nameMap.RmrName))
						{
							text = nameMap.RmrName;
						}
						else
						{
							stringBuilder.Append(" Unknown property id");
							LogError("[BinaryToIdealCmdTxt][GetSetValueString] Could not find property name for set command TRANSLATION FAILURE");
						}
					}
					else
					{
						text = nameMap.RmrName;
					}
					if (!string.IsNullOrWhiteSpace(text))
					{
						stringBuilder.AppendFormat("{0}", text);
						propertyInfo = ModelWalker.GetPropertyInfoAtLocation(roomModel, locationString, text);
					}
					Type type = null;
					if (propertyInfo != null)
					{
						type = propertyInfo.GetDisplayType();
					}
					else
					{
						LogError("[BinaryToIdealCmdTxt][GetSetRelativeValueString] Could not find property for set command TRANSLATION FAILURE");
					}
					Constants.EDataType eDataType = (Constants.EDataType)cSetRelativeValue.PropertyTypeID;
					// Both the data type and the decoded value come from the payload's
					// PropertyTypeID, so a wrong type id changes both how the bytes are read and
					// how the value is formatted.
					object obj = C1Packet.BytesToObject(cSetRelativeValue.PropertyTypeID, cSetRelativeValue.ValueArray);
					if (obj != null)
					{
						if (text == "ChannelSourceID" || text == "ChannelDeliveryID")
						{
							stringBuilder = LookupValueName(stringBuilder, roomModel, text, eDataType, obj, type);
						}
						else
						{
							// Here the constants are looked up under the same name that was
							// written, because that name is always the RmrName.
							stringBuilder = GetDataDrivenPropertyString(stringBuilder, roomModel, locationString, text, eDataType, obj, type);
						}
					}
				}
				else
				{
					stringBuilder.Append(" Unknown target id");
					LogError("[BinaryToIdealCmdTxt][GetSetRelativeValueString] Could not find object for set command TRANSLATION FAILURE");
					cmd.Cmd = new byte[0];
					cmd.CmdLength = 0u;
					cmd.LocationID = new CLocationID();
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// DELAY and DELAYSECF both decode to CMacroDelay, and only the keyword differs: this one
		/// writes the millisecond keyword, and the next method writes the seconds keyword.
		/// DelayTime is written with default formatting. A payload that fails to decode returns
		/// null.
		/// </summary>
		private static string GetDelayString(CCommand cmd)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CMacroDelay cMacroDelay)
			{
				string text = $"{TimpCommandId.DelayMsec.GetDescription()} {cMacroDelay.DelayTime}";
				return text;
			}
			return null;
		}

		private static string GetDelaySecString(CCommand cmd)
		{
			StringBuilder sb = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CMacroDelay cMacroDelay)
			{
				string text = $"{TimpCommandId.DelaySec.GetDescription()} {cMacroDelay.DelayTime}";
				return text;
			}
			return null;
		}

		/// <summary>
		/// Resolves display names for the input and output sides, then hands off to the
		/// platform-specific writer. Telvevan and RoomR6 share one layout and GreenRiver has
		/// another. Any other platform leaves the builder empty and returns an empty string.
		/// </summary>
		private static string GetMatrixString(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform)
		{
			new PlatformEditorCmdCapability(platform, CmdEditorSupported.Matrix);
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CMatrixCmd cMatrixCmd)
			{
				string inputName = string.Empty;
				string outputName = string.Empty;
				// With no group name, the channel name is read from the routable found by channel
				// id and routable type; if none is found, the name is an empty string.
				if (string.IsNullOrWhiteSpace(cMatrixCmd.InputGroupName))
				{
					inputName = GetChannelName(roomModel, cMatrixCmd.Crosspoint.InputChannelID, cMatrixCmd.Crosspoint.InputRoutableType);
				}
				else
				{
					ComponentGroup componentGroupByID = roomModel.GetComponentGroupByID(cMatrixCmd.InputGroupID);
					// A group that exists in the model and has members supplies its current name.
					// Otherwise the name stored in the command is used, which keeps a readable
					// name when the group is missing or empty.
					inputName = ((componentGroupByID != null && componentGroupByID.HasMembers()) ? componentGroupByID.Name : cMatrixCmd.InputGroupName);
				}
				if (string.IsNullOrWhiteSpace(cMatrixCmd.OutputGroupName))
				{
					outputName = GetChannelName(roomModel, cMatrixCmd.Crosspoint.OutputChannelID, cMatrixCmd.Crosspoint.OutputRoutableType);
				}
				else
				{
					ComponentGroup componentGroupByID2 = roomModel.GetComponentGroupByID(cMatrixCmd.OutputGroupID);
					outputName = ((componentGroupByID2 != null && componentGroupByID2.HasMembers()) ? componentGroupByID2.Name : cMatrixCmd.OutputGroupName);
				}
				if (platform == UtahPlatforms.Telvevan || platform == UtahPlatforms.RoomR6)
				{
					stringBuilder = TelvevanMatrixDecode(stringBuilder, cMatrixCmd, inputName, outputName);
				}
				else if (platform == UtahPlatforms.GreenRiver)
				{
					stringBuilder = GreenRiverMatrixDecode(stringBuilder, cMatrixCmd, inputName, outputName);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// GreenRiver layout. For the multiple-input and double-pad crosspoint types,
		/// UseAttenuation only chooses between the AdjustXpoints and XPointOff keywords, and no
		/// values are written. Every other type with UseAttenuation writes the Set form with the
		/// crosspoint type name, the attenuation and the mute state. Without it, the On form is
		/// written, and mute is never written in that form.
		/// </summary>
		private static StringBuilder GreenRiverMatrixDecode(StringBuilder sb, CMatrixCmd matrixCmd, string inputName, string outputName)
		{
			switch ((CrosspointType)matrixCmd.Crosspoint.CrosspointType)
			{
			case CrosspointType.MULT_ANA_IN_SUMMITXX_CROSSPOINT:
			case CrosspointType.DOUBLE_PAD_CROSSPOINT:
				if (matrixCmd.UseAttenuation)
				{
					sb.AppendFormat("{0} {1} {2} {3}", TimpCommandId.AdjustXpoints.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName);
				}
				else
				{
					sb.AppendFormat("{0} {1} {2} {3}", TimpCommandId.XPointOff.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName);
				}
				break;
			default:
				if (matrixCmd.UseAttenuation)
				{
					// A CrosspointType passed as a format argument is written as its enum member
					// name, or as its number if the value has no named member.
					sb.AppendFormat("{0} {1} {2} {3} {4}", TimpCommandId.Set.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName, (CrosspointType)matrixCmd.Crosspoint.CrosspointType);
					sb.AppendFormat(" {0}", matrixCmd.Crosspoint.Attenuation.FormatValueWithConstraints<decimal>(matrixCmd.Crosspoint.GetType(), ANNTENUATION));
					sb.AppendFormat(" {0} {1}", MUTE, ((EOnOffToggle)matrixCmd.Crosspoint.Mute).GetDescription());
				}
				else
				{
					sb.AppendFormat("{0} {1} {2} {3}", TimpCommandId.On.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName);
				}
				break;
			}
			return sb;
		}

		/// <summary>
		/// Telvevan and RoomR6 layout. Double-pad crosspoints always write the AdjustXpoints form
		/// with no values. The multiple-input type writes Set, plus the attenuation when
		/// UseAttenuation is set, then mute when UseMute is set. Other types add the crosspoint
		/// type name before the optional attenuation and mute. Unlike GreenRiver, mute here depends
		/// on UseMute alone.
		/// </summary>
		private static StringBuilder TelvevanMatrixDecode(StringBuilder sb, CMatrixCmd matrixCmd, string inputName, string outputName)
		{
			switch ((CrosspointType)matrixCmd.Crosspoint.CrosspointType)
			{
			case CrosspointType.DOUBLE_PAD_CROSSPOINT:
				sb.AppendFormat("{0} {1} {2} {3}", TimpCommandId.AdjustXpoints.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName);
				break;
			case CrosspointType.MULT_ANA_IN_SUMMITXX_CROSSPOINT:
				if (matrixCmd.UseAttenuation)
				{
					sb.AppendFormat("{0} {1} {2} {3} {4}", TimpCommandId.Set.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName, matrixCmd.Crosspoint.Attenuation.FormatValueWithConstraints<decimal>(matrixCmd.Crosspoint.GetType(), ANNTENUATION));
				}
				else
				{
					sb.AppendFormat("{0} {1} {2} {3}", TimpCommandId.Set.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName);
				}
				if (matrixCmd.UseMute)
				{
					sb.AppendFormat(" {0} {1}", MUTE, ((EOnOffToggle)matrixCmd.Crosspoint.Mute).GetDescription());
				}
				break;
			default:
				sb.AppendFormat("{0} {1} {2} {3} {4}", TimpCommandId.Set.GetDescription(), TimpCommandId.Xpoint.GetDescription(), inputName, outputName, (CrosspointType)matrixCmd.Crosspoint.CrosspointType);
				if (matrixCmd.UseAttenuation)
				{
					sb.AppendFormat(" {0}", matrixCmd.Crosspoint.Attenuation.FormatValueWithConstraints<decimal>(matrixCmd.Crosspoint.GetType(), ANNTENUATION));
				}
				if (matrixCmd.UseMute)
				{
					sb.AppendFormat(" {0} {1}", MUTE, ((EOnOffToggle)matrixCmd.Crosspoint.Mute).GetDescription());
				}
				break;
			}
			return sb;
		}

		/// <summary>
		/// Writes "&lt;Run&gt; name". A command name that contains "|" is split, and only the
		/// second segment is used; for example, "3|Startup|x" gives "&lt;Run&gt; Startup".
		/// </summary>
		private static string GetRunString(CCommand cmd)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Common.Helpers.Decoder.FromCCommand(cmd) is CRunCommand cRunCommand)
			{
				string description = TimpCommandId.Run.GetDescription();
				if (cRunCommand.CommandName.Contains("|"))
				{
					string[] array = cRunCommand.CommandName.Split(new char[1]
					{
						'|'
					});
					if (array.Count() > 0)
					{
						stringBuilder.AppendFormat("{0} {1}", description, array[1]);
					}
				}
				else
				{
					stringBuilder.AppendFormat("{0} {1}", description, cRunCommand.CommandName);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns the routable's Name when the model finds a routable for the id and type. It
		/// returns an empty string otherwise, which callers write as the channel name.
		/// </summary>
		private static string GetChannelName(IRoomResources roomModel, uint id, uint routableType)
		{
			if (roomModel.GetRoutableTypeByIdRoutableType(id, (RoutableType)routableType) is IRoutable routable)
			{
				return routable.Name;
			}
			return string.Empty;
		}

		 /// <summary>
		 /// The value must be a boxed uint, since the unboxing cast throws InvalidCastException for
		 /// any other boxed type. Zero is written as " Connector". Any other id is looked up as a
		 /// logical component, and its name is written only when the component is an input or an
		 /// output object. A missing component, or one that is neither, appends nothing.
		 /// </summary>
		 private static StringBuilder LookupValueName(StringBuilder sb, IRoomResources roomModel, string propertyName, Constants.EDataType propertyDataType, object value, Type displayType)
		{
			uint num = (uint)value;
			if (num == 0)
			{
				sb.AppendFormat(" Connector");
			}
			else
			{
				LogicalComponent logicalComponent = roomModel.GetLogicalComponent(num);
				if (logicalComponent != null)
				{
					IRoutable routable = logicalComponent;
					if (routable.IsInputObj())
					{
						sb.AppendFormat(" {0}", logicalComponent.Name);
					}
					else if (routable.IsOutputObj())
					{
						sb.AppendFormat(" {0}", logicalComponent.Name);
					}
				}
			}
			return sb;
		}

		/// <summary>
		/// Formats a decoded value according to its wire data type. Each case unboxes to the exact
		/// CLR type that matches the data type, so a value boxed as any other type throws
		/// InvalidCastException. Integer and bool values go through FormatValueWithConstraints,
		/// using the model, the location text and the property name. Every value is written after a
		/// leading space.
		/// </summary>
		private static StringBuilder GetDataDrivenPropertyString(StringBuilder sb, IRoomResources roomModel, string locIdStr, string propertyName, Constants.EDataType propertyDataType, object value, Type displayType = null)
		{
			// With useUserOverride set to true, the current user's overridden number settings
			// apply when the user's culture is also en-US. Otherwise the standard en-US formats
			// are used.
			CultureInfo cultureInfo = new CultureInfo("en-US", useUserOverride: true);
			switch (propertyDataType)
			{
			case Constants.EDataType.Dbt:
			{
				RoomrPropertyConst<decimal> propertyConstantsFromParent = roomModel.GetPropertyConstantsFromParent<decimal>(locIdStr, propertyName);
				// Zero with one decimal place is the fallback. If the model has no constants for
				// the property, the decoded value is not used and "0.0" is written.
				decimal num = new decimal(0, 0, 0, isNegative: false, 1);
				if (propertyConstantsFromParent != null)
				{
					num = propertyConstantsFromParent.SnapValueInRange((decimal)value);
					// Precision 2 with a snapped value of -3.5 gives "F2" and the text " -3.50".
					sb.AppendFormat(" {0}", num.ToString(string.Format("F{0}", (object)propertyConstantsFromParent.Precision), (IFormatProvider)cultureInfo));
				}
				else
				{
					sb.AppendFormat(" {0}", num.ToString("F1", (IFormatProvider)cultureInfo));
				}
				break;
			}
			case Constants.EDataType.BOOL:
				// Bool values pass a null display type, unlike the integer cases, which pass the
				// property's display type.
				sb.AppendFormat(" {0}", ((bool)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, null));
				break;
			case Constants.EDataType.CHAR:
				// CHAR values and any unlisted data type use default AppendFormat formatting,
				// which follows the current culture rather than the en-US instance above.
				sb.AppendFormat(" {0}", value);
				break;
			case Constants.EDataType.UCHAR:
				sb.AppendFormat(" {0}", ((byte)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			case Constants.EDataType.SSHORT:
				sb.AppendFormat(" {0}", ((short)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			case Constants.EDataType.SLONG:
				sb.AppendFormat(" {0}", ((int)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			case Constants.EDataType.SQUAD:
				sb.AppendFormat(" {0}", ((long)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			case Constants.EDataType.USHORT:
				sb.AppendFormat(" {0}", ((ushort)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			case Constants.EDataType.ULONG:
				sb.AppendFormat(" {0}", ((uint)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			case Constants.EDataType.UQUAD:
				sb.AppendFormat(" {0}", ((ulong)value).FormatValueWithConstraints(roomModel, locIdStr, propertyName, displayType));
				break;
			default:
				sb.AppendFormat(" {0}", value);
				break;
			}
			return sb;
		}

		/// <summary>
		/// Returns true only when translation yields a command and the reporter shows no errors. A
		/// reporter is created here when none is given, because the one TranslateToIRCommand would
		/// create for itself could not be inspected afterwards.
		/// </summary>
		public static bool ValidateStringCommand(string cmd, IRoomResources roomModel, IErrorReporter errRptr = null, UtahPlatforms platform = UtahPlatforms.Invalid, CmdEditorSupported editor = CmdEditorSupported.NotSupported)
		{
			if (errRptr == null)
			{
				errRptr = new ErrorListener();
			}
			IRCommand iRCommand = TranslateToIRCommand(cmd, roomModel, errRptr, platform, editor);
			if (!errRptr.HasErrors)
			{
				return iRCommand != null;
			}
			return false;
		}

		/// <summary>
		/// Returns null for blank text or when the listener builds no command. This method does not
		/// consult HasErrors, so whatever command the listener built is encoded. Pass a reporter to
		/// see the syntax and semantic errors.
		/// </summary>
		public static CCommand ToCCommand(string cmd, IRoomResources roomModel, IErrorReporter errRptr = null, UtahPlatforms platform = UtahPlatforms.Invalid, CmdEditorSupported editor = CmdEditorSupported.NotSupported)
		{
			IRCommand iRcommand = TranslateToIRCommand(cmd, roomModel, errRptr, platform, editor);
			if (iRcommand == null)
			{
				return null;
			}
			return Common.Helpers.Decoder.ToCCommand(iRcommand);
		}

		/// <summary>
		/// Parses text into an IRCommand, or returns null for blank text. The parser's default
		/// error listeners, including ANTLR's console listener, are removed. The reporter is
		/// attached only if it also implements IAntlrErrorListener&lt;IToken&gt;; otherwise syntax
		/// errors do not reach it. The listener builds IRCmd while the tree is walked.
		/// RecognitionException is reported and gives a null result, while other exceptions
		/// propagate to the caller.
		/// </summary>
		public static IRCommand TranslateToIRCommand(string cmd, IRoomResources roomModel, IErrorReporter errRpt = null, UtahPlatforms platform = UtahPlatforms.Invalid, CmdEditorSupported editor = CmdEditorSupported.NotSupported)
		{
			IRCommand iRCommand = null;
			if (string.IsNullOrWhiteSpace(cmd))
			{
				return null;
			}
			if (errRpt == null)
			{
				errRpt = new ErrorListener();
			}
			try
			{
				ParseTreeWalker parseTreeWalker = new ParseTreeWalker();
				IdealCmdGrammarListener idealCmdGrammarListener = new IdealCmdGrammarListener(roomModel, errRpt, platform, editor);
				Parser parser = GenerateParser(cmd);
				// Removing the default listeners must happen before the reporter is added, so that
				// syntax errors are reported only once and only to the reporter.
				parser.RemoveErrorListeners();
				if (errRpt is IAntlrErrorListener<IToken> listener)
				{
					parser.AddErrorListener(listener);
				}
				// GenerateParser always returns an IdealCmdGrammarParser, so this check succeeds
				// and command_stmt is the entry rule parsed.
				if (parser is IdealCmdGrammarParser idealCmdGrammarParser)
				{
					RoomRWrappers.Helper.MyDebug.WriteLine("BinaryToIdealCmdText", "TranslateToIRCommand", "About to walk the tree", LogLevel.Debug);
					parseTreeWalker.Walk(idealCmdGrammarListener, idealCmdGrammarParser.command_stmt());
				}
				if (errRpt.HasErrors)
				{
					// Collected errors are only written to the debug log here; the caller still
					// reads them from the reporter it passed in.
					foreach (string error in errRpt.Errors)
					{
						Slf.LoggerService.GetLogger().Debug("[MacroCommand][ToBinaryCommand] Error: " + error);
					}
				}
				RoomRWrappers.Helper.MyDebug.WriteLine("BinaryToIdealCmdText", "TranslateToIRCommand", $"translator.IRCmd is null? {idealCmdGrammarListener.IRCmd == null}", LogLevel.Debug);
				iRCommand = idealCmdGrammarListener.IRCmd;
			}
			catch (RecognitionException ex)
			{
				errRpt.ReportError("exception: " + ex);
			}
			return iRCommand;
		}

		/// <summary>
		/// Public alias that returns exactly what BinaryToText returns for the same arguments.
		/// </summary>
		public static string BinaryCmdToString(CCommand cmd, IRoomResources roomModel, UtahPlatforms platform)
		{
			return BinaryToText(cmd, roomModel, platform);
		}

		/// <summary>
		/// Builds a fresh lexer, token stream and parser for each call, so no parser state is
		/// shared between translations. The text first goes through RegexTools.AddLineSeperator,
		/// then is encoded as UTF-8 into a MemoryStream for AntlrInputStream. CommonTokenStream
		/// pulls tokens from the lexer as the parser needs them.
		/// </summary>
		internal static Parser GenerateParser(string text)
		{
			string separatedText = RegexTools.AddLineSeperator(text);
			IdealCmdGrammarLexer source = new IdealCmdGrammarLexer(new AntlrInputStream(new MemoryStream(Encoding.UTF8.GetBytes(separatedText))));
			CommonTokenStream tokenStream = new CommonTokenStream(source);
			return new IdealCmdGrammarParser(tokenStream);
		}
	}
}
