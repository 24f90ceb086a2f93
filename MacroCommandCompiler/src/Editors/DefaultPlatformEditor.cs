/*
 * Holds, per platform, which command IDs and nouns each editor mode accepts and which crosspoint
 * types fit a given routable type. A subclass supplies both tables. InitCommandCapabilities fills
 * the editor-keyed CommandCapabilities map, and PopulateCrossPoints returns the crosspoint rules.
 * The editor chosen at construction selects one inner map, and each command lookup indexes through
 * it. The default editor, built for None, registers an empty command map and no crosspoint rules,
 * so its lookups give empty results or null.
 */
using ZalviVio;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;


using static Common.Utahsystem;


namespace MacroCommandCompiler.Editors
{
	/// <summary>
	/// Pairs one crosspoint type with the routable types it may be used on.
	/// GetAllowedCrosspointTypes iterates UsableOn, so UsableOn must not be null.
	/// </summary>
	public struct CrosspointTypeUsableOn
	{
		public CrosspointType CPT;
		public ERoutableType[] UsableOn;

		public CrosspointTypeUsableOn(CrosspointType cpt, ERoutableType[] routableTypes)
		{
			CPT = cpt;
			UsableOn = routableTypes;
		}
	}

	internal abstract class BasePlatformEditor
	{
		private CmdEditorSupported editor;

		static readonly RmrProtocol_V10.ERoutableType[] AllRoutableTypes = { RmrProtocol_V10.ERoutableType.Audio, RmrProtocol_V10.ERoutableType.Video, RmrProtocol_V10.ERoutableType.Both };

		/// <summary>
		/// Calls PopulateCrossPoints anew on every read, and nothing is cached here.
		/// </summary>
		protected CrosspointTypeUsableOn[] CrosspointTypeUsables => PopulateCrossPoints();

		protected UtahPlatforms Platform { get; set; }

		protected internal Dictionary<FilterTypes, IOFlowType> FlowTypes { get; set; }

		protected internal Dictionary<TimpCommandId, // Command ID for Macro Editor
		 Dictionary<TimpCmdNouns, ICommandCapability>> MacroEditorCmds { get; set; }

		protected internal Dictionary<TimpCommandId, // Command ID for GPIO Control Editor
		 Dictionary<TimpCmdNouns, ICommandCapability>> GPIOControlEditorCmds { get; set; }

		protected internal Dictionary<TimpCommandId, // Command ID for GPIO Status Editor
		 Dictionary<TimpCmdNouns, ICommandCapability>> GPIOStatusEditorCmds { get; set; }

		protected internal Dictionary<TimpCommandId,
			Dictionary<TimpCmdNouns, ICommandCapability>> EditorNone = new Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>();

		protected Dictionary<CmdEditorSupported, // Available editors to be used - None, OPENMacroEditor, GPIOControlEditor, GPIOStatusEditor
		Dictionary<TimpCommandId, // Command ID for specific editor 
		Dictionary<TimpCmdNouns, // Noun Value for specific Command ID and editor
		ICommandCapability>>> CommandCapabilities { get; set; } // Can this command ID and noun pair handle the active result? Any? Specific routable type? etc

		/// <summary>
		/// Indexing by the editor throws KeyNotFoundException unless InitCommandCapabilities added
		/// an entry for that editor. The same holds for AllowedCommands and GetCommandCapabilities.
		/// </summary>
		protected int CommandCount => CommandCapabilities[editor].Keys.Count;

		protected CmdEditorSupported Editor => editor;

		internal IEnumerable<TimpCommandId> AllowedCommands => CommandCapabilities[editor].Keys.ToList();

		/// <summary>
		/// Does not call InitCommandCapabilities. A derived constructor must call it before any
		/// command lookup, or CommandCapabilities is still null.
		/// </summary>
		public BasePlatformEditor(CmdEditorSupported editor)
		{
			this.editor = editor;
			Platform = UtahPlatforms.None;
		}

		protected abstract CrosspointTypeUsableOn[] PopulateCrossPoints();
		protected abstract void InitCommandCapabilities();

		internal IEnumerable<CrosspointType> GetAllowedCrosspointTypes(RmrProtocol_V10.ERoutableType sourceRouteType)
		{
			// A crosspoint type is yielded once per matching entry in its UsableOn. For example,
			// UsableOn {Audio, Audio} with Audio requested yields it twice.
			var res = from cpt in CrosspointTypeUsables
					  from rt in cpt.UsableOn
					  where rt == sourceRouteType
					  select cpt.CPT;

			return res.ToArray() ?? new CrosspointType[0];


		}

		internal Dictionary<TimpCmdNouns, ICommandCapability> GetCommandCapabilities(TimpCommandId cmdId)
		{
			return CommandCapabilities[editor].ContainsKey(cmdId) ? CommandCapabilities[editor][cmdId] : null;
		}

		internal ICommandCapability GetCommandNounCapabilty(TimpCommandId cmdId, TimpCmdNouns noun)
		{
			var nouns = GetCommandCapabilities(cmdId);

			// Returns null both when the command ID is unknown and when the noun is missing under
			// it.
			return nouns != null && nouns.ContainsKey(noun) ? nouns[noun] : null;
		}
	}

	internal class DefaultPlatformEditor : BasePlatformEditor
	{
		public DefaultPlatformEditor(CmdEditorSupported editor) :
			base(editor)
		{
			Platform = UtahPlatforms.None;
			InitCommandCapabilities();
		}

		protected override void InitCommandCapabilities()
		{
			// Only the None editor is registered, mapped to the empty EditorNone table. Building
			// this class with any other editor makes command lookups throw.
			CommandCapabilities = new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>()
			{
				{
					CmdEditorSupported.None, EditorNone
				}
			};
		}

		protected override CrosspointTypeUsableOn[] PopulateCrossPoints()
		{
			return new CrosspointTypeUsableOn[0];
		}
	}
}
