/*
 * Converts protocol objects between neighbouring message-model generations and rewrites stored
 * macro commands. GetLocationFixedMacroCommandBinary parses a binary command's payload with both
 * the WelsaTro and the RmrProtocol_V10 classes, then rewrites its location IDs through
 * UpgradeLocation. FixStringCommands turns text commands that begin with "run" into "run Macro" or
 * "run Preset" form. The ConvertUp/ConvertDown pairs each move one step along the chain IxteLix,
 * RmrProtocol_V4, SellaLin, NorvaVex, RmrProtocol_V7, BradeTia, or between WelsaTro and
 * RmrProtocol_V10, for matrix commands, meter commands and single meters. Crossing several levels
 * means chaining the calls in order, and a field the neighbouring type lacks is either dropped or
 * left at that type's constructor default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// Returns a command whose location IDs are in upgraded form. CmdID picks the payload type.
		/// For each listed type the same Cmd bytes are parsed twice: the WelsaTro parse only
		/// supplies the original IDNode values, and the V10 parse is the base that gets patched and
		/// re-encoded into a new CCommand. Any other CmdID returns the very same instance
		/// unchanged, so a caller cannot assume it received a fresh object.
		/// </summary>
		internal static RmrProtocol_V10.CCommand GetLocationFixedMacroCommandBinary( this RmrProtocol_V10.CCommand binaryCommand)
		{
			// Every case, including default, assigns this before the switch ends.
			RmrProtocol_V10.CCommand output = null;

			// A CmdID that matches none of the cases, including a number not defined in the enum,
			// falls through to default.
			switch ((RmrProtocol_V10.Constants.EPayloadType)binaryCommand.CmdID)
			{
				case RmrProtocol_V10.Constants.EPayloadType.GetValueResponse:
					{
						// Both parsers read the same byte array. The old-layout object here is
						// used only to pull out its LocationID.IDNode.
						var oldPayload = new WelsaTro.CGetValue(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CGetValue(binaryCommand.Cmd);
						// The location is reset first, so every LocationID field except IDNode
						// comes from defaults rather than from whatever the V10 parser read out of
						// the old bytes. IDNode is then set to the UpgradeLocation translation of
						// the old value.
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						// Re-encodes the whole patched V10 payload, so every non-location field is
						// written back as the V10 class parsed it.
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				// A matrix command carries three separate locations: the command's own, the
				// crosspoint's, and the output-reference properties'. Each gets the same
				// reset-then-upgrade treatment. Skipping one would leave that location exactly as
				// the V10 parser read it from the old bytes.
				case RmrProtocol_V10.Constants.EPayloadType.MatrixCmdResponse:
					{
						var oldPayload = new WelsaTro.CMatrixCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CMatrixCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						// The crosspoint's location is patched independently of the command's
						// location above.
						newPayload.Crosspoint.LocationID.SetDefaultValues();
						newPayload.Crosspoint.LocationID.IDNode = UpgradeLocation(oldPayload.Crosspoint.LocationID.IDNode);
						// The output-reference location is the third and last location patched for
						// matrix commands.
						newPayload.OutputRefCpt.OutputRefPropsLocID.SetDefaultValues();
						newPayload.OutputRefCpt.OutputRefPropsLocID.IDNode = UpgradeLocation(oldPayload.OutputRefCpt.OutputRefPropsLocID.IDNode);

						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				// Set-value responses carry a single location and follow the same pattern as
				// get-value responses.
				case RmrProtocol_V10.Constants.EPayloadType.SetValueResponse:
					{
						var oldPayload = new WelsaTro.CSetValue(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CSetValue(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				// The filter response cases from here through the shelving filter each hold one
				// LocationID and are patched identically.
				case RmrProtocol_V10.Constants.EPayloadType.PeqFilterCmdResponse:
					{
						var oldPayload = new WelsaTro.CPeqFilterCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CPeqFilterCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				case RmrProtocol_V10.Constants.EPayloadType.NotchFilterCmdResponse:
					{
						var oldPayload = new WelsaTro.CNotchFilterCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CNotchFilterCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				case RmrProtocol_V10.Constants.EPayloadType.PassFilterCmdResponse:
					{
						var oldPayload = new WelsaTro.CPassFilterCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CPassFilterCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				case RmrProtocol_V10.Constants.EPayloadType.CrossoverFilterCmdResponse:
					{
						var oldPayload = new WelsaTro.CCrossoverFilterCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CCrossoverFilterCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				case RmrProtocol_V10.Constants.EPayloadType.HornFilterCmdResponse:
					{
						var oldPayload = new WelsaTro.CHornFilterCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CHornFilterCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				case RmrProtocol_V10.Constants.EPayloadType.ShelvingFilterCmdResponse:
					{
						var oldPayload = new WelsaTro.CShelvingFilterCmd(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CShelvingFilterCmd(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				// ClearFilter and SetRelativeValue match on their own payload IDs rather than on a
				// Response variant, but each is handled with the same single-location pattern.
				case RmrProtocol_V10.Constants.EPayloadType.ClearFilter:
					{
						var oldPayload = new WelsaTro.CClearFilter(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CClearFilter(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				case RmrProtocol_V10.Constants.EPayloadType.SetRelativeValue:
					{
						var oldPayload = new WelsaTro.CSetRelativeValue(binaryCommand.Cmd);
						var newPayload = new RmrProtocol_V10.CSetRelativeValue(binaryCommand.Cmd);
						newPayload.LocationID.SetDefaultValues();
						newPayload.LocationID.IDNode = UpgradeLocation(oldPayload.LocationID.IDNode);
						output = Common.Helpers.Decoder.ToCCommand(newPayload);
					}
					break;
				// Unlisted payload types need no location rewrite, so the input object itself is
				// passed through.
				default:
					output = binaryCommand;
					break;
			}
			return output;
		}

		/// <summary>
		/// This is a lazy iterator, so no command is touched until the result is enumerated, and a
		/// null array only throws on the first MoveNext. Each enumeration rewrites the same
		/// elements again. Rewriting twice is not neutral: "run Macro Intro" has "Macro" as its
		/// second token, so unless a macro is named "Macro" it becomes "run Preset Macro".
		/// </summary>
		private static IEnumerable<RmrProtocol_V10.CCommandString> FixStringCommands(this RmrProtocol_V10.CCommandString[] stringCommands, IEnumerable<string> macroNames)
		{
			foreach (var stringCommand in stringCommands)
			{
				// The result is produced element by element in array order, with one rewrite per
				// element.
				yield return FixMacroCommandString(stringCommand, macroNames);
			}
		}

		/// <summary>
		/// Rewrites one text command and writes the result back into the passed command's CmdString
		/// before returning that same command. Text that is not a run command is assigned back
		/// unchanged. A null CmdString throws NullReferenceException at the Split calls.
		/// </summary>
		private static RmrProtocol_V10.CCommandString FixMacroCommandString(this RmrProtocol_V10.CCommandString cCommandString, IEnumerable<string> macroNames)
		{
			var newCmdString = cCommandString.CmdString;
			// Only text with at least two space-separated tokens, whose first token is "run" in
			// any letter case, is rewritten.
			if (IsRunCommand(newCmdString))
			{
				if (IsRunMacroCommand(newCmdString, macroNames))
				{
					// The keyword is normalised to lower-case "run" and only the second token
					// survives. For example, "RUN Intro now" with macroNames containing "intro"
					// becomes "run Macro Intro".
					newCmdString = "run Macro " + GetRunStringName(newCmdString);
				}
				else
				{
					// Any run target that is not a known macro name becomes a preset. For example,
					// "run Lobby" becomes "run Preset Lobby". Split treats a double space as an
					// empty token, so "run  Lobby" yields "run Preset " with an empty name.
					newCmdString = "run Preset " + GetRunStringName(newCmdString);
				}
			}
			cCommandString.CmdString = newCmdString;
			return cCommandString;
		}

		/// <summary>
		/// True only when the text is a run command and its second token equals some entry of the
		/// sequence, compared after lower-casing both. The sequence is enumerated again on every
		/// call. An empty sequence gives false, and a null entry throws NullReferenceException when
		/// it is reached.
		/// </summary>
		private static bool IsRunMacroCommand(string cmdString, IEnumerable<string> enumerable)
		{
			var args = cmdString.Split(' ');
			// Any stops at the first match, so duplicate names in the sequence do not change the
			// result.
			if (args.Length > 1 && args[0].ToLower() == "run" && enumerable.Any(x => x.ToLower() == args[1].ToLower()))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the second token exactly as written, keeping its original letter case, so "run
		/// INTRO" yields "INTRO".
		/// </summary>
		private static string GetRunStringName(string cmdString)
		{
			var args = cmdString.Split(' ');
			if (args.Length > 1 && args[0].ToLower() == "run")
			{
				return args[1];
			}
			// This fixed literal comes back for non-run text. FixMacroCommandString never reaches
			// it, because it calls this method only after IsRunCommand has passed.
			return "deadbeef";
		}

		/// <summary>
		/// Applies the same two-token, case-insensitive "run" test that opens IsRunMacroCommand and
		/// GetRunStringName. The three checks must stay in step, or GetRunStringName could be asked
		/// for a name from text it rejects.
		/// </summary>
		private static bool IsRunCommand(string cmdString)
		{
			var args = cmdString.Split(' ');
			if (args.Length > 1 && args[0].ToLower() == "run")
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// Lifts an IxteLix matrix command to RmrProtocol_V4. The group types are widened to uint.
		/// MatrixCmdType, OutputRefCpt and RoomLocationID are not assigned, so they keep whatever
		/// the V4 constructor gives them.
		/// </summary>
		public static RmrProtocol_V4.CMatrixCmd ConvertUp(this IxteLix.CMatrixCmd obj)
		{
			return new RmrProtocol_V4.CMatrixCmd()
			{
				Crosspoint = ConvertUp(obj.Crosspoint), // IxteLix.CMatrixCrosspoint RmrProtocol_V4.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = (uint)obj.InputGroupType, // IxteLix.CMatrixCmd.EGroupType RmrProtocol_V4.CMatrixCmd.EGroupType
				LocationID = ConvertUp(obj.LocationID), // IxteLix.LocationID RmrProtocol_V4.LocationID
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = (uint)obj.OutputGroupType, // IxteLix.CMatrixCmd.EGroupType RmrProtocol_V4.CMatrixCmd.EGroupType
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
			};
		}

		/// <summary>
		/// Lowers a V4 matrix command to IxteLix. The group types are cast to ushort, which keeps
		/// only the low 16 bits, so 70000 becomes 4464. MatrixCmdType, OutputRefCpt and
		/// RoomLocationID are not carried over.
		/// </summary>
		public static IxteLix.CMatrixCmd ConvertDown(this RmrProtocol_V4.CMatrixCmd obj)
		{
			return new IxteLix.CMatrixCmd()
			{
				Crosspoint = ConvertDown(obj.Crosspoint), // RmrProtocol_V4.CMatrixCrosspoint IxteLix.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = (ushort)obj.InputGroupType, // RmrProtocol_V4.CMatrixCmd.EGroupType IxteLix.CMatrixCmd.EGroupType
				LocationID = ConvertDown(obj.LocationID), // RmrProtocol_V4.LocationID IxteLix.LocationID
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = (ushort)obj.OutputGroupType, // RmrProtocol_V4.CMatrixCmd.EGroupType IxteLix.CMatrixCmd.EGroupType
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
			};
		}

		/// <summary>
		/// Lifts V4 to SellaLin. Every field, including OutputRefCpt and RoomLocationID, is copied,
		/// and the nested objects go through their own ConvertUp overloads.
		/// </summary>
		public static SellaLin.CMatrixCmd ConvertUp(this RmrProtocol_V4.CMatrixCmd obj)
		{
			return new SellaLin.CMatrixCmd()
			{
				Crosspoint = ConvertUp(obj.Crosspoint), // RmrProtocol_V4.CMatrixCrosspoint SellaLin.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = obj.InputGroupType, // RmrProtocol_V4.CMatrixCmd.EGroupType SellaLin.CMatrixCmd.EGroupType
				LocationID = ConvertUp(obj.LocationID), // RmrProtocol_V4.LocationID SellaLin.LocationID
				MatrixCmdType = obj.MatrixCmdType, // RmrProtocol_V4.CMatrixCmd.EMatrixCmdType SellaLin.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = obj.OutputGroupType, // RmrProtocol_V4.CMatrixCmd.EGroupType SellaLin.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertUp(obj.OutputRefCpt), // RmrProtocol_V4.CMatrixOutputRefCpt SellaLin.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				RoomLocationID = ConvertUp(obj.RoomLocationID), // RmrProtocol_V4.LocationID SellaLin.LocationID
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
			};
		}

		/// <summary>
		/// Lowers SellaLin to V4. Each group type passes through ushort before being widened to
		/// uint, so anything above 65535 loses its high bits, for example 65536 becomes 0.
		/// </summary>
		public static RmrProtocol_V4.CMatrixCmd ConvertDown(this SellaLin.CMatrixCmd obj)
		{
			return new RmrProtocol_V4.CMatrixCmd()
			{
				Crosspoint = ConvertDown(obj.Crosspoint), // SellaLin.CMatrixCrosspoint RmrProtocol_V4.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = (uint)(ushort)obj.InputGroupType, // SellaLin.CMatrixCmd.EGroupType RmrProtocol_V4.CMatrixCmd.EGroupType
				LocationID = ConvertDown(obj.LocationID), // SellaLin.LocationID RmrProtocol_V4.LocationID
				MatrixCmdType = obj.MatrixCmdType, // SellaLin.CMatrixCmd.EMatrixCmdType RmrProtocol_V4.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = (uint)(ushort)obj.OutputGroupType, // SellaLin.CMatrixCmd.EGroupType RmrProtocol_V4.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertDown(obj.OutputRefCpt), // SellaLin.CMatrixOutputRefCpt RmrProtocol_V4.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				RoomLocationID = ConvertDown(obj.RoomLocationID), // SellaLin.LocationID RmrProtocol_V4.LocationID
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
			};
		}

		/// <summary>
		/// Lifts SellaLin to NorvaVex. RoomLocationID is not copied, and UseMute, which NorvaVex
		/// carries, is not assigned, so it keeps the NorvaVex constructor's value.
		/// </summary>
		public static NorvaVex.CMatrixCmd ConvertUp(this SellaLin.CMatrixCmd obj)
		{
			return new NorvaVex.CMatrixCmd()
			{
				Crosspoint = ConvertUp(obj.Crosspoint), // SellaLin.CMatrixCrosspoint NorvaVex.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = obj.InputGroupType, // SellaLin.CMatrixCmd.EGroupType NorvaVex.CMatrixCmd.EGroupType
				LocationID = ConvertUp(obj.LocationID), // SellaLin.LocationID NorvaVex.LocationID
				MatrixCmdType = obj.MatrixCmdType, // SellaLin.CMatrixCmd.EMatrixCmdType NorvaVex.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = obj.OutputGroupType, // SellaLin.CMatrixCmd.EGroupType NorvaVex.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertUp(obj.OutputRefCpt), // SellaLin.CMatrixOutputRefCpt NorvaVex.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
			};
		}

		/// <summary>
		/// Lowers NorvaVex to SellaLin. UseMute is dropped, RoomLocationID is left at the SellaLin
		/// default, and group types go through the same 16-bit narrowing as the other down steps.
		/// </summary>
		public static SellaLin.CMatrixCmd ConvertDown(this NorvaVex.CMatrixCmd obj)
		{
			return new SellaLin.CMatrixCmd()
			{
				Crosspoint = ConvertDown(obj.Crosspoint), // NorvaVex.CMatrixCrosspoint SellaLin.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = (uint)(ushort)obj.InputGroupType, // NorvaVex.CMatrixCmd.EGroupType SellaLin.CMatrixCmd.EGroupType
				LocationID = ConvertDown(obj.LocationID), // NorvaVex.LocationID SellaLin.LocationID
				MatrixCmdType = obj.MatrixCmdType, // NorvaVex.CMatrixCmd.EMatrixCmdType SellaLin.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = (uint)(ushort)obj.OutputGroupType, // NorvaVex.CMatrixCmd.EGroupType SellaLin.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertDown(obj.OutputRefCpt), // NorvaVex.CMatrixOutputRefCpt SellaLin.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
			};
		}

		/// <summary>
		/// Lifts NorvaVex to V7 field by field, now including UseMute.
		/// </summary>
		public static RmrProtocol_V7.CMatrixCmd ConvertUp(this NorvaVex.CMatrixCmd obj)
		{
			return new RmrProtocol_V7.CMatrixCmd()
			{
				Crosspoint = ConvertUp(obj.Crosspoint), // NorvaVex.CMatrixCrosspoint RmrProtocol_V7.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = obj.InputGroupType, // NorvaVex.CMatrixCmd.EGroupType RmrProtocol_V7.CMatrixCmd.EGroupType
				LocationID = ConvertUp(obj.LocationID), // NorvaVex.LocationID RmrProtocol_V7.LocationID
				MatrixCmdType = obj.MatrixCmdType, // NorvaVex.CMatrixCmd.EMatrixCmdType RmrProtocol_V7.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = obj.OutputGroupType, // NorvaVex.CMatrixCmd.EGroupType RmrProtocol_V7.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertUp(obj.OutputRefCpt), // NorvaVex.CMatrixOutputRefCpt RmrProtocol_V7.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
				UseMute = obj.UseMute, // bool bool
			};
		}

		/// <summary>
		/// Lowers V7 to NorvaVex. The only lossy part is the ushort narrowing of the two group
		/// types.
		/// </summary>
		public static NorvaVex.CMatrixCmd ConvertDown(this RmrProtocol_V7.CMatrixCmd obj)
		{
			return new NorvaVex.CMatrixCmd()
			{
				Crosspoint = ConvertDown(obj.Crosspoint), // RmrProtocol_V7.CMatrixCrosspoint NorvaVex.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = (uint)(ushort)obj.InputGroupType, // RmrProtocol_V7.CMatrixCmd.EGroupType NorvaVex.CMatrixCmd.EGroupType
				LocationID = ConvertDown(obj.LocationID), // RmrProtocol_V7.LocationID NorvaVex.LocationID
				MatrixCmdType = obj.MatrixCmdType, // RmrProtocol_V7.CMatrixCmd.EMatrixCmdType NorvaVex.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = (uint)(ushort)obj.OutputGroupType, // RmrProtocol_V7.CMatrixCmd.EGroupType NorvaVex.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertDown(obj.OutputRefCpt), // RmrProtocol_V7.CMatrixOutputRefCpt NorvaVex.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
				UseMute = obj.UseMute, // bool bool
			};
		}

		/// <summary>
		/// Lifts V7 to BradeTia with a straight copy of every field, including UseMute.
		/// </summary>
		public static BradeTia.CMatrixCmd ConvertUp(this RmrProtocol_V7.CMatrixCmd obj)
		{
			return new BradeTia.CMatrixCmd()
			{
				Crosspoint = ConvertUp(obj.Crosspoint), // RmrProtocol_V7.CMatrixCrosspoint BradeTia.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = obj.InputGroupType, // RmrProtocol_V7.CMatrixCmd.EGroupType BradeTia.CMatrixCmd.EGroupType
				LocationID = ConvertUp(obj.LocationID), // RmrProtocol_V7.LocationID BradeTia.LocationID
				MatrixCmdType = obj.MatrixCmdType, // RmrProtocol_V7.CMatrixCmd.EMatrixCmdType BradeTia.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = obj.OutputGroupType, // RmrProtocol_V7.CMatrixCmd.EGroupType BradeTia.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertUp(obj.OutputRefCpt), // RmrProtocol_V7.CMatrixOutputRefCpt BradeTia.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
				UseMute = obj.UseMute, // bool bool
			};
		}

		/// <summary>
		/// Lowers BradeTia to V7, narrowing the group types through ushort as the other down steps
		/// do.
		/// </summary>
		public static RmrProtocol_V7.CMatrixCmd ConvertDown(this BradeTia.CMatrixCmd obj)
		{
			return new RmrProtocol_V7.CMatrixCmd()
			{
				Crosspoint = ConvertDown(obj.Crosspoint), // BradeTia.CMatrixCrosspoint RmrProtocol_V7.CMatrixCrosspoint
				ID = obj.ID, // int int
				InputGroupID = obj.InputGroupID, // int int
				InputGroupName = obj.InputGroupName, // string string
				InputGroupType = (uint)(ushort)obj.InputGroupType, // BradeTia.CMatrixCmd.EGroupType RmrProtocol_V7.CMatrixCmd.EGroupType
				LocationID = ConvertDown(obj.LocationID), // BradeTia.LocationID RmrProtocol_V7.LocationID
				MatrixCmdType = obj.MatrixCmdType, // BradeTia.CMatrixCmd.EMatrixCmdType RmrProtocol_V7.CMatrixCmd.EMatrixCmdType
				Message = obj.Message, // string string
				OutputGroupID = obj.OutputGroupID, // int int
				OutputGroupName = obj.OutputGroupName, // string string
				OutputGroupType = (uint)(ushort)obj.OutputGroupType, // BradeTia.CMatrixCmd.EGroupType RmrProtocol_V7.CMatrixCmd.EGroupType
				OutputRefCpt = ConvertDown(obj.OutputRefCpt), // BradeTia.CMatrixOutputRefCpt RmrProtocol_V7.CMatrixOutputRefCpt
				Query = obj.Query, // bool bool
				SuccessStatus = obj.SuccessStatus, // bool bool
				UseAttenuation = obj.UseAttenuation, // bool bool
				UseMute = obj.UseMute, // bool bool
			};
		}

		/// <summary>
		/// Copies through XML instead of field by field. The WelsaTro object serialises itself into
		/// a wrapper element, and the V10 object is read back from that wrapper's first child.
		/// Which fields survive therefore depends on what ToXml writes and what FromXml accepts,
		/// not on any mapping in this method.
		/// </summary>
		public static RmrProtocol_V10.CMatrixCmd ConvertUp(this WelsaTro.CMatrixCmd obj)
		{
			RmrProtocol_V10.CMatrixCmd output = new RmrProtocol_V10.CMatrixCmd();
			// Only the wrapper's first child is parsed, never the wrapper itself, so its name
			// matters only as a container. If ToXml adds nothing, FirstNode is null, and the as
			// cast passes null on to FromXml.
			XElement el = new XElement("CMatrixCmd");

			obj.ToXml(ref el, "", 0);
			output.FromXml(el.FirstNode as XElement, "", false, true);

			return output;
		}

		/// <summary>
		/// This is the reverse XML round trip, from V10 back to WelsaTro, with the same first-child
		/// rule.
		/// </summary>
		public static WelsaTro.CMatrixCmd ConvertDown(this RmrProtocol_V10.CMatrixCmd obj)
		{
			WelsaTro.CMatrixCmd output = new WelsaTro.CMatrixCmd();
			XElement el = new XElement("CMatrixCmd");

			obj.ToXml(ref el, "", 0);
			output.FromXml(el.FirstNode as XElement, "", false, true);

			return output;
		}

		/// <summary>
		/// Lifts an IxteLix meter command to V4. The byte Count is widened, the Meter array is
		/// allocated at the source length, and then each element is filled by the single-meter
		/// overload. A null Meter array throws at Length. Count is copied on its own and is not
		/// derived from the array length. ReportNumber is not assigned.
		/// </summary>
		public static RmrProtocol_V4.CMeterCmd ConvertUp(this IxteLix.CMeterCmd obj)
		{
			RmrProtocol_V4.CMeterCmd output = new RmrProtocol_V4.CMeterCmd()
			{
				Count = obj.Count, // byte ushort
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new RmrProtocol_V4.CMeter[obj.Meter.Length] // IxteLix.CMeter[] RmrProtocol_V4.CMeter[]
			};

			// Elements are converted index for index, so their order is preserved.
			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertUp(obj.Meter[i]); // IxteLix.CMeter RmrProtocol_V4.CMeter
			}

			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lowers V4 to IxteLix. Count is cast to byte, so values above 255 wrap, and 300 becomes
		/// 44. ReportNumber is not carried over.
		/// </summary>
		public static IxteLix.CMeterCmd ConvertDown(this RmrProtocol_V4.CMeterCmd obj)
		{
			IxteLix.CMeterCmd output = new IxteLix.CMeterCmd()
			{
				Count = (byte)obj.Count, // ushort byte
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new IxteLix.CMeter[obj.Meter.Length] // RmrProtocol_V4.CMeter[] IxteLix.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertDown(obj.Meter[i]); // RmrProtocol_V4.CMeter IxteLix.CMeter
			}

			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lifts V4 to SellaLin, copying Count unchanged along with ReportNumber.
		/// </summary>
		public static SellaLin.CMeterCmd ConvertUp(this RmrProtocol_V4.CMeterCmd obj)
		{
			SellaLin.CMeterCmd output = new SellaLin.CMeterCmd()
			{
				Count = obj.Count, // ushort ushort
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new SellaLin.CMeter[obj.Meter.Length] // RmrProtocol_V4.CMeter[] SellaLin.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertUp(obj.Meter[i]); // RmrProtocol_V4.CMeter SellaLin.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lowers SellaLin to V4. Both sides hold Count as ushort, but the cast through byte keeps
		/// only its low 8 bits, so 300 arrives as 44.
		/// </summary>
		public static RmrProtocol_V4.CMeterCmd ConvertDown(this SellaLin.CMeterCmd obj)
		{
			RmrProtocol_V4.CMeterCmd output = new RmrProtocol_V4.CMeterCmd()
			{
				Count = (ushort)(byte)obj.Count, // ushort byte
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new RmrProtocol_V4.CMeter[obj.Meter.Length] // SellaLin.CMeter[] RmrProtocol_V4.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertDown(obj.Meter[i]); // SellaLin.CMeter RmrProtocol_V4.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lifts SellaLin to NorvaVex with a straight copy, converting each meter through its own
		/// overload.
		/// </summary>
		public static NorvaVex.CMeterCmd ConvertUp(this SellaLin.CMeterCmd obj)
		{
			NorvaVex.CMeterCmd output = new NorvaVex.CMeterCmd()
			{
				Count = obj.Count, // ushort ushort
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new NorvaVex.CMeter[obj.Meter.Length] // SellaLin.CMeter[] NorvaVex.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertUp(obj.Meter[i]); // SellaLin.CMeter NorvaVex.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lowers NorvaVex to SellaLin with the same 8-bit reduction of Count as the other down
		/// steps.
		/// </summary>
		public static SellaLin.CMeterCmd ConvertDown(this NorvaVex.CMeterCmd obj)
		{
			SellaLin.CMeterCmd output = new SellaLin.CMeterCmd()
			{
				Count = (ushort)(byte)obj.Count, // ushort byte
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new SellaLin.CMeter[obj.Meter.Length] // NorvaVex.CMeter[] SellaLin.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertDown(obj.Meter[i]); // NorvaVex.CMeter SellaLin.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lifts NorvaVex to V7 with a straight copy, including ReportNumber.
		/// </summary>
		public static RmrProtocol_V7.CMeterCmd ConvertUp(this NorvaVex.CMeterCmd obj)
		{
			RmrProtocol_V7.CMeterCmd output = new RmrProtocol_V7.CMeterCmd()
			{
				Count = obj.Count, // ushort ushort
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new RmrProtocol_V7.CMeter[obj.Meter.Length] // NorvaVex.CMeter[] RmrProtocol_V7.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertUp(obj.Meter[i]); // NorvaVex.CMeter RmrProtocol_V7.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lowers V7 to NorvaVex. Count goes through byte, so only values 0 to 255 arrive intact.
		/// </summary>
		public static NorvaVex.CMeterCmd ConvertDown(this RmrProtocol_V7.CMeterCmd obj)
		{
			NorvaVex.CMeterCmd output = new NorvaVex.CMeterCmd()
			{
				Count = (ushort)(byte)obj.Count, // ushort byte
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new NorvaVex.CMeter[obj.Meter.Length] // RmrProtocol_V7.CMeter[] NorvaVex.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertDown(obj.Meter[i]); // RmrProtocol_V7.CMeter NorvaVex.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lifts V7 to BradeTia. The ushort Count widens into BradeTia's int Count without loss.
		/// </summary>
		public static BradeTia.CMeterCmd ConvertUp(this RmrProtocol_V7.CMeterCmd obj)
		{
			BradeTia.CMeterCmd output = new BradeTia.CMeterCmd()
			{
				Count = obj.Count, // ushort int
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new BradeTia.CMeter[obj.Meter.Length] // RmrProtocol_V7.CMeter[] BradeTia.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertUp(obj.Meter[i]); // RmrProtocol_V7.CMeter BradeTia.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lowers BradeTia to V7. The int Count is cut to its low byte before widening, so 1000
		/// becomes 232 and -1 becomes 255.
		/// </summary>
		public static RmrProtocol_V7.CMeterCmd ConvertDown(this BradeTia.CMeterCmd obj)
		{
			RmrProtocol_V7.CMeterCmd output = new RmrProtocol_V7.CMeterCmd()
			{
				Count = (ushort)(byte)obj.Count, // int ushort
				Enable = obj.Enable, // bool bool
				Message = obj.Message, // string string
				Meter = new RmrProtocol_V7.CMeter[obj.Meter.Length] // BradeTia.CMeter[] RmrProtocol_V7.CMeter[]
			};

			for (int i = 0; i < obj.Meter.Length; i++)
			{
				output.Meter[i] = ConvertDown(obj.Meter[i]); // BradeTia.CMeter RmrProtocol_V7.CMeter
			}

			output.ReportNumber = obj.ReportNumber; // ushort ushort
			output.SuccessStatus = obj.SuccessStatus; // bool bool

			return output;
		}

		/// <summary>
		/// Lifts a WelsaTro meter command to V10 through the same XML round trip as the matrix
		/// command.
		/// </summary>
		public static RmrProtocol_V10.CMeterCmd ConvertUp(this WelsaTro.CMeterCmd obj)
		{
			RmrProtocol_V10.CMeterCmd output = new RmrProtocol_V10.CMeterCmd();
			XElement el = new XElement("CMeterCmd");

			obj.ToXml(ref el, "", 0);
			output.FromXml(el.FirstNode as XElement, "", false, true);

			return output;
		}

		/// <summary>
		/// Lowers V10 to WelsaTro through XML. Whatever FromXml does with elements the older type
		/// lacks decides what is kept.
		/// </summary>
		public static WelsaTro.CMeterCmd ConvertDown(this RmrProtocol_V10.CMeterCmd obj)
		{
			WelsaTro.CMeterCmd output = new WelsaTro.CMeterCmd();
			XElement el = new XElement("CMeterCmd");

			obj.ToXml(ref el, "", 0);
			output.FromXml(el.FirstNode as XElement, "", false, true);

			return output;
		}

		/// <summary>
		/// Lifts a single IxteLix meter to V4. RoomLocationID is not assigned and keeps the V4
		/// default.
		/// </summary>
		public static RmrProtocol_V4.CMeter ConvertUp(this IxteLix.CMeter obj)
		{
			RmrProtocol_V4.CMeter output = new RmrProtocol_V4.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertUp(obj.LocationID), // IxteLix.LocationID RmrProtocol_V4.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // IxteLix.CMeter.EMeterType RmrProtocol_V4.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lowers a single V4 meter to IxteLix. RoomLocationID is dropped.
		/// </summary>
		public static IxteLix.CMeter ConvertDown(this RmrProtocol_V4.CMeter obj)
		{
			IxteLix.CMeter output = new IxteLix.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertDown(obj.LocationID), // RmrProtocol_V4.LocationID IxteLix.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // RmrProtocol_V4.CMeter.EMeterType IxteLix.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lifts a single V4 meter to SellaLin, carrying both LocationID and RoomLocationID through
		/// their own overloads.
		/// </summary>
		public static SellaLin.CMeter ConvertUp(this RmrProtocol_V4.CMeter obj)
		{
			SellaLin.CMeter output = new SellaLin.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertUp(obj.LocationID), // RmrProtocol_V4.LocationID SellaLin.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType, // RmrProtocol_V4.CMeter.EMeterType SellaLin.CMeter.EMeterType
				RoomLocationID = ConvertUp(obj.RoomLocationID) // RmrProtocol_V4.LocationID SellaLin.LocationID
			};
			return output;
		}

		/// <summary>
		/// Lowers a single SellaLin meter to V4, converting RoomLocationID back down as well.
		/// </summary>
		public static RmrProtocol_V4.CMeter ConvertDown(this SellaLin.CMeter obj)
		{
			RmrProtocol_V4.CMeter output = new RmrProtocol_V4.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertDown(obj.LocationID), // SellaLin.LocationID RmrProtocol_V4.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType, // SellaLin.CMeter.EMeterType RmrProtocol_V4.CMeter.EMeterType
				RoomLocationID = ConvertDown(obj.RoomLocationID) // SellaLin.LocationID RmrProtocol_V4.LocationID
			};
			return output;
		}

		/// <summary>
		/// Lifts a single SellaLin meter to NorvaVex. RoomLocationID is not copied.
		/// </summary>
		public static NorvaVex.CMeter ConvertUp(this SellaLin.CMeter obj)
		{
			NorvaVex.CMeter output = new NorvaVex.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertUp(obj.LocationID), // SellaLin.LocationID NorvaVex.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // SellaLin.CMeter.EMeterType NorvaVex.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lowers a single NorvaVex meter to SellaLin. RoomLocationID is not assigned, so it keeps
		/// the SellaLin constructor's value.
		/// </summary>
		public static SellaLin.CMeter ConvertDown(this NorvaVex.CMeter obj)
		{
			SellaLin.CMeter output = new SellaLin.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertDown(obj.LocationID), // NorvaVex.LocationID SellaLin.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // NorvaVex.CMeter.EMeterType SellaLin.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lifts a single NorvaVex meter to V7 with a straight field copy. Only LocationID needs an
		/// overload call.
		/// </summary>
		public static RmrProtocol_V7.CMeter ConvertUp(this NorvaVex.CMeter obj)
		{
			RmrProtocol_V7.CMeter output = new RmrProtocol_V7.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertUp(obj.LocationID), // NorvaVex.LocationID RmrProtocol_V7.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // NorvaVex.CMeter.EMeterType RmrProtocol_V7.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lowers a single V7 meter to NorvaVex with a straight field copy.
		/// </summary>
		public static NorvaVex.CMeter ConvertDown(this RmrProtocol_V7.CMeter obj)
		{
			NorvaVex.CMeter output = new NorvaVex.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertDown(obj.LocationID), // RmrProtocol_V7.LocationID NorvaVex.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // RmrProtocol_V7.CMeter.EMeterType NorvaVex.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lifts a single V7 meter to BradeTia with a straight field copy.
		/// </summary>
		public static BradeTia.CMeter ConvertUp(this RmrProtocol_V7.CMeter obj)
		{
			BradeTia.CMeter output = new BradeTia.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertUp(obj.LocationID), // RmrProtocol_V7.LocationID BradeTia.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // RmrProtocol_V7.CMeter.EMeterType BradeTia.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lowers a single BradeTia meter to V7 with a straight field copy.
		/// </summary>
		public static RmrProtocol_V7.CMeter ConvertDown(this BradeTia.CMeter obj)
		{
			RmrProtocol_V7.CMeter output = new RmrProtocol_V7.CMeter()
			{
				ChannelPresence = obj.ChannelPresence, // ushort ushort
				ID = obj.ID, // uint uint
				Level = obj.Level, // ushort ushort
				LocationID = ConvertDown(obj.LocationID), // BradeTia.LocationID RmrProtocol_V7.LocationID
				MeterGranularity = obj.MeterGranularity, // short short
				MeterType = obj.MeterType // BradeTia.CMeter.EMeterType RmrProtocol_V7.CMeter.EMeterType
			};
			return output;
		}

		/// <summary>
		/// Lifts a single WelsaTro meter to V10 through the XML round trip, reading from the
		/// wrapper's first child.
		/// </summary>
		public static RmrProtocol_V10.CMeter ConvertUp(this WelsaTro.CMeter obj)
		{
			RmrProtocol_V10.CMeter output = new RmrProtocol_V10.CMeter();
			XElement el = new XElement("CMeter");

			obj.ToXml(ref el, "", 0);
			output.FromXml(el.FirstNode as XElement, "", false, true);
			return output;
		}

		/// <summary>
		/// Lowers a single V10 meter to WelsaTro through the same XML round trip.
		/// </summary>
		public static WelsaTro.CMeter ConvertDown(this RmrProtocol_V10.CMeter obj)
		{
			WelsaTro.CMeter output = new WelsaTro.CMeter();
			XElement el = new XElement("CMeter");

			obj.ToXml(ref el, "", 0);
			output.FromXml(el.FirstNode as XElement, "", false, true);
			return output;
		}
	}
}
