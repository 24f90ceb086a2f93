using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using ZalviVio;

using static Common.Utahsystem;

namespace MacroCommandCompiler.Editors
{
	/// <summary>
	/// The TIMP (Telvevan) unit: its macro editor sets, queries, routes, runs and waits; its GPIO
	/// editors run a macro, preset or configuration, or set a pin's location.
	/// </summary>
	internal class TimpPlatformEditor : BasePlatformEditor
	{
		public TimpPlatformEditor(CmdEditorSupported editor) :
			base(editor)
		{
			Platform = UtahPlatforms.Timp;
			InitCommandCapabilities();
		}

		/// <summary>
		/// The crosspoint types the platform's matrix takes, from the protocol library's table.
		/// </summary>
		protected override CrosspointTypeUsableOn[] PopulateCrossPoints()
		{
			return CrosspointsOf(Platform);
		}

		internal static CrosspointTypeUsableOn[] CrosspointsOf(UtahPlatforms platform)
		{
			return Enum.GetValues(typeof(ERoutableType)).Cast<ERoutableType>().Distinct()
				.SelectMany(rt => PlatformEditorCmdCapability.GetAllowCrosspointTypes(platform, (RoutableType)rt).Select(cpt => new { cpt, rt }))
				.GroupBy(usable => usable.cpt)
				.Select(group => new CrosspointTypeUsableOn(group.Key, group.Select(usable => usable.rt).ToArray()))
				.ToArray();
		}

		protected override void InitCommandCapabilities()
		{
			FlowTypes = new Dictionary<FilterTypes, IOFlowType>()
			{
				{ FilterTypes.AllPass, IOFlowType.BiDirectional },
				{ FilterTypes.HighPass, IOFlowType.BiDirectional },
				{ FilterTypes.LowPass, IOFlowType.BiDirectional },
				{ FilterTypes.HighShelving, IOFlowType.Output },
				{ FilterTypes.LowShelving, IOFlowType.Output },
				{ FilterTypes.Notch, IOFlowType.BiDirectional },
				{ FilterTypes.PEQ, IOFlowType.BiDirectional },
				{ FilterTypes.CDHorn, IOFlowType.Output },
				{ FilterTypes.None, IOFlowType.BiDirectional }
			};

			#region MacroEditorCmds

			// Shared by the Timp and TimpMultiRoute modes and the macro recorder.
			MacroEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
			{
				{
					TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Locations, new CmdCapabilities(false, true, false, false) },
						{ TimpCmdNouns.Properties, new CmdCapabilities(false, true, false, false) },
						{ TimpCmdNouns.Route, new MultiLocationCapability(true, true, false, true) },
						{ TimpCmdNouns.Filter, new FilterLocationCapability(false, true, true, FlowTypes) }
					}
				},
				{
					TimpCommandId.GET, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Locations, new CmdCapabilities(false, true, false, true) }
					}
				},
				{
					TimpCommandId.SETROUTE, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Route, new MultiLocationCapability(true, true, false, true) }
					}
				},
				{
					TimpCommandId.SETRELATIVE, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Locations, new MultiLocationCapability(false, true, false, true) }
					}
				},
				{
					TimpCommandId.DELETE, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Route, new MultiLocationCapability(true, true, false, true) }
					}
				},
				{
					TimpCommandId.ENABLE, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Route, new MultiLocationCapability(true, true, false, true) },
						{ TimpCmdNouns.Locations, new CmdCapabilities(false, true, true, false) }
					}
				},
				{
					TimpCommandId.DISABLE, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Route, new MultiLocationCapability(true, true, false, true) },
						{ TimpCmdNouns.Locations, new CmdCapabilities(false, true, true, false) }
					}
				},
				{
					TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.WAIT, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.FACTORYRESET, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.RESTART, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				}
			};
			#endregion

			#region GPIOControlEditorCmds

			GPIOControlEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
			{
				{
					TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Macro, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false) }
					}
				}
			};
			#endregion

			#region GPIOStatusEditorCmds

			GPIOStatusEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
			{
				{
					TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Locations, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Filter, new CmdCapabilities(false, false, false, false) }
					}
				}
			};
			#endregion

			CommandCapabilities = new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>()
			{
				{ CmdEditorSupported.None, EditorNone },
				{ CmdEditorSupported.Timp, MacroEditorCmds },
				{ CmdEditorSupported.TimpMultiRoute, MacroEditorCmds },
				{ CmdEditorSupported.TimpUI, MacroEditorCmds },
				{ CmdEditorSupported.MacroRecorder, MacroEditorCmds },
				{ CmdEditorSupported.TimpGPIOControl, GPIOControlEditorCmds },
				{ CmdEditorSupported.TimpGPIOControl2, GPIOControlEditorCmds },
				{ CmdEditorSupported.TimpGPIOStatus, GPIOStatusEditorCmds }
			};
		}
	}
}
