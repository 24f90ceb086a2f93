using System.Collections.Generic;
using ZalviVio;

namespace MacroCommandCompiler.Editors
{
	/// <summary>
	/// The Sundance unit: its editor only sets a location's properties.
	/// </summary>
	internal class SundancePlatformEditor : BasePlatformEditor
	{
		public SundancePlatformEditor(CmdEditorSupported editor) :
			base(editor)
		{
			Platform = UtahPlatforms.Sundance;
			InitCommandCapabilities();
		}

		protected override CrosspointTypeUsableOn[] PopulateCrossPoints()
		{
			return new CrosspointTypeUsableOn[0];
		}

		protected override void InitCommandCapabilities()
		{
			MacroEditorCmds = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>()
			{
				{
					TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>
					{
						{ TimpCmdNouns.Locations, new CmdCapabilities(false, false, false, false) },
						{ TimpCmdNouns.Properties, new CmdCapabilities(false, false, false, false) }
					}
				}
			};

			CommandCapabilities = new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>()
			{
				{ CmdEditorSupported.None, EditorNone },
				{ CmdEditorSupported.Sundance, MacroEditorCmds }
			};
		}
	}
}
