using System.Collections.Generic;
using ZalviVio;

namespace MacroCommandCompiler.Editors
{
	/// <summary>
	/// The Ideal unit: its editor runs a macro, preset or configuration.
	/// </summary>
	internal class IdealPlatformEditor : BasePlatformEditor
	{
		public IdealPlatformEditor(CmdEditorSupported editor) :
			base(editor)
		{
			Platform = UtahPlatforms.Ideal;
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
						{ TimpCmdNouns.None, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false) }
					}
				}
			};

			CommandCapabilities = new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>()
			{
				{ CmdEditorSupported.None, EditorNone },
				{ CmdEditorSupported.Ideal, MacroEditorCmds }
			};
		}
	}
}
