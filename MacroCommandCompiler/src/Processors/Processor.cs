/*
 * Turns a sequence of command words into a token tree for the active editor mode, either to
 * validate it or to offer completion suggestions. The first word picks the root token in
 * GenerateRoot, and every later word goes to that root's ParseToken. Each token is given this
 * processor, whose properties expose the platform editor chosen from the platform, the room model
 * and the error reporter. Root is kept across calls and never cleared here, so one Processor
 * serves a single command sequence.
 */
using Common.Attributes;
using Common.Helper;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Editors;
using MacroCommandCompiler.Properties;
using MacroCommandCompiler.Tokens;
using Model;
using Model.Interfaces;
using Model.Properties;
using ZalviVio;
using System;
using System.Collections.Generic;


namespace MacroCommandCompiler.Processors
{
	/// <summary>
	/// Bundles a subroom with a macro. The processor constructor reads only its Macro.
	/// </summary>
	public struct MacroSubroomPair
	{
		public Subroom Subroom { get; }
		public Macro Macro { get; }

		public MacroSubroomPair(Subroom subroom, Macro macro)
		{
			Subroom = subroom;
			Macro = macro;
		}
	}

	internal class Processor
	{
		private Processor(UtahPlatforms platform)
		{
			Platform = platform;
			// The chained constructor runs before Editor is assigned, so this default is built for
			// None. InitiateEditor later replaces it when the platform has a matching editor
			// class.
			EditorPlatform = new DefaultPlatformEditor(CmdEditorSupported.None);
		}

		internal Processor(Kernel kernel, IRoomResources roomModel, IErrorReporter errReporter = null, UtahPlatforms platform = UtahPlatforms.None, CmdEditorSupported editor = CmdEditorSupported.None, MacroSubroomPair? macroSubroomPair = null, Config currentConfig = null)
			: this(platform)
		{
			Kernel = kernel;
			RoomModel = roomModel;
			ErrorListener = errReporter;
			Editor = editor;
			ActiveMacro = macroSubroomPair?.Macro;
			Config = currentConfig;
			// Must follow the Editor assignment, since each platform editor is built for that
			// mode. UtahPlatforms.None and any platform without a case keep the default editor.
			InitiateEditor();
		}

		private void InitiateEditor()
		{
			switch (Platform)
			{
				case UtahPlatforms.GreenRiver:
					EditorPlatform = new GreenRiverPlatformEditor(Editor);
					break;

				case UtahPlatforms.TimpLite:
					EditorPlatform = new TimpLitePlatformEditor(Editor);
					break;

				case UtahPlatforms.Timp:
					EditorPlatform = new TimpPlatformEditor(Editor);
					break;

				case UtahPlatforms.Sundance:
					EditorPlatform = new SundancePlatformEditor(Editor);
					break;

				case UtahPlatforms.Ideal:
					EditorPlatform = new IdealPlatformEditor(Editor);
					break;
			}
		}

		internal IEnumerable<Macro> AvailableMacros => RoomModel.Macros;

		internal UtahPlatforms Platform { get; }
		internal Kernel Kernel { get; }
		internal IErrorReporter ErrorListener { get; }
		internal CmdEditorSupported Editor { get; }
		internal Macro ActiveMacro { get; }
		internal Config Config { get; }
		internal IRoomResources RoomModel { get; }

		internal BasePlatformEditor EditorPlatform { get; private set; }

		internal BaseToken Root { get; private set; }

		internal string CallerName
		{
			get
			{
				// Prefers the active macro's name and falls back to the config name. It is null
				// when neither was given.
				string name = null;

				if (ActiveMacro != null)
				{
					name = ActiveMacro.Name;
				}
				else if (Config != null)
				{
					name = Config.Name;
				}

				return name;
			}
		}

		/// <summary>
		/// If no word produced a root, Root is still null and reading Suggestions throws. This
		/// happens with an empty array or with an editor mode that GenerateRoot does not handle.
		/// </summary>
		internal IEnumerable<ICmdViewModel> GenerateSuggestions(string[] cmds)
		{
			foreach (var cmd in cmds)
			{
				if (Root == null)
				{
					GenerateRoot(cmd);
					// An unrecognised first word is replaced by the editor's default root and the
					// remaining words are ignored, so suggestions then come from the default root.
					// For example, TimpLite given "set" falls back to the RunToken root.
					if (Root is NoneToken)
					{
						GenerateRoot(string.Empty);
						break;
					}
					// The first word only creates the root and is not also passed to ParseToken.
					continue;
				}

				Root.ParseToken(cmd);
			}

			return Root.Suggestions;
		}

		/// <summary>
		/// Returns false at the first command ParseCommand fails on; failures are logged by ParseCommand.
		/// </summary>
		internal bool ParseCommands(string[] cmds)
		{
			foreach (var cmd in cmds)
				if (!ParseCommand(cmd))
					return false;

			return true;
		}

		internal bool ParseCommand(string cmd)
		{
			try
			{
				if (Root == null)
				{
					GenerateRoot(cmd);
					// Unlike GenerateSuggestions, parsing goes on after this fallback, feeding
					// later words to the default root, and the call still returns true.
					if (Root is NoneToken)
						GenerateRoot(string.Empty);
				}
				else
				{
					Root.ParseToken(cmd);
				}
			}
			catch (Exception e)
			{
				// Any exception from creating the root or parsing a token is logged and reported
				// as false. Root keeps whatever state it had reached.
				MyDebug.WriteLine("Processor", "ParseCommands", "Failed", Slf.LogLevel.ERROR);

				MyDebug.WriteLine("Processor", "ParseCommands", e.ToString(), Slf.LogLevel.ERROR);

				return false;
			}

			return true;
		}

		/// <summary>
		/// The empty string selects each editor's default root token, used for suggestions before
		/// anything is typed. A TIMP or GreenRiver GPIO control pin (and a GreenRiver timer or
		/// converge matrix event) runs a macro, preset or configuration and a status pin sets a
		/// location, as the platform editors' GPIO tables allow; the TIMP and GreenRiver macro
		/// recorders and GreenRiver's macro editor take the TIMP macro editor's roots. Editor modes
		/// without a branch leave Root unchanged, possibly still null.
		/// </summary>
		private void GenerateRoot(string item)
		{
			// The editor mode decides the branch, and the platform matters only for MacroRecorder
			// and MacroEditor. For example, MacroEditor on Timp matches none of these conditions.
			if (Editor == CmdEditorSupported.Timp || Editor == CmdEditorSupported.TimpMultiRoute || (Editor == CmdEditorSupported.MacroRecorder && Platform == UtahPlatforms.Timp)
				|| ((Editor == CmdEditorSupported.MacroEditor || Editor == CmdEditorSupported.MacroRecorder) && Platform == UtahPlatforms.GreenRiver))
			{
				// Matching is exact and case-sensitive, so "Set" falls to NoneToken.
				switch (item)
				{
					case "set":
					case "":
						Root = new SetToken(item, null, this);
						break;
					case "run":
						Root = new RunToken(item, null, this);
						break;
					case "wait":
						Root = new WaitToken(item, null, this);
						break;
					case "delete":
						Root = new DeleteToken(item, null, this);
						break;
					case "setrelative":
						Root = new SetRelativeToken(item, null, this);
						break;
					case "route":
						Root = new RouteToken(item, null, this);
						break;
					case "factoryreset":
						Root = new FactoryResetToken(item, null, this);
						break;
					case "restart":
						Root = new RestartToken(item, null, this);
						break;
					case "enable":
						Root = new EnableToken(item, null, this);
						break;
					case "disable":
						Root = new DisableToken(item, null, this);
						break;
					case "query":
						Root = new QueryToken(item, null, this);
						break;
					default:
						Root = new NoneToken(item, null, this);
						break;
				}
			}
			else if (Editor == CmdEditorSupported.TimpLite)
			{
				switch (item)
				{
					case "run":
					case "":
						Root = new RunToken(item, null, this);
						break;

					case "reset":
						Root = new ResetToken(item, null, this);
						break;
					case "shutdownprep":
						Root = new ShutdownPrepToken(item, null, this);
						break;
					default:
						Root = new NoneToken(item, null, this);
						break;
				}
			}
			else if (Editor == CmdEditorSupported.Sundance || Editor == CmdEditorSupported.TimpGPIOStatus || Editor == CmdEditorSupported.GPIOStatusEditor)
			{
				switch (item)
				{
					case "set":
					case "":
						Root = new SetToken(item, null, this);
						break;

					default:
						Root = new NoneToken(item, null, this);
						break;
				}
			}
			else if (Editor == CmdEditorSupported.Ideal || Editor == CmdEditorSupported.TimpGPIOControl || Editor == CmdEditorSupported.TimpGPIOControl2
				|| Editor == CmdEditorSupported.GPIOControlEditor || Editor == CmdEditorSupported.TimedEventsEditor || Editor == CmdEditorSupported.ConvergeMatrixEventEditor)
			{
				switch (item)
				{
					case "run":
					case "":
						Root = new RunToken(item, null, this);
						break;

					default:
						Root = new NoneToken(item, null, this);
						break;
				}
			}
		}
	}
}
