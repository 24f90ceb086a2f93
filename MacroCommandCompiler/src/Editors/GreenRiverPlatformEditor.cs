/*
 * Builds the GreenRiver capability tables that BasePlatformEditor's lookups index by editor mode,
 * plus the crosspoint list that GetAllowedCrosspointTypes filters. The constructor sets the
 * platform and then fills every table in one call, after which the base class's lookups are
 * usable. The macro editor and the macro recorder map to the same dictionary instance, and so do
 * the GPIO control, converge matrix event and timed events modes, so changing one of these tables
 * changes it for all modes that share it. The crosspoint list is rebuilt from GreenRiverRoutables
 * each time the base reads CrosspointTypeUsables.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using ZalviVio;

using static Common.Utahsystem;

namespace MacroCommandCompiler.Editors
{
	internal partial class GreenRiverPlatformEditor : BasePlatformEditor
	{
		/// <summary>
		/// The editor mode is not checked against the map; a mode with no entry only throws when
		/// CommandCount, AllowedCommands or GetCommandCapabilities first indexes it.
		/// </summary>
		public GreenRiverPlatformEditor(CmdEditorSupported editor) :
			base(editor)
		{
			// Replaces the None value that the base constructor assigned.
			Platform = UtahPlatforms.GreenRiver;
			// After this call, CommandCapabilities has seven modes: None, MacroEditor,
			// MacroRecorder, GPIOControlEditor, GPIOStatusEditor, ConvergeMatrixEventEditor and
			// TimedEventsEditor.
			InitCommandCapabilities();
		}

		/// <summary>
		/// Every routable type GreenRiverRoutables returns allows only OnePerType crosspoints.
		/// </summary>
		protected override CrosspointTypeUsableOn[] PopulateCrossPoints()
		{
			// This runs on every GetAllowedCrosspointTypes call, because the base property calls
			// PopulateCrossPoints on each read, and the returned array becomes UsableOn as is.
			var tList = GreenRiverRoutables();
			// For example, if tList holds Audio and Video, GetAllowedCrosspointTypes(Audio) yields
			// one OnePerType and GetAllowedCrosspointTypes(Both) yields an empty array.
			return new CrosspointTypeUsableOn[] { new CrosspointTypeUsableOn(CrosspointType.OnePerType, tList) };
		}

		/// <summary>
		/// Each call builds new dictionaries and replaces the earlier ones, while EditorNone stays
		/// the base class's empty instance.
		/// </summary>
		protected override void InitCommandCapabilities()
		{
			// Must be built before the macro table, because the Filter capability takes this
			// dictionary as its argument.
			FlowTypes = new Dictionary<FilterTypes, IOFlowType>()
			{
				{ FilterTypes.Av2Ip, IOFlowType.Output },
				{ FilterTypes.Hdbt, IOFlowType.Output },
				{ FilterTypes.Ip2Av, IOFlowType.Output },
				{ FilterTypes.Unuz, IOFlowType.Input },
				{ FilterTypes.Uzun, IOFlowType.Input },
				{ FilterTypes.DmIn, IOFlowType.Output },
				{ FilterTypes.HdmiHDCP14, IOFlowType.Output },
				{ FilterTypes.HdmiHDCP14ToDmIn, IOFlowType.Input },
				{ FilterTypes.Unknowon, IOFlowType.Output }
			};

			#region MacroEditorCmds

			// Shared by the macro editor and the macro recorder, so a change here affects both.
			MacroEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
			{
				{

				TimpCommandId.Set, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Volume, new MultiLocationCapability(true, true, false, true ) },
						{ TimpCmdNouns.CrosspointComponent, new CmdCapabilities(false, true, false, false) },
						{ TimpCmdNouns.Filter, new FilterLocationCapability(false, true, true, FlowTypes) }
					}
				},
				{
					TimpCommandId.Restart, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.FactoryReset, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.Query, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Volume, new MultiLocationCapability(true, true, false, true ) }
					}
				},
				{
					TimpCommandId.Route, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Volume, new MultiLocationCapability(true, true, false, true ) },
						{ TimpCmdNouns.Audio, new CmdCapabilities(false, true, true, false ) },
						{ TimpCmdNouns.Video, new CmdCapabilities(false, true, true, false ) }
					}
				},
				{
					TimpCommandId.SetRelative, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Volume, new MultiLocationCapability(true, true, false, true ) },
						{ TimpCmdNouns.Audio, new CmdCapabilities(false, true, true, false ) },
						{ TimpCmdNouns.Video, new CmdCapabilities(false, true, true, false ) }
					}
				},
				{
					TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				}
			};
			#endregion

			#region GPIOControlEditorCmds

			// Also used for the converge matrix event and timed events editors: a control pin, an
			// event or a timer runs a macro, preset or configuration. Their root is run alone
			// (Processor.GenerateRoot), so no text reaches the set entries.
			GPIOControlEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
				{
					{
						TimpCommandId.Set, new Dictionary<TimpCmdNouns, ICommandCapability>
						{
							{ TimpCmdNouns.StartState, new CmdCapabilities(false, false, false, false) },
							{ TimpCmdNouns.StopState, new CmdCapabilities(false, false, false, false) },
							{ TimpCmdNouns.EnableState, new CmdCapabilities(false, false, false, false) }
						}
					},
					{
						TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>
						{
							{ TimpCmdNouns.Macro, new CmdCapabilities(false, false, false, false) },
							{ TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false) },
							{ TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false) }
						}
					},
				};
			#endregion

			#region GPIOStatusEditorCmds

			// Only the Query and SET command ids appear here, each with two nouns and all-false
			// capabilities, so GetCommandNounCapabilty returns null for any other pair in status
			// mode.
			GPIOStatusEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
				{
					{
						TimpCommandId.Query, new Dictionary<TimpCmdNouns, ICommandCapability>
						{
							{ TimpCmdNouns.Version, new CmdCapabilities(false, false, false, false) },
							{ TimpCmdNouns.Status, new CmdCapabilities(false, false, false, false) }
						}
					},
					{
						TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>
						{
							{ TimpCmdNouns.Locations, new CmdCapabilities(false, false, false, false) },
							{ TimpCmdNouns.Filter, new CmdCapabilities(false, false, false, false) }
						}
					}
				};
			#endregion

			// Modes missing from this map, such as Sundance or Ideal, throw on lookup when paired
			// with this platform.
			CommandCapabilities = new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>()
			{
				{
				CmdEditorSupported.None, EditorNone
				},
				{
				CmdEditorSupported.MacroEditor, MacroEditorCmds
				},
				{
					CmdEditorSupported.MacroRecorder, MacroEditorCmds
				},
				{
					CmdEditorSupported.GPIOControlEditor, GPIOControlEditorCmds
				},
				{
					CmdEditorSupported.GPIOStatusEditor, GPIOStatusEditorCmds
				},
				{
					CmdEditorSupported.ConvergeMatrixEventEditor, GPIOControlEditorCmds
				},
				{
					CmdEditorSupported.TimedEventsEditor, GPIOControlEditorCmds
				}
			};
		}
	}
}
