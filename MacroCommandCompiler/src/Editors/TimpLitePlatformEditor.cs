using System.Collections.Generic;
using ZalviVio;

namespace MacroCommandCompiler.Editors
{
	/// <summary>
	/// The TimpLite unit: its editor runs a macro, preset or configuration, resets the unit or
	/// prepares it for shutdown.
	/// </summary>
	internal class TimpLitePlatformEditor : BasePlatformEditor
	{
		public TimpLitePlatformEditor(CmdEditorSupported editor) :
			base(editor)
		{
			Platform = UtahPlatforms.TimpLite;
			InitCommandCapabilities();
		}

		protected override CrosspointTypeUsableOn[] PopulateCrossPoints()
		{
			return TimpPlatformEditor.CrosspointsOf(Platform);
		}

		protected override void InitCommandCapabilities()
		{
			MacroEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
			{
				{
					TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Macro, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.RESET, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				},
				{
					TimpCommandId.SHUTDOWN_PREP, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) }
					}
				}
			};

			CommandCapabilities = new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>()
			{
				{ CmdEditorSupported.None, EditorNone },
				{ CmdEditorSupported.TimpLite, MacroEditorCmds }
			};
		}
	}
}
