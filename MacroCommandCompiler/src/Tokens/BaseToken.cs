/*
 * Builds the autocomplete suggestion view models for a macro command editor. Tokens form a
 * parent/child chain, and each subclass parses its part of the command text and returns
 * suggestions through GetSuggestions. The shared helpers read the room model, the kernel and the
 * platform editor through the Processor given at construction. From these they build
 * CmdMultiSelectData lists of commands, locations, groups, properties, filter types and crosspoint
 * types, plus typed value leaves. Location parsing sets LocationString, and later property and
 * value calls read it together with _propertyList and _filterType. Location must therefore be
 * resolved before property names, and property names before their values.
 */
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Editors;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using MacroCommandCompiler.ViewModel;
using Common.Helpers;
using Common.Helper;
using Common.Converters;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Linq;
using System.Text;
using Model.Interfaces;
using Model;
using RmrProtocol_V10;
using ZalviVio;
using Common.Attributes;
using RoomRWrappers.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;
using CommonResources;
using System.Reflection;
using Slf;
using NaturalStringComparer = Common.Helpers.NaturalComparer;

namespace MacroCommandCompiler.Tokens
{
	/// <summary>
	/// Abstract base for every command token. It holds the token's command text, command id and
	/// links to its neighbours, plus the per-command state that the suggestion helpers below share.
	/// Subclasses supply ParseToken and GetSuggestions and call the protected generators to fill
	/// the editor's suggestion lists.
	/// </summary>
	internal abstract class BaseToken
	{
		/// <summary>
		/// Both locations start as the object from NullLocationData.GetInstance() rather than null,
		/// so members such as HasLocation can be read before any location has been parsed;
		/// GenerateCrosspointType relies on this for SourceLocationData.
		/// </summary>
		protected internal LocationData SourceLocationData = NullLocationData.GetInstance();
		protected internal LocationData TargetLocationData = NullLocationData.GetInstance();

		/// <summary>
		/// Dot-joined path of the symbols that resolved in the room model, for example "A.B".
		/// GetLocationSuggestions writes it. HaveFilterLocation, GeneratePropertyValue and the
		/// property-key methods read it, and an empty value means no resolved location.
		/// </summary>
		protected string LocationString = string.Empty;

		/// <summary>
		/// Translates a WhichRoutables selection into a logical component mask: None gives Any,
		/// Input and Output give the matching all-inputs or all-outputs mask, and InputAndOutput
		/// gives every routable component type.
		/// </summary>
		protected readonly Dictionary<WhichRoutables, ELogicalComponentType> _mapRoutablesToLogicalCompType = new Dictionary<WhichRoutables, ELogicalComponentType>()
		{
			{ WhichRoutables.None, ELogicalComponentType.Any },
			{ WhichRoutables.Input, ELogicalComponentType.All_Logical_Input_Components },
			{ WhichRoutables.Output, ELogicalComponentType.All_Logical_Output_Components },
			{ WhichRoutables.InputAndOutput, ELogicalComponentType.All_Routable_Component_Types }
		};

		/// <summary>
		/// Device resource mask for each WhichRoutables value; every value except None maps to the
		/// same Device | BiAmpBase combination.
		/// </summary>
		protected readonly Dictionary<WhichRoutables, EModelResourceType> _mapRoutablesToDeviceResourceTypes = new Dictionary<WhichRoutables, EModelResourceType>()
		{
			{ WhichRoutables.None, EModelResourceType.None },
			{ WhichRoutables.Input, EModelResourceType.Device | EModelResourceType.BiAmpBase },
			{ WhichRoutables.Output, EModelResourceType.Device | EModelResourceType.BiAmpBase },
			{ WhichRoutables.InputAndOutput, EModelResourceType.Device | EModelResourceType.BiAmpBase },
		};

		/// <summary>
		/// Order in which GenerateLocationInComponentOrder walks component kinds, so suggestions
		/// come out grouped in this sequence rather than sorted as a whole. Entries whose logical
		/// type is Any name special kinds (devices, DSP devices, gating groups, cameras) that have
		/// their own switch case. Any component or group type that appears here is left out of that
		/// method's trailing catch-all lists, so adding an entry moves a kind from the tail into
		/// this ordered section.
		/// </summary>
		protected readonly List<Tuple<ELogicalComponentType, ERoutableType>> _resrouceListOrder = new List<Tuple<ELogicalComponentType, ERoutableType>>()
		{
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AecRefInput,ERoutableType.AecRefInput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioInput, ERoutableType.AudioInput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioInputFeedback, ERoutableType.AudioInputFeedback),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioInputFeedbackVoiceLift, ERoutableType.AudioInputFeedbackVoiceLift),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioInputLiveAudio, ERoutableType.AudioInputLiveAudio),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioInputQNet, ERoutableType.AudioInputQNet),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutput, ERoutableType.AudioOutput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutputDisabled, ERoutableType.AudioOutputDisabled),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioInputDante, ERoutableType.AudioInputDante),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutputMonitorOut, ERoutableType.AudioOutputMonitorOut),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutputQnet, ERoutableType.AudioOutputQnet),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutputSCU, ERoutableType.AudioOutputSCU),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutputVoiceLift, ERoutableType.AudioOutputVoiceLift),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.CameraInput, ERoutableType.CameraInput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.CameraOutput, ERoutableType.CameraOutput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.ConferenceEchoSuppressor, ERoutableType.ConferenceEchoSuppressor),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.GatingGroup, ERoutableType.GatingGroup),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.VideoInput, ERoutableType.VideooInput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.SpeakerOutput, ERoutableType.SpeakerOutput),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.Telco, ERoutableType.Telco),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.AudioOutputDante, ERoutableType.AudioOutputDante),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.VideoOutputHDCP, ERoutableType.VideoOutputHDCP),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.VideoOutputHDMI, ERoutableType.VideoOutputHDMI),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.BluetoothIn, ERoutableType.BluetoothIn),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.BluetoothOut, ERoutableType.BluetoothOut),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.OutputAddon, ERoutableType.OutputAddon),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.InputAddon, ERoutableType.InputAddon),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.Any, ERoutableType.Ambiguous_Device),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.Any, ERoutableType.Ambiguous_Device_DSP),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.Any, ERoutableType.Ambiguous_Route_Gating_Group),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.VoiceLiftAudioOut, ERoutableType.VoiceLiftAudioOut),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.Skype, ERoutableType.Skype),
			new Tuple<ELogicalComponentType, ERoutableType>(ELogicalComponentType.Any, ERoutableType.Ambiguous_Route_Camera),
		};



		/// <summary>
		/// Flag mask that ORs together the routable types treated as outputs.
		/// </summary>
		protected const ERoutableType _allOutputRouteableTypes = ERoutableType.AudioOutput |
															   ERoutableType.VideoOutput |
															   ERoutableType.CameraOutput |
															   ERoutableType.BluetoothOut |
															   ERoutableType.AudioOutputQnet |
															   ERoutableType.AudioOutputLTD |
															   ERoutableType.AudioOutputMonitorOut |
															   ERoutableType.AudioOutputSCU |
															   ERoutableType.AudioOutputVoiceLift |
															   ERoutableType.OutputAddon;

		/// <summary>
		/// Flag mask that ORs together the routable types treated as inputs.
		/// </summary>
		protected const ERoutableType _allInputRoutableTypes = ERoutableType.AudioInput |
															   ERoutableType.AudioInputFeedback |
															   ERoutableType.AudioInputFeedbackVoiceLift |
															   ERoutableType.VideooInput |
															   ERoutableType.CameraInput |
															   ERoutableType.BluetoothIn |
															   ERoutableType.AudioInputQNet |
															   ERoutableType.InputAddon;

		/// <summary>
		/// Shorthand masks for the component, device and pool type selections used by subclasses;
		/// ALL_COMPONENT_TYPES holds the same value as _allRoutableComponentTypes.
		/// </summary>
		protected const ELogicalComponentType _allRoutableComponentTypes = ELogicalComponentType.All_Routable_Component_Types;
		protected const ELogicalComponentType ALL_COMPONENT_TYPES = ELogicalComponentType.All_Routable_Component_Types;
		/// <summary>
		/// Union of the input and output masks that both leave out Dante components.
		/// </summary>
		protected const ELogicalComponentType ALL_COMPONENT_TYPES_NO_DANTE = ELogicalComponentType.All_Logical_Input_Components_no_Dante | ELogicalComponentType.All_Logical_Output_Components_no_Dante;
		protected const ELogicalComponentType ALL_LOGICAL_INPUTS = ELogicalComponentType.All_Logical_Input_Components;
		protected const ELogicalComponentType ALL_LOGICAL_OUTPUTS = ELogicalComponentType.All_Logical_Output_Components;
		protected const ELogicalComponentType ALL_LOGICAL_INPUT_NO_DANTE = ELogicalComponentType.All_Logical_Input_Components_no_Dante;
		protected const ELogicalComponentType ALL_LOGICAL_OUTPUT_NO_DANTE = ELogicalComponentType.All_Logical_Output_Components_no_Dante;
		/// <summary>
		/// Same Device | BiAmpBase combination that GenerateLocationSuggestions passes inline.
		/// </summary>
		protected const EModelResourceType ALLDEVICERESOURCES = EModelResourceType.Device | EModelResourceType.BiAmpBase;
		/// <summary>
		/// System pool types offered as locations; GenerateLocationInComponentOrder lists gating
		/// groups only when this bit is in its systemPoolTypes argument.
		/// </summary>
		protected const ESystemPoolResourceType _systemPoolTypes = ESystemPoolResourceType.GatingGroupBase;

		/// <summary>
		/// The parent is fixed by the constructor. The child is attached later through ChildToken,
		/// and properties such as PropertyKeys, IsSetRoute and TailSuggestions look at it.
		/// </summary>
		private BaseToken parentToken;
		private BaseToken childToken;
		private string commandString;
		private CommandTokenType tokenMode;
		private Processor processor;
		private TimpCommandId commandId;
		/// <summary>
		/// Names of properties already used in this command. The property suggestion methods leave
		/// these names out, so one property is not offered twice; AddToPropertyList grows the list.
		/// </summary>
		private IList<string> _propertyList;
		private FilterTypes _filterType;
		/// <summary>
		/// Created only by the constructor that takes a Processor. The parameterless constructor
		/// leaves it null, so IsPropertyAllowed needs a token built through that constructor.
		/// </summary>
		private IPropertyPermissionStore _propertyPermissions;
		private readonly Dictionary<string, LocationData> _locationData;

		/// <summary>
		/// Resets every field to its empty state. _propertyList is set to null first, and the
		/// PropertyList assignment then replaces it with an empty list, so a new token always
		/// starts with a non-null, empty used-property list.
		/// </summary>
		internal BaseToken()
		{
			parentToken = null;
			childToken = null;
			commandString = "";
			tokenMode = CommandTokenType.NONE;
			commandId = TimpCommandId.cmd_NONE;
			_propertyList = null;
			this._filterType = FilterTypes.None;
			LocationString = string.Empty;
			this._locationData = new Dictionary<string, LocationData>();
			PropertyList = new List<string>();
			propertyKeys = new List<PropertyKeyPair>();
		}

		/// <summary>
		/// Chains to the parameterless constructor first so the collections exist, then stores the
		/// command text, parent and processor. The processor must be non-null because its Editor is
		/// read at once to build the permission store.
		/// </summary>
		internal BaseToken(string cmd, BaseToken parentToken, Processor processor)
			: this()
		{
			this.commandString = cmd;
			this.parentToken = parentToken;
			this.processor = processor;
			_propertyPermissions = new PropertyPermissions(processor.Editor);
		}

		#region Properties

		/// <summary>
		/// Raw text of this token's part of the command; GenerateCmdSuggestions passes it to
		/// SetSelected to mark the current choice.
		/// </summary>
		protected internal string CommandString
		{
			get { return commandString; }
		}

		protected internal BaseToken ParentToken
		{
			get { return parentToken; }
		}

		protected internal BaseToken ChildToken
		{
			get { return childToken; }
			set { childToken = value; }
		}

		protected internal CommandTokenType TokenMode
		{
			get { return tokenMode; }
			set { tokenMode = value; }
		}

		/// <summary>
		/// The processor is the single source for the editor platform, error reporter, platform,
		/// editor kind, room model, kernel and active macro exposed below; each property reads
		/// through it on every access.
		/// </summary>
		protected Processor Processor
		{
			get { return processor; }
		}

		protected BasePlatformEditor EditorPlatform
		{
			get { return Processor.EditorPlatform; }
		}

		protected IErrorReporter ErrorReporter
		{
			get { return Processor.ErrorListener; }
		}

		protected UtahPlatforms PlatForm
		{
			get { return Processor.Platform; }
		}

		protected CmdEditorSupported Editor
		{
			get { return Processor.Editor; }
		}

		protected IRoomResources RoomResource
		{
			get { return Processor.RoomModel; }
		}

		protected internal Kernel Kernel
		{
			get { return Processor.Kernel; }
		}

		private List<PropertyKeyPair> propertyKeys;
		/// <summary>
		/// When a child exists, this returns the child's own list field rather than this token's.
		/// It reads the field, not the child's property, so it looks only one level down the chain
		/// and never further.
		/// </summary>
		internal List<PropertyKeyPair> PropertyKeys
		{
			get
			{
				if (this.childToken == null)
					return propertyKeys;
				else
					return childToken.propertyKeys;
			}
		}

		/// <summary>
		/// True only when there is a child token and that child's command id is cmd_SETROUTE; a
		/// token with no child is never a set-route.
		/// </summary>
		protected bool IsSetRoute
		{
			get
			{
				return ChildToken == null ? false : ChildToken.CommandId == TimpCommandId.cmd_SETROUTE;
			}
		}

		protected bool IsSetRouteId
		{
			// True when the child token is a RouteIdToken; a null child fails the type test, so
			// this is false with no child.
			get
			{
				return ChildToken is RouteIdToken;
			}
		}

		protected bool IsRamp
		{
			// Tests this token's own command id, not the child's or the root's (see BaseCommand
			// for the root).
			get { return commandId == TimpCommandId.cmd_RAMP; }
		}

		protected internal TimpCommandId CommandId
		{
			get
			{
				return commandId;
			}

			set
			{
				commandId = value;
			}
		}

		protected IList<string> PropertyList
		{
			get { return _propertyList; }
			set { _propertyList = value; }
		}

		protected internal FilterTypes FilterType
		{
			get { return _filterType; }
			set { _filterType = value; }
		}

		/// <summary>
		/// No caching: each read calls GetSuggestions again and rebuilds the view models from the
		/// current room model.
		/// </summary>
		internal IEnumerable<ICmdViewModel> Suggestions
		{
			get
			{
				return GetSuggestions();
			}
		}

		/// <summary>
		/// Walks down the child links to the deepest token and returns the last view model it
		/// suggests, or null when that token suggests nothing.
		/// </summary>
		internal ICmdViewModel TailSuggestions
		{
			get
			{
				if (ChildToken != null)
					return ChildToken.TailSuggestions;

				return Suggestions.LastOrDefault();
			}
		}

		/// <summary>
		/// Walks up the parent links and returns the root token's command id. For a root cmd_SET
		/// token with one child, the child's BaseCommand is cmd_SET no matter what its own
		/// CommandId holds.
		/// </summary>
		internal TimpCommandId BaseCommand { get { return parentToken == null ? commandId : parentToken.BaseCommand; } }

		#endregion
		#region Methods

		/// <summary>
		/// Each subclass builds its own suggestion list here, usually from the protected generators
		/// below.
		/// </summary>
		internal abstract IEnumerable<ICmdViewModel> GetSuggestions();

		/// <summary>
		/// Tries to parse the given string into a token.
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns></returns>
		internal abstract bool ParseToken(string cmd);

		protected Macro CurrentMacro
		{
			get
			{
				return processor.ActiveMacro;
			}
		}

		/// <summary>
		/// Returns a one-element list holding the command chooser when the command is allowed. When
		/// it is refused, IsAllowedCommand has already reported it, this branch adds a "not
		/// permitted" message, and the method returns null rather than an empty list, so callers
		/// must accept null.
		/// </summary>
		protected IList<ICmdViewModel> GenerateCommandSuggestionsAndSet()
		{
			if (this.IsAllowedCommand())
			{
				ICmdViewModel vm = this.GenerateCmdSuggestions();
				// GenerateCmdSuggestions has already selected commandString; selecting again is
				// limited to tokens whose command id is set, so a token still at cmd_NONE keeps
				// the chooser's own default state.
				if (this.commandId != TimpCommandId.cmd_NONE)
				{
					MyDebug.WriteLine("BaseToken", "GenerateCommandSuggestionsAndSet", String.Format("Setting selected to {0}", this.commandId), LogLevel.Debug);
					vm.SetSelected(this.commandString);
				}

				// AddSuggestion drops the view model when it has no possibilities, so the returned
				// list can be empty when the platform allows no commands.
				return AddSuggestion(new List<ICmdViewModel>(), vm);
			}
			else
			{
				this.ErrorReporter.ReportError(this.commandId.GetDescription() + " is not permitted");
				return null;
			}
		}

		/// <summary>
		/// Offers one CmdComposite for each command in the editor platform's AllowedCommands, in
		/// that collection's order, and marks this token's command text as selected.
		/// </summary>
		protected ICmdViewModel GenerateCmdSuggestions()
		{
			MyDebug.WriteLine("BaseToken", "GenerateCmdSuggestions", String.Format("Getting suggestions for {0}", this.commandId), LogLevel.Debug);

			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>();
			foreach (TimpCommandId tid in this.EditorPlatform.AllowedCommands)
			{
				possibilities.Add(new CmdComposite(tid));
			}

			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(possibilities);
			vm.SetSelected(this.commandString);

			return vm;
		}

		/// <summary>
		/// Static variant for callers without a token. It builds a PlatformEditorCmdCapability from
		/// the platform and editor instead of using a processor, and selects the description text
		/// of cmdId rather than raw command text.
		/// </summary>
		internal static ICmdViewModel GenerateCmdSuggestions(UtahPlatforms platform, CmdEditorSupported editor, TimpCommandId cmdId)
		{
			MyDebug.WriteLine("BaseToken", "GenerateCmdSuggestions", String.Format("Getting suggestions for {0}", cmdId), LogLevel.Debug);

			string currentCmd = cmdId.GetDescription();
			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>();
			PlatformEditorCmdCapability platEditorCmdCapObj = new PlatformEditorCmdCapability(platform, editor);
			foreach (TimpCommandId tid in platEditorCmdCapObj.AllowedCommands)
			{
				possibilities.Add(new CmdComposite(tid));
			}

			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(possibilities);
			vm.SetSelected(currentCmd);

			return vm;
		}
                
		/// <summary>
		/// Appends the suggestion only when both arguments are non-null and HasSuggestionToAdd
		/// accepts it. The same list instance is returned either way, which lets callers chain
		/// "suggestions = AddSuggestion(suggestions, vm)" without losing earlier entries.
		/// </summary>
		protected IList<ICmdViewModel> AddSuggestion(IList<ICmdViewModel> suggestionList, ICmdViewModel suggestion)
		{
			if (suggestionList != null && suggestion != null && this.HasSuggestionToAdd(suggestion))
			{
				MyDebug.WriteLine("BaseToken", "AddSuggestion", String.Format("Setting suggestion {0}", suggestion), LogLevel.Debug);
				suggestionList.Add(suggestion);
			}

			return suggestionList;
		}

		/// <summary>
		/// Adds each item of the sequence that passes HasSuggestionToAdd. Count() runs once over
		/// the sequence before the loop enumerates it again, so a lazy sequence is evaluated twice.
		/// </summary>
		protected IList<ICmdViewModel> AddSuggestion(IList<ICmdViewModel> suggestionList, IEnumerable<ICmdViewModel> suggestions)
		{
			if (suggestionList != null && suggestions != null && suggestions.Count() > 0)
				foreach (ICmdViewModel item in suggestions)
					if (this.HasSuggestionToAdd(item))
						suggestionList.Add(item);

			return suggestionList;
		}

		/// <summary>
		/// Merges the possibilities of newSuggestions into suggestionList when both are
		/// CmdMultiSelectData. Otherwise nothing changes, and the first argument is returned in
		/// every case.
		/// </summary>
		protected ICmdViewModel AddSuggestion(ICmdViewModel suggestionList, ICmdViewModel newSuggestions)
		{
			CmdMultiSelectData newSuggestionList = newSuggestions as CmdMultiSelectData;
			CmdMultiSelectData targetSuggestionList = suggestionList as CmdMultiSelectData;
			if (targetSuggestionList != null && newSuggestionList != null)
				targetSuggestionList.AddPossibilities(newSuggestionList.PossibleValues);

			return suggestionList;
		}

		/// <summary>
		/// Only an empty CmdMultiSelectData is rejected. Any other view model kind, such as a value
		/// leaf or message leaf, always counts as having something to show.
		/// </summary>
		private bool HasSuggestionToAdd(ICmdViewModel cmvm)
		{
			CmdMultiSelectData cmd = cmvm as CmdMultiSelectData;
			return cmd == null || cmd.PossibleValues.Count > 0;
		}

		/// <summary>
		/// cmd_NONE always passes, so a token whose command is not chosen yet is accepted. A null
		/// EditorPlatform fails the check, and every failure is reported through the error reporter
		/// before false is returned.
		/// </summary>
		protected bool IsAllowedCommand()
		{
			if (this.EditorPlatform != null)
			{
				if (this.EditorPlatform.AllowedCommands.Contains(this.commandId) ||
					this.commandId == TimpCommandId.cmd_NONE)

					return true;
			}
			this.ErrorReporter.ReportError("{0} is not allowed.", this.commandId.GetDescription());
			return false;
		}

		/// <summary>
		/// Same check as the overload above, but for a given id rather than this token's command.
		/// </summary>
		protected bool IsAllowedCommand(TimpCommandId id)
		{
			if (this.EditorPlatform != null)
			{
				if (this.EditorPlatform.AllowedCommands.Contains(id) ||
					id == TimpCommandId.cmd_NONE)

					return true;
			}
			this.ErrorReporter.ReportError("{0} is not allowed.", id.GetDescription());
			return false;
		}

		/// <summary>
		/// Chooser holding the single noun "route"; the current command's description is passed to
		/// SetSelected as the selection.
		/// </summary>
		protected ICmdViewModel GenerateSetNouns()
		{
			string currentValue = CommandId.GetDescription();
			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>()
			{
				new CmdNoun("route", CommandTokenType.CMDNOUN)
			};
			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(possibilities);
			vm.SetSelected(currentValue);
			return vm;
		}

		/// <summary>
		/// True only when the property carries a UtahCmdLangAttribute whose ControlValue has the
		/// Hide bit set. A null property or a property without the attribute is not hidden.
		/// </summary>
		private bool HasHiddenAttribute(PropertyInfo info)
		{
			if (null != info)
			{
				UtahCmdLangAttribute attribute = ReflectionHelpers.GetAttribute<UtahCmdLangAttribute>(info);
				if (attribute == null)
					return false;

				return (attribute.ControlValue & UtahCmdLangControl.Hide) == UtahCmdLangControl.Hide;
			}
			else
				return false;
		}

		/// <summary>
		/// Resolves locationStr to a model type and instance, then lists the properties whose type
		/// equals typeToSearchFor exactly. A collection property expands into one leaf per element,
		/// named from the element's display name plus a 1-based counter; any other match becomes
		/// one leaf for the property. It returns null when there is no room model or the location
		/// does not resolve to a type.
		/// </summary>
		internal ICmdViewModel GenerateObjectsOfTypeSuggestion(string locationStr, Type typeToSearchFor)
		{
			if (this.RoomResource == null)
				return null;
			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>();

			Tuple<Type, object> typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(this.RoomResource, locationStr);

			Type type = typeAndInstance.Item1;
			object instance = typeAndInstance.Item2;
			if (type == null)
				return null;

			IEnumerable<PropertyInfo> classInstanceProperties = ReflectionHelpers.GetDisplayableClassInstanceProperties(type);
			foreach (PropertyInfo info in classInstanceProperties)
			{
				// Properties named in ModelWalker.PropertiesToExclude and those marked hidden
				// never appear as suggestions.
				if (!ModelWalker.PropertiesToExclude.Contains(info.Name))
				{
					if (!HasHiddenAttribute(info))
					{
						if (info.PropertyType.IsClass)
						{
							if (info.PropertyType == typeToSearchFor)
							{
								if (typeof(IEnumerable).IsAssignableFrom(info.PropertyType) && typeof(ICollection).IsAssignableFrom(info.PropertyType))
								{
									ICollection collection = info.GetValue(instance, null) as ICollection;
									if (collection != null)
									{
										// Numbering restarts at 1 for each collection and follows
										// its enumeration order: two elements whose display name
										// is "F" become "F1" and "F2". GetLocationSuggestions
										// later matches typed symbols against these generated
										// names.
										int counter = 1;
										foreach (var item in collection)
										{
											string name = ReflectionHelpers.GetDisplayName(item);
											possibilities.Add(new ObjectLeaf(name + counter.ToString()));
											counter++;
										}
									}
								}
								else
								{
									possibilities.Add(new ObjectLeaf(info));
								}
							}
						}
					}
				}
			}

			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(possibilities);
			return vm;
		}

		/// <summary>
		/// Chooses the component, device and pool masks for the location list by command. cmd_SET
		/// offers every routable kind and can prepend "route". Analog mute and unmute offer inputs
		/// for the source location and outputs for the destination. Any other command gets every
		/// routable kind with groups always included.
		/// </summary>
		protected ICmdViewModel GenerateLocationSuggestions(TimpCommandId cmd, ICommandCapability cmdCap
													 , bool sourceLoc = true
													 , bool genereateRoute = true)
		{

			ICmdViewModel locationSuggestions = null;

			// When the editor platform implements IMultiLocCapability, its group flags win over
			// cmdCap's. Otherwise the code falls back to cmdCap, so cmdCap must be non-null on the
			// cmd_SET and source-mute paths.
			IMultiLocCapability multiCapObj = this.EditorPlatform as IMultiLocCapability;

			switch (cmd)
			{
				case TimpCommandId.cmd_SET:
					CmdMultiSelectData cmdMultiSelectData = null;
					if (genereateRoute == true)
					{
						cmdMultiSelectData = this.GenerateSetNouns() as CmdMultiSelectData;
					}
					else
					{
						// With no route capability the list starts empty instead of holding the
						// "route" noun, so only locations follow.
						cmdMultiSelectData = new CmdMultiSelectData();
					}
					MyDebug.WriteLine("BaseToken", "GenerateLocationSuggestions", "generating location in component order", LogLevel.Debug);
					// The "route" noun is prepended only when the command has a route capability.
					// Location possibilities are added only when GenerateLocationInComponentOrder
					// returned a CmdMultiSelectData rather than null.
					CmdMultiSelectData locationData = GenerateLocationInComponentOrder(ELogicalComponentType.All_Routable_Component_Types,
																					 EModelResourceType.Device | EModelResourceType.BiAmpBase,
																				     ESystemPoolResourceType.GatingGroupBase,
																					 multiCapObj?.GroupsInSrcLocation ?? cmdCap.GroupsInSrcLocation) as CmdMultiSelectData;
					if (locationData != null)
						cmdMultiSelectData.AddPossibilities(locationData.PossibleValues);
					locationSuggestions = cmdMultiSelectData;
					break;
				case TimpCommandId.cmd_ANGMUTE:
				case TimpCommandId.cmd_ANGUNMUTE:
					// The source side of a mute lists logical inputs. The destination side lists
					// logical outputs, and its groups are included unless the platform's
					// multi-location capability says otherwise.
					if (sourceLoc == true)
					{
						locationSuggestions = GenerateLocationInComponentOrder(ELogicalComponentType.All_Logical_Input_Components,
																			 EModelResourceType.Device | EModelResourceType.BiAmpBase,
																			 ESystemPoolResourceType.GatingGroupBase,
																			 multiCapObj?.GroupsInSrcLocation ?? cmdCap.GroupsInSrcLocation);
					}
					else
					{
						locationSuggestions = GenerateLocationInComponentOrder(ELogicalComponentType.All_Logical_Output_Components,
																			 EModelResourceType.Device | EModelResourceType.BiAmpBase,
																			 ESystemPoolResourceType.GatingGroupBase,
																			 multiCapObj?.GroupsInDestLocation ?? true);
					}
					break;
				default:
					// Commands without their own case list every routable component with groups,
					// whatever the capabilities say.
					locationSuggestions = GenerateLocationInComponentOrder(ELogicalComponentType.All_Routable_Component_Types,
																		 EModelResourceType.Device | EModelResourceType.BiAmpBase,
																		 ESystemPoolResourceType.GatingGroupBase,
																		 true);
					break;
			}

			return locationSuggestions;
		}

		/// <summary>
		/// Internal helper to encapsulate token to token copy of suggestion generation logic
		/// </summary>
		/// <param name="propertyKeys">property key pairs of the command</param>
		/// <param name="identifiers">location identifiers in order</param>
		/// <returns>A list of suggestion view models</returns>
		internal IEnumerable<ICmdViewModel> GetLocationSuggestions(List<PropertyKeyPair> propertyKeys, List<string> identifiers)
		{
			string lastLocation = string.Empty;
			IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
			ICmdViewModel viewModel = null;

			if (identifiers.Count > 0)
			{
				StringBuilder locationStr = new StringBuilder();
				string nodeSymbol = string.Empty;

				for (int i = 0; i < identifiers.Count; i++)
				{
					string symbol = identifiers[i];
					if (!String.IsNullOrWhiteSpace(symbol))
					{
						string nextSymbol = symbol;

						// lastLocation keeps the path as it was before this symbol. It serves both
						// as the parent path for filter and property suggestions and as the value
						// the path rolls back to when the symbol does not resolve.
						lastLocation = locationStr.ToString();
						if (i == 0)
							locationStr.Append(nextSymbol);
						else
							locationStr.AppendFormat(".{0}", nextSymbol);
						LocationString = locationStr.ToString();
						// Worked example with identifiers ["A", "Gain"]: the first pass builds
						// "A"; if it resolves, the location chooser is added with "A" selected.
						// The second pass sets lastLocation to "A" and builds "A.Gain"; if that
						// resolves and "A.Gain" is not a filter, the properties of "A" are offered
						// with "Gain" selected.
						if (ModelWalker.FindSymbol(this.RoomResource, LocationString, this.Kernel))
						{
							// nodeSymbol stays empty until the first symbol resolves. Setting it
							// afterwards makes every later resolved symbol count as a path below
							// that node rather than as a new location.
							if (String.IsNullOrWhiteSpace(nodeSymbol))
							{

								// The Locations capability feeds the group flags, and the mere
								// presence of a Route capability decides whether the "route" noun
								// heads the location chooser.
								ICommandCapability cmdCap = EditorPlatform.GetCommandNounCapabilty(this.CommandId, TimpCmdNouns.Locations);
								ICommandCapability routeCmdCap = EditorPlatform.GetCommandNounCapabilty(CommandId, TimpCmdNouns.Route);
								MyDebug.WriteLine("BaseToken", "GetLocationSuggestions", $"location capacities found? {cmdCap != null}. route capacities found? {routeCmdCap != null}", LogLevel.Debug);
								viewModel = GenerateLocationSuggestions(CommandId, cmdCap, true, routeCmdCap != null);
								MyDebug.WriteLine("BaseToken", "GetLocationSuggestions", "Setting Selected symbol " + nextSymbol, LogLevel.Debug);
								viewModel.SetSelected(nextSymbol);
								nodeSymbol = nextSymbol;
							}
							else if (IsFilterLocation(RoomResource, LocationString))
							{
								// The filter list is built for the parent path, so its generated
								// element names ("F1", "F2", ...) can contain the symbol just
								// typed and select it.
								viewModel = GenerateObjectsOfTypeSuggestion(lastLocation, typeof(ObservableCollection<CFilter>));
								viewModel.SetSelected(nextSymbol);
							}
							else
							{
								// The used-property list is passed in, so properties already set
								// earlier in the command are not offered again.
								viewModel = GeneratePropertySuggestionsLimitByEditor(CommandId, lastLocation, this.PropertyList, true);
								viewModel.SetSelected(nextSymbol);
							}
							suggestions = AddSuggestion(suggestions, viewModel);
						}
						else
						{
							// An unknown symbol is not kept: the path goes back to the last good
							// prefix and LocationString is cleared. A later symbol that resolves
							// sets it again.
							LocationString = string.Empty;
							locationStr.Clear();
							locationStr.Append(lastLocation);
						}
					}
				}
				// LocationString is empty here when the final symbol did not resolve. The code
				// first tries the property chooser for the empty location and falls back to the
				// full location chooser when that yields null.
				if (String.IsNullOrWhiteSpace(LocationString))
				{
					viewModel = GenerateObjectPropertySuggestions(CommandId, LocationString, this.PropertyList);
					if (viewModel == null)
						viewModel = GenerateLocationSuggestions(CommandId, this.EditorPlatform.GetCommandNounCapabilty(this.CommandId, TimpCmdNouns.Locations), true, true);

					suggestions = AddSuggestion(suggestions, viewModel);
				}
			}
			else
			{
				// No identifiers were typed yet, so the location from earlier parsing decides. A
				// filter location offers filter objects, using the filter capability of cmd_SET
				// whatever this token's command is; anything else offers the full location
				// chooser.
				if (HaveFilterLocation(LocationString))
				{
					viewModel = GenerateFilterObjects(this.EditorPlatform.GetCommandNounCapabilty(TimpCommandId.cmd_SET, TimpCmdNouns.Filter));
				}
				else
				{
					viewModel = GenerateLocationSuggestions(this.CommandId, this.EditorPlatform.GetCommandNounCapabilty(this.CommandId, TimpCmdNouns.Locations), true, true);
				}
				suggestions = AddSuggestion(suggestions, viewModel);
			}
			return suggestions;
		}

		/// <summary>
		/// Create where to generate a component list in the order from the logical components order into a string list.
		/// This way you do not have the sort by name feature.
		/// </summary>
		/// <param name="includeGroups"></param>
		/// <returns></returns>
		internal ICmdViewModel GenerateLocationInComponentOrder(ELogicalComponentType logicalTypes = 0
																	 , EModelResourceType devResourceTypes = 0
																	 , ESystemPoolResourceType systemPoolTypes = 0
																 , bool includeGroups = false
																 , IList<string> exclusions = null
																 , IRoutable routableItem = null)
		{
			if (this.RoomResource == null)
				return null;

			List<AbstractCmdComponent> suggestions = new List<AbstractCmdComponent>();
			List<AbstractCmdComponent> groupSuggestions = new List<AbstractCmdComponent>();

			IEnumerable<ComponentGroup> groups = new List<ComponentGroup>();
			groups = GetActiveRoomGroups();

			// Do we have a source routable type?  If not just make it the max amount
			ERoutableType routeTypeSource = ERoutableType.ALL_ROUTABLE_TYPES;
			if (routableItem != null && ValidatableRxTxPairs.ContainsKey(routableItem.RoutableType))
			{
				ValidatableRxTxPairs.TryGetValue(routableItem.RoutableType, out routeTypeSource);
			}

			// Generate the type iteration list first in command logic ordering,
			// then we plug into the existing flow.
			foreach (Tuple<ELogicalComponentType, ERoutableType> tpType in this._resrouceListOrder)
			{
				// Thus far this is highly specialized for input/outputs.
				if (tpType.Item2 == routeTypeSource)
				{
					// Standard Case
					this.AddLogicalTypesToList(
						suggestions,
						groupSuggestions,
						logicalTypes,
						tpType.Item1,
						tpType.Item2,
						routableItem,
						tpType,
						groups,
						includeGroups);
				}
				else if (routableItem != null && IsBMAOutputComponent(tpType.Item2))
				{
					// SpeakerOutput, Telco and Skype entries go through the item-aware overload
					// only for voice-lift items. Any other item gets the plain overload, which
					// lists every component of that kind, including ones on the item's own device.
					if ((routableItem.RoutableType != ERoutableType.VoiceLiftAudioOut) &&
						(routableItem.RoutableType != ERoutableType.AudioInputFeedbackVoiceLift))
					{
						this.AddLogicalTypesToList(
							suggestions,
							groupSuggestions,
							logicalTypes,
							tpType.Item1,
							tpType.Item2,
							includeGroups);
					}
					else
					{
						this.AddLogicalTypesToList(
							suggestions,
							groupSuggestions,
							logicalTypes,
							tpType.Item1,
							tpType.Item2,
							routableItem,
							tpType,
							groups,
							includeGroups);
					}
				}
				else if (tpType.Item1 == ELogicalComponentType.Any)
				{
					// These special kinds are added whatever logicalTypes holds. Only gating
					// groups are gated, by the GatingGroupBase bit of systemPoolTypes.
					switch (tpType.Item2)
					{
						case ERoutableType.Ambiguous_Device:
							suggestions.AddRange(this.RoomResource.GetDeviceResources(EModelResourceType.Device).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer()));
							if (includeGroups)
								groupSuggestions.AddRange(groups.Where(routeObj => routeObj.RoutableType == ERoutableType.Ambiguous_Device).Select(routeObj => new GroupLeaf(routeObj.Name)).OrderBy(r => r.Name, new NaturalStringComparer()));
							break;

						case ERoutableType.Ambiguous_Device_DSP:
							suggestions.AddRange(this.RoomResource.GetDeviceResources(EModelResourceType.BiAmpBase).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer()));
							if (includeGroups)
								groupSuggestions.AddRange(groups.Where(routeObj => routeObj.RoutableType == ERoutableType.Ambiguous_Device_DSP).Select(routeObj => new GroupLeaf(routeObj.Name)).OrderBy(r => r.Name, new NaturalStringComparer()));
							break;

						case ERoutableType.Ambiguous_Route_Camera:
							// Camera names come from the kernel rather than the room model and
							// have no device-specific data attached.
							suggestions.AddRange(Kernel.GetAllCameras().Select(cameraProps => new ObjectLeaf(cameraProps.Camera.Name)).OrderBy(r => r.Name, new NaturalStringComparer()));
							break;

						case ERoutableType.Ambiguous_Route_Gating_Group:
							if ((systemPoolTypes & ESystemPoolResourceType.GatingGroupBase) == ESystemPoolResourceType.GatingGroupBase)
								suggestions.AddRange(this.RoomResource.GetGatingGroups().Select(gg => new ObjectLeaf(gg.Name)).OrderBy(r => r.Name, new NaturalStringComparer()));
							break;
					}
				}
				else
				{
					// Plain case: components of this kind are added only when all of their type
					// bits lie inside logicalTypes, along with groups of the same routable type.
					this.AddLogicalTypesToList(
						suggestions,
						groupSuggestions,
						logicalTypes,
						tpType.Item1,
						tpType.Item2,
						includeGroups);
				}
			}
			// The room's channels and groups of the kinds the order above does not name (a TIMP
			// room's microphones, inputs and outputs) follow it, as the compiler takes any of them by
			// name.
			if (routableItem == null)
			{
				// A component passes only when its full type value is inside logicalTypes, so with
				// logicalTypes left at 0 a component passes only if its own type value is 0. Kinds
				// already named in _resrouceListOrder are skipped so they are not listed twice.
				suggestions.AddRange(this.RoomResource.GetLogicalComponents(ELogicalComponentType.All).Where(routeObj => (logicalTypes & routeObj.LogicalComponentType) == routeObj.LogicalComponentType && !this._resrouceListOrder.Any(tp => tp.Item1 == routeObj.LogicalComponentType)).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer()));
				if (includeGroups)
					groupSuggestions.AddRange(groups.Where(routeObj => !this._resrouceListOrder.Any(tp => tp.Item2 == routeObj.RoutableType)).Select(routeObj => new GroupLeaf(routeObj.Name)).OrderBy(r => r.Name, new NaturalStringComparer()));
			}
			// Exclusions are matched against each leaf's DisplayName, and duplicates are dropped
			// by Distinct at the same time.
			if (exclusions != null && exclusions.Count() > 0)
			{
				groupSuggestions = Match(groupSuggestions, exclusions);
				suggestions = Match(suggestions, exclusions);
			}
			CmdMultiSelectData vm = new CmdMultiSelectData();
			MyDebug.WriteLine("BaseToken", "GenerateLocationInComponentOrder", "adding group possibilities", LogLevel.Debug);
			// Groups are added before individual components, so they head the chooser.
			vm.AddPossibilities(groupSuggestions);
			MyDebug.WriteLine("BaseToken", "GenerateLocationInComponentOrder", "adding non group possibilities", LogLevel.Debug);
			vm.AddPossibilities(suggestions);
			return vm;
		}

		/// <summary>
		/// Returns every component group of the room; each call asks the room model again.
		/// </summary>
		private IEnumerable<ComponentGroup> GetActiveRoomGroups()
		{
			return this.RoomResource.GetAllComponentGroupsToList();
		}

		/// <summary>
		/// Returns (device name, kind label, connector index) for display next to a leaf. A room
		/// component's data comes from its physical component and that component's device, and the
		/// label comes from PhysicalCompTypeToString. A DeviceResource gets "Fader" for a DSP
		/// device or "ProcBlock" for a plain device, with its own Index. The result is null when
		/// the kernel is null, when the room component's device is not found, or for any other
		/// DeviceResource type.
		/// </summary>
		internal Tuple<string, string, int> GetDeviceSpecificData<T>(Kernel kernel, IRoomResources roomModel, T component)
									where T : IRoutable

		{
			if (kernel == null)
				return null;

			Tuple<string, string, int> newTuple = null;
			int connectorIndex = 0;

			DeviceResource dev = component as DeviceResource;
			if (dev == null)//Room Component
			{
				PhysicalComponent roomComp = roomModel.GetPhysicalComponent(component.PhysicalComponentID);
				connectorIndex = roomComp.DeviceConnectorIndex;
				Device device = kernel.GetDevice(roomComp.IDofDevice);
				if (device != null)
				{
					newTuple = new Tuple<string, string, int>(device.Name, this.PhysicalCompTypeToString(roomComp.PhysicalComponentType), connectorIndex);
				}
			}
			else // Device Component
			{
				connectorIndex = dev.Index;
				if (dev.RoutableType == ERoutableType.Ambiguous_Device_DSP)
				{
					newTuple = new Tuple<string, string, int>(this.GetDeviceName(dev.IDofDevice), "Fader", connectorIndex);
				}
				else if (dev.RoutableType == ERoutableType.Ambiguous_Device)
				{
					newTuple = new Tuple<string, string, int>(this.GetDeviceName(dev.IDofDevice), "ProcBlock", connectorIndex);

				}
			}

			return newTuple;
		}

		/// <summary>
		/// Falls back to the fixed text "BADDEVICEID" when the kernel has no device with this id,
		/// so the tuple is still built.
		/// </summary>
		private string GetDeviceName(uint deviceId)
		{
			Device device = Kernel.GetDevice(deviceId);
			if (device != null)
				return device.Name;
			else
				return "BADDEVICEID";
		}

		/// <summary>
		/// Maps each physical component type to the label shown as the second item of
		/// GetDeviceSpecificData's tuple. Types without a case get "I DONT KNOW", so a new
		/// EPhysicalComponentType value needs its own case to show a proper label.
		/// </summary>
		private string PhysicalCompTypeToString(EPhysicalComponentType pt)
		{
			string value = string.Empty;
			switch (pt)
			{
				case EPhysicalComponentType.PC_BasicMicrophones:
					value = "BasicMicrophones";
					break;
				case EPhysicalComponentType.PC_BeamformingMics:
					value = "BeamformingMics";
					break;
				case EPhysicalComponentType.PC_CT_BeamformingMics:
					value = "CTBeamformingMics";
					break;
				case EPhysicalComponentType.PC_CTH_BeamformingMics:
					value = "CTHBeamformingMics";
					break;
				case EPhysicalComponentType.PC_CT_Speaker:
					value = "CTSpeakers";
					break;
				case EPhysicalComponentType.PC_CTH_Speakers:
					value = "CTHSpeakers";
					break;
				case EPhysicalComponentType.PC_DanteInput:
					value = "DanteInput";
					break;
				case EPhysicalComponentType.PC_DanteOutput:
					value = "DanteOutput";
					break;
				case EPhysicalComponentType.PC_MicrophoneLine:
					value = "MicrophoneLine";
					break;
				case EPhysicalComponentType.PC_Microphones:
					value = "Microphone";
					break;
				case EPhysicalComponentType.PC_Output:
					value = "Output";
					break;
				case EPhysicalComponentType.PC_OutputGR:
					value = "OuputGR";
					break;
				case EPhysicalComponentType.PC_SpeakerOutput:
					value = "SpeakerOutput";
					break;
				case EPhysicalComponentType.PC_StandardMicrophones:
					value = "StandardMicrophones";
					break;
				case EPhysicalComponentType.PC_Telco:
					value = "Telco";
					break;
				case EPhysicalComponentType.PC_USB:
					value = "USB";
					break;
				case EPhysicalComponentType.PC_VOIP:
					value = "VOIP";
					break;
				case EPhysicalComponentType.PC_USBX:
					value = "XUSB";
					break;
				case EPhysicalComponentType.PC_DialogMicrophone:
					value = "DialogMicrophone";
					break;
				case EPhysicalComponentType.PC_Skype:
					value = "Skype";
					break;
				case EPhysicalComponentType.PC_Bluetooth:
					value = "Bluetooth";
					break;
				case EPhysicalComponentType.PC_BMA360_Speaker:
					value = "BMA360Speaker";
					break;
				case EPhysicalComponentType.PC_BMA360_Microphone:
					value = "BMA360Microphone";
					break;
				case EPhysicalComponentType.PC_VoiceLift:
					value = "VoiceLift";
					break;
				default:
					value = "I DONT KNOW";
					break;
			}
			return value;

		}

		/// <summary>
		/// Remove the any options in the list that is located in the exclude list.
		/// </summary>
		/// <param name="suggestions">current list to add</param>
		/// <param name="exclude">the list to exclude</param>
		/// <returns></returns>
		protected List<AbstractCmdComponent> Match(List<AbstractCmdComponent> suggestions, IList<string> exclude)
		{
			// Builds a new list rather than changing the given one. Exclusion uses the string
			// list's Contains, so "Mic" and "mic" count as different names, and Distinct relies on
			// the component type's own equality.
			return suggestions.Where(s => !exclude.Contains(s.DisplayName)).Distinct().ToList();
		}


		/// <summary>
		/// True for SpeakerOutput, Telco and Skype only. AddLogicalTypesToList compares these kinds
		/// by PlinkDeviceID, so a whole device is excluded, and compares every other kind by
		/// NameableID, which excludes only the single component.
		/// </summary>
		private static bool IsBMAOutputComponent(ERoutableType outputComponent)
		{
			bool result = false;
			switch (outputComponent)
			{
				// All the BMA types without Fader/Proc block
				case ERoutableType.SpeakerOutput:
				case ERoutableType.Telco:
				case ERoutableType.Skype:
					result = true;
					break;

				default:
					result = false;
					break;
			}
			return result;
		}

		/// <summary>
		/// Item-aware overload. It lists components of tpType.Item1 minus the routable item itself,
		/// or minus everything on the item's device for the three kinds above. Output-type groups
		/// of a different routable type are added when requested. It filters by tpType, not by
		/// logicalTypes, and adds nothing when routableItem is neither a LogicalComponent nor a
		/// ComponentGroup.
		/// </summary>
		protected void AddLogicalTypesToList(List<AbstractCmdComponent> suggestions
											,  List<AbstractCmdComponent> groupSuggestions
											,  ELogicalComponentType logicalTypes
											,  ELogicalComponentType logicalType
											,  ERoutableType routeableType
											,  IRoutable routableItem
											,  Tuple<ELogicalComponentType, ERoutableType> tpType
											,  IEnumerable<ComponentGroup> groups
											,  bool includeGroups = false)
		{
			if (routableItem is LogicalComponent)
			{
				// Specific for BMA output devices
				if (IsBMAOutputComponent(tpType.Item2))
				{
					var localsuggestions = this.RoomResource.GetLogicalComponents(tpType.Item1).Where(routeObj => routeObj.PlinkDeviceID != (routableItem as LogicalComponent).PlinkDeviceID).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer());
					suggestions.AddRange(localsuggestions);
				}
				else
				{
					var localsuggestions = this.RoomResource.GetLogicalComponents(tpType.Item1).Where(routeObj => routeObj.NameableID != (routableItem as LogicalComponent).NameableID).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer());

					suggestions.AddRange(localsuggestions);
				}
				if (includeGroups)
				{
					// Only groups of a routable type other than the item's are considered, and of
					// those only output-type groups are offered.
					foreach (var group in groups.Where(t => t.RoutableType != (routableItem as LogicalComponent).RoutableType))
					{
						if (IsOutputComponent(group.RoutableType))
						{
							List<LogicalComponent> members = new List<LogicalComponent>();
							// Member ids whose component no longer exists in the room are skipped,
							// so members holds only live components.
							foreach (uint id in group.MemberIDs)
							{
								if (this.RoomResource.GetLogicalComponent(id) != null)
								{
									members.Add(this.RoomResource.GetLogicalComponent(id));
								}
							}
							int count = 0;
							// BMA Case for components outside a certain output device.
							if (IsBMAOutputComponent(tpType.Item2))
							{
								count = members.Where(p => p.PlinkDeviceID == (routableItem as LogicalComponent).PlinkDeviceID).Count();
							}
							else
							{
								count = members.Where(p => p.NameableID == (routableItem as LogicalComponent).NameableID).Count();
							}

							// A group is dropped only when it has at least one member and every
							// member is the item (or shares its device). Example with item A:
							// group {A, B} gives count 1 of 2 and is added; group {A} gives 1 of 1
							// with contain true and is dropped; an empty group gives 0 of 0 with
							// contain false and is added.
							if (members.Count == count)
							{
								bool contain;
								if (IsBMAOutputComponent(tpType.Item2))
								{
									contain = members.Any(p => p.PlinkDeviceID == (routableItem as LogicalComponent).PlinkDeviceID);
								}
								else
								{
									contain = members.Any(p => p.NameableID == (routableItem as LogicalComponent).NameableID);
								}

								if (!contain)
								{

									groupSuggestions.Add(new GroupLeaf(group.Name));
								}
							}
							else
							{
								groupSuggestions.Add(new GroupLeaf(group.Name));
							}
						}

					}
				}
			}
			else if (routableItem is ComponentGroup)
			{
				List<LogicalComponent> sourceLogicalComponents = new List<LogicalComponent>();

				// As in the LogicalComponent branch above, member IDs whose component no longer
				// exists are skipped.
				foreach (uint id in (routableItem as ComponentGroup).MemberIDs)
				{
					if (this.RoomResource.GetLogicalComponent(id) != null)
						sourceLogicalComponents.Add(this.RoomResource.GetLogicalComponent(id));
				}

				// A one-member source group behaves like that single component, including the
				// device-wide exclusion for the three special kinds. A larger group excludes only
				// its first member's component, and an empty group adds no components.
				if (sourceLogicalComponents.Count == 1)
				{
					if (IsBMAOutputComponent(tpType.Item2))
					{
						var localsuggestions = this.RoomResource.GetLogicalComponents(tpType.Item1).Where(routeObj => routeObj.PlinkDeviceID != sourceLogicalComponents[0].PlinkDeviceID).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer());
						suggestions.AddRange(localsuggestions);
					}
					else
					{
						var localsuggestions = this.RoomResource.GetLogicalComponents(tpType.Item1).Where(routeObj => routeObj.NameableID != sourceLogicalComponents[0].NameableID).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer());
						suggestions.AddRange(localsuggestions);
					}
				}
				else if (sourceLogicalComponents.Count > 0)
				{
					var localsuggestions = this.RoomResource.GetLogicalComponents(tpType.Item1).Where(routeObj => routeObj.NameableID != sourceLogicalComponents[0].NameableID).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer());

					suggestions.AddRange(localsuggestions);
				}

				if (includeGroups)
				{
					foreach (var group in groups.Where(group => group.RoutableType != (routableItem as ComponentGroup).RoutableType))
					{
						if (IsOutputComponent(group.RoutableType))
						{
							List<LogicalComponent> targetLogicalComponents = new List<LogicalComponent>();

							foreach (uint id in group.MemberIDs)
							{
								if (this.RoomResource.GetLogicalComponent(id) != null)
								{
									targetLogicalComponents.Add(this.RoomResource.GetLogicalComponent(id));
								}
							}

							IEnumerable<LogicalComponent> matches;
							// BMA Case for components inside a certain output device.
							if (IsBMAOutputComponent(tpType.Item2))
							{
								matches = sourceLogicalComponents.Where(x => targetLogicalComponents.Any(y => y.PlinkDeviceID == x.PlinkDeviceID));
							}
							else
							{
								matches = sourceLogicalComponents.Where(x => targetLogicalComponents.Any(y => y.NameableID == x.NameableID));
							}

							// The target group is kept unless the source group has exactly one
							// member and exactly one source member appears in the target. For
							// source {A}: target {A, C} is dropped, target {C} is added, and with
							// source {A, B} every target is added.
							if (matches.Count() != 1 || sourceLogicalComponents.Count != 1)
							{
								groupSuggestions.Add(new GroupLeaf(group.Name));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Plain overload with no item filter. The kind is listed only when every bit of
		/// logicalType lies inside logicalTypes, and groups must match routeableType exactly. It
		/// fetches the room's groups itself on each call.
		/// </summary>
		protected void AddLogicalTypesToList(List<AbstractCmdComponent> suggestions
											,  List<AbstractCmdComponent> groupSuggestions
											,  ELogicalComponentType logicalTypes
											,  ELogicalComponentType logicalType
											,  ERoutableType routeableType
											,  bool includeGroups = false)
		{
			IEnumerable<ComponentGroup> groups = GetActiveRoomGroups();
			if ((logicalTypes & logicalType) == logicalType)
			{
				suggestions.AddRange(this.RoomResource.GetLogicalComponents(logicalType).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, this.RoomResource, routeObj))).OrderBy(r => r.Name, new NaturalStringComparer()));
				if (includeGroups)
					groupSuggestions.AddRange(groups.Where(routeObj => routeObj.RoutableType == routeableType).Select(routeObj => new GroupLeaf(routeObj.Name)).OrderBy(r => r.Name, new NaturalStringComparer()));
			}
		}

		/// <summary>
		/// The allowed crosspoint types depend on the source location's routable type. AudioOutput
		/// stands in when no source location is parsed yet, and crossPoint's ToString text is
		/// selected.
		/// </summary>
		protected IEnumerable<ICmdViewModel> GenerateCrosspointType(CrossPointType crossPoint)
		{
			IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
			ICmdViewModel generatePlatformCrossPointTypes = null;

			if (SourceLocationData.HasLocation)
			{
				generatePlatformCrossPointTypes = GeneratePlatformCrossPointTypes((ERoutableType)ModelWalker.GetLocationRoutableType(this.RoomResource, SourceLocationData));
			}
			else
			{
				generatePlatformCrossPointTypes = GeneratePlatformCrossPointTypes(ERoutableType.AudioOutput);
			}

			generatePlatformCrossPointTypes.SetSelected(crossPoint.ToString());
			return AddSuggestion(suggestions, generatePlatformCrossPointTypes);
		}

		/// <summary>
		/// One RouteTypeLeaf per crosspoint type that the editor platform allows for this source
		/// type, named by the enum value's ToString, in the platform's order.
		/// </summary>
		internal ICmdViewModel GeneratePlatformCrossPointTypes(ERoutableType sourceRouteType)
		{
			CmdMultiSelectData crossPointTypes = new CmdMultiSelectData();

			foreach (CrosspointType type in EditorPlatform.GetAllowedCrosspointTypes(sourceRouteType))
			{
				crossPointTypes.PossibleValues.Add(new RouteTypeLeaf(type.ToString()));
			}
			return crossPointTypes;
		}

		/// <summary>
		/// Builds a numeric leaf from the model constants of parentType.propertyName, starting at
		/// the default with that property's max, min, increment and precision. A blank input leaves
		/// the default. "true" and "false" (any case) map to Max and Min. Other text is converted
		/// with the default as fallback, and an out-of-range result is passed through
		/// LimitPropertyValueWithConstraints. Example: "TRUE" lowers to "true" and sets the leaf to
		/// constants.Max.
		/// </summary>
		internal ICmdViewModel GenValueLeaf<T>(string input, Type parentType, string propertyName)
		{
			ICmdViewModel suggestion = null;
			T value = default(T);
			RoomrPropertyConst<T> constants = ModelWalker.GetPropertyConstantsFromParent<T>(parentType, propertyName);
			suggestion = new GenericIntergalTypeLeaf<T>(constants.Default, constants.Default, constants.Max, constants.Min, constants.Increment, constants.Precision, constants.PropertyID);
			if (!String.IsNullOrWhiteSpace(input))
			{
				string lowered = input.ToLower();
				if (lowered == "true")
				{
					value = constants.Max;
				}
				else if (lowered == "false")
				{
					value = constants.Min;
				}
				else
				{
					try
					{
						value = StringConverters<T>.Default.Convert(input, constants.Default);
						if (!RoomrPropertyConverter.IsPropertyInRange<T>(value, parentType, propertyName))
							value = RoomrPropertyConverter.LimitPropertyValueWithConstraints<T>(value, parentType, propertyName);
					}
					catch (OverflowException oe)
					{
						// Overflow and format errors are logged rather than thrown, and the leaf
						// falls back to the default value, so bad text never blocks suggestions.
						Slf.LoggerService.GetLogger().Error("[BaseToken][GenvalueLeaf] 1 Error {0} ", oe.ToString());
						value = constants.Default;
					}
					catch (FormatException fe)
					{
						Slf.LoggerService.GetLogger().Error("[BaseToken][GenvalueLeaf] 2 Error {0} ", fe.ToString());
						value = constants.Default;
					}
				}
				// Runs only for non-blank input; a blank input keeps the value the leaf was
				// constructed with.
				this.SetVMValue<T>(suggestion, value, parentType, propertyName);
			}
			return suggestion;
		}

		/// <summary>
		/// Writes the value into a leaf that implements ISetPropertyValue, logging out-of-range and
		/// cast errors and leaving the leaf's value as it was. For an enum leaf it instead selects
		/// the enum member named by the value's text. Any other view model kind is left unchanged.
		/// </summary>
		private void SetVMValue<T1>(ICmdViewModel data, T1 numericValue, object parent, string propertyName)
		{
			EnumerationValueLeaf enumLeaf = data as EnumerationValueLeaf;
			ISetPropertyValue valueSetter = data as ISetPropertyValue;
			if (valueSetter != null)
			{
				ILogger logger = Slf.LoggerService.GetLogger();
				try
				{
					valueSetter.SetValue(numericValue);
				}
				catch (ArgumentOutOfRangeException)
				{
					if (logger != null)
						logger.Error("Failed to set the value of a property because of out of range value for {0} {1}", parent, propertyName);
				}
				catch (InvalidCastException)
				{
					if (logger != null)
						logger.Error("Failed to set the value of a property because of invalid cast  {0} {1}", parent, propertyName);
				}
			}
			else if (enumLeaf != null)
			{
				object value = numericValue;
				enumLeaf.SelectedEnum = EnumDescription.ValueOf(typeof(T1), value.ToString());
			}
		}

		/// <summary>
		/// Decimal value leaf for a crosspoint's Attenuation, using the CCrosspoint constants and
		/// an optional starting text.
		/// </summary>
		internal ICmdViewModel GenerateAntenuationValues(string initialValue = "")
		{
			return GenValueLeaf<decimal>(initialValue, typeof(CCrosspoint), "Attenuation");
		}

		/// <summary>
		/// True only when the location resolves to exactly CFilter; a subtype of CFilter does not
		/// match.
		/// </summary>
		internal bool HaveFilterLocation(string _locationStr)
		{
			Tuple<Type, object> typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(this.RoomResource, _locationStr);
			return typeAndInstance.Item1 == typeof(CFilter);
		}

		/// <summary>
		/// Offers the properties of the given filter type, leaving out names already in
		/// propertyList; a null list excludes nothing further.
		/// </summary>
		internal ICmdViewModel GenerateFilterPropertySuggestionsByFilterType(FilterTypes filterType, IEnumerable<string> propertyList)
		{
			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>();
			foreach (PropertyInfo info in GenerateFilterPropertiesByFilterType(filterType, propertyList))
			{
				if (propertyList != null)
				{
					if (!propertyList.Contains(info.Name))
						possibilities.Add(new PropertyLeaf(info));
				}
				else
					possibilities.Add(new PropertyLeaf(info));
			}
			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(possibilities);
			return vm;
		}


		/// <summary>
		/// Public instance properties of the class that SuggestionsHelper maps to the filter type,
		/// minus ModelWalker.PropertiesToExclude. Names already used are filtered out by the
		/// caller, not here.
		/// </summary>
		internal IEnumerable<PropertyInfo> GenerateFilterPropertiesByFilterType(FilterTypes filterType, IEnumerable<string> propertiesToExclude)
		{
			List<PropertyInfo> filterProperties = new List<PropertyInfo>();
			foreach (PropertyInfo info in SuggestionsHelper.GetFilterType(filterType).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => !(ModelWalker.PropertiesToExclude.Contains(p.Name))))
			{
				if (!filterProperties.Contains(info))
					filterProperties.Add(info);
			}
			return filterProperties;
		}

		/// <summary>
		/// Value chooser for one filter property. FilterSubType and Slope are offered only for
		/// lowpass, highpass and bandpass filters, defaulting to SinglePole and 12 dB per octave;
		/// other filter types get null. Gain and FilterGain use the property's own type without
		/// toggles. Enable is an EBoolean defaulting to False. Any other property uses its
		/// reflected type and is toggleable only in the Cstandard editor, which the default Cno
		/// argument never is.
		/// </summary>
		internal ICmdViewModel GenerateFilterPropertyValue(FilterTypes filterType, string propertyName, string initialValue, CmdEditorSupported editor = CmdEditorSupported.Cno)
		{
			ICmdViewModel suggestions = null;
			Type parentType = SuggestionsHelper.GetFilterType(filterType);

			switch (propertyName)
			{
				case "FilterSubType":
					if (filterType == FilterTypes.Lowpass || filterType == FilterTypes.Highpass || filterType == FilterTypes.Bandpass)
					{
						if (String.IsNullOrWhiteSpace(initialValue))
						{
							suggestions = new EnumerationValueLeaf(typeof(EHighOrLowPassType), EHighOrLowPassType.SinglePole);
						}
						else
						{
							suggestions = new EnumerationValueLeaf(typeof(EHighOrLowPassType), initialValue);
						}
					}
					break;
				case "Slope":
					if (filterType == FilterTypes.Lowpass || filterType == FilterTypes.Highpass || filterType == FilterTypes.Bandpass)
					{
						if (String.IsNullOrWhiteSpace(initialValue))
						{
							suggestions = new EnumerationValueLeaf(typeof(ENode_Slope), ENode_Slope.SLOPE_12dB_Per_Octave);
						}
						else
						{
							suggestions = new EnumerationValueLeaf(typeof(ENode_Slope), initialValue);
						}
					}
					break;
				case "Gain":
				case "FilterGain":
					PropertyInfo info = null;
					if (filterType == FilterTypes.Compressor || filterType == FilterTypes.Limiter)
					{
						info = parentType.GetProperty(propertyName);
						if (info == null)
							break;
						suggestions = GenValueForType(info.PropertyType, parentType, propertyName, initialValue, false);
					}
					else
					{
						info = parentType.GetProperty(propertyName);
						if (info == null)
							break;
						suggestions = GenValueForType(info.PropertyType, parentType, propertyName, initialValue, false);

					}
					break;
				case "Enable":
					if (String.IsNullOrWhiteSpace(initialValue))
					{
						suggestions = new EnumerationValueLeaf(typeof(EBoolean), EBoolean.False);
					}
					else
					{
						suggestions = new EnumerationValueLeaf(typeof(EBoolean), initialValue);
					}
					break;
				default:
					// A property name the filter class does not define leaves the result null.
					info = parentType.GetProperty(propertyName);
					if (info == null)
						break;
					bool isToggleable = SuggestionsHelper.HasTogglableAttribute(info) && CmdEditorSupported.Cstandard == editor;
					suggestions = GenValueForType(info.PropertyType, parentType, propertyName, initialValue, isToggleable);
					break;
			}

			return suggestions;
		}

		/// <summary>
		/// Turns a type into a value view model. Enums become an enum leaf, and two-state enums
		/// switch to their toggle variants when isToggleable. The listed numeric and bool types go
		/// through GenValueLeaf, and any other type becomes a message leaf naming the property and
		/// parent. A null displayType falls back to parentType, and null is returned only when both
		/// are null.
		/// </summary>
		internal ICmdViewModel GenValueForType(Type displayType, Type parentType, string propertyName, string initialValue, bool isToggleable)
		{
			ICmdViewModel suggestions = null;
			if (displayType == null && parentType == null)
				return suggestions;

			if (displayType == null && parentType != null)
				displayType = parentType;

			if (displayType.IsEnum)
			{
				if ((displayType == typeof(EOnOff)) && isToggleable)
				{
					displayType = typeof(EOnOffToggle);
				}
				else if ((displayType == typeof(EBoolean)) && isToggleable)
				{
					displayType = typeof(EBooleanToggle);
				}

				EnumerationValueLeaf temp = new EnumerationValueLeaf(displayType);
				MyDebug.WriteLine("BaseToken", "GenValueForType", "creating enum leaf (" + temp.Name + ")", LogLevel.Debug);
				// Two-state enums start at Off or False, so an empty or rejected initial value
				// still leaves a defined selection.
				if (displayType == typeof(EOnOff))
					temp.SelectedEnum = EOnOff.Off;
				else if (displayType == typeof(EOnOffToggle))
					temp.SelectedEnum = EOnOffToggle.Off;
				else if (displayType == typeof(EBoolean))
					temp.SelectedEnum = EBoolean.False;
				else if (displayType == typeof(EBooleanToggle))
					temp.SelectedEnum = EBooleanToggle.False;

				if (!String.IsNullOrWhiteSpace(initialValue))
				{
					try
					{
						// An unknown enum text is logged and ignored, and the default selection
						// set above remains.
						temp.SetSelected(initialValue);
					}
					catch (ArgumentException ae)
					{
						Slf.LoggerService.GetLogger().Error("[BaseToken][GetValueForType] 1 Error {0} ", ae.ToString());
					}
					catch (Exception ex)
					{
						Slf.LoggerService.GetLogger().Error("[BaseToken][GetValueForType] 2 Error {0} ", ex.ToString());
					}
				}

				suggestions = temp;
			}
			else if (displayType == typeof(int))
			{
				suggestions = GenValueLeaf<int>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(uint))
			{
				suggestions = GenValueLeaf<uint>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(ushort))
			{
				suggestions = GenValueLeaf<ushort>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(short))
			{
				suggestions = GenValueLeaf<short>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(byte))
			{
				suggestions = GenValueLeaf<byte>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(sbyte))
			{
				suggestions = GenValueLeaf<sbyte>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(bool))
			{
				suggestions = GenValueLeaf<bool>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(decimal))
			{
				suggestions = GenValueLeaf<decimal>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(float))
			{
				suggestions = GenValueLeaf<float>(initialValue, parentType, propertyName);
			}
			else if (displayType == typeof(double))
			{
				suggestions = GenValueLeaf<double>(initialValue, parentType, propertyName);
			}
			else
			{
				// The message text comes from the UnknownPropertyForObject resource, filled with
				// the property name and the parent type's name.
				suggestions = new MessageLeaf(String.Format(Properties.Resources.UnknownPropertyForObject, propertyName, parentType.Name));
			}
			return suggestions;
		}

		internal bool IsFilterType(FilterTypes ft)
		{
			FilterTypes allFlags = ft;
			return allFlags.HasFlag(ft);
		}

		/// <summary>
		/// Null-tolerant filter test: a null lookup result counts as not a filter.
		/// </summary>
		internal bool IsFilterLocation(IRoomResources roomModel, string locationStr)
		{
			Tuple<Type, object> typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationStr);
			if (typeAndInstance != null)
			{
				if (typeof(CFilter) == typeAndInstance.Item1)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same test as above, keyed by the LocationData's id string and the token's own room
		/// model.
		/// </summary>
		internal bool IsFilterLocation(LocationData objLocation)
		{
			Tuple<Type, object> typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(this.RoomResource, objLocation.LocationIdString);
			return ((typeAndInstance != null) && (typeAndInstance.Item1 == typeof(CFilter)));
		}

		/// <summary>
		/// Looks the property up by name on the given type (callers pass CRamp) and returns null
		/// when it is missing. The default editor here is Cstandard, so calls that omit it allow
		/// toggle enums where the attribute permits.
		/// </summary>
		private ICmdViewModel GenValueForPropertyOnType(Type parentType, string propertyName, string initialValue, CmdEditorSupported editor = CmdEditorSupported.Cstandard)
		{
			PropertyInfo info = parentType.GetProperty(propertyName);
			if (info != null)
			{
				return GenValueForType(info.PropertyType, parentType, propertyName, initialValue, SuggestionsHelper.HasTogglableAttribute(info) && CmdEditorSupported.Cstandard == editor);
			}
			return null;
		}

		/// <summary>
		/// Value chooser for a property at a location. A filter location with a known filter type
		/// goes to GenerateFilterPropertyValue. Otherwise the property is found through the model,
		/// its display type is adjusted for the editor, and the special-case choosers are tried
		/// before the generic typed leaf. It returns null when the model has no such property.
		/// </summary>
		internal ICmdViewModel GeneratePropertyValue(IRoomResources _roomModel, string _locationStr, string propertyName, string initialValue = "", CmdEditorSupported editor = CmdEditorSupported.Cno)
		{
			PropertyInfo propertyInfo = null;
			if (HaveFilterLocation(_locationStr) && (this._filterType != FilterTypes.None))
			{
				propertyInfo = GenerateFilterPropertiesByFilterType(_filterType, _propertyList).Where(propInfo => propInfo.Name == propertyName).FirstOrDefault();
				return GenerateFilterPropertyValue(_filterType, propertyName, initialValue, editor);

			}
			else
			{
				propertyInfo = ModelWalker.GetPropertyInfoAtLocation(_roomModel, _locationStr, propertyName, this.Kernel);
				if (propertyInfo != null)
				{
					Type type = propertyInfo.PropertyType;
					Type displayType = ReflectionHelpers.GetDisplayType(propertyInfo);
					if (displayType == null)
						displayType = type;

					// The Cdalvero editor maps toggle enums back to the plain two-state enums.
					if (this.Editor == CmdEditorSupported.Cdalvero)
					{
						if (displayType == typeof(EBooleanToggle))
							displayType = typeof(EBoolean);
						else if (displayType == typeof(EOnOffToggle))
							displayType = typeof(EOnOff);
					}

					// When the property has a DS constant name, that name replaces propertyName.
					// The special-case switch and the constants lookup in GenValueLeaf then work
					// with this name rather than the CLR property name.
					string backingFieldName = ReflectionHelpers.GetDSConstantName(propertyInfo);
					if (!String.IsNullOrWhiteSpace(backingFieldName))
						propertyName = backingFieldName;

					Tuple<Type, object> parent = ModelWalker.GetPropertyTypeAndInstanceOfLocation(_roomModel, _locationStr);

					// A non-null result means the property has a fixed list of choices, and that
					// list is used instead of a typed leaf.
					ICmdViewModel result = this.DealWithSpeacialCaseProperties(_roomModel, parent, propertyName, initialValue, editor);
					if (result != null)
					{
						return result;
					}
					else
					{
						bool isToggleable = SuggestionsHelper.HasTogglableAttribute(propertyInfo) && CmdEditorSupported.Cstandard == editor;
						return GenValueForType(displayType, parent.Item1, propertyName, initialValue, isToggleable);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Fixed choice lists for properties that are not plain values. Channel source and delivery
		/// offer "Connector" plus the Dante channels tied to the parent's channel. LastMic offers
		/// Off or LastOn, and MaxMics offers All or 1 to 8. Because "Connector" is added first, the
		/// two channel cases return a list even when the parent is not a microphone or output.
		/// Unlisted names return null so the caller falls back to a typed leaf.
		/// </summary>
		private ICmdViewModel DealWithSpeacialCaseProperties(IRoomResources roomModel, Tuple<Type, object> parent, string propertyName, string initialValue, CmdEditorSupported editor)
		{
			LogicalComponent comp = null;
			List<AbstractCmdComponent> values = new List<AbstractCmdComponent>();

			switch (propertyName)
			{
				case "ChannelSourceID":
					values.Add(new ObjectLeaf("Connector"));

					// The parent can be either microphone class; each resolves its channel by
					// name, and a channel not found leaves only "Connector".
					CMicrophone mic = parent.Item2 as CMicrophone;
					CStandardMicrophone stdMic = parent.Item2 as CStandardMicrophone;
					if (mic != null)
					{
						comp = roomModel.GetLogicalComponent(mic.ChannelName);
						if (comp == null)
							break;
						values.AddRange(GetDanteChannelsForAudioChannel(roomModel, comp, ELogicalComponentType.AudioInputDante));
						break;
					}
					else if (stdMic != null)
					{
						comp = roomModel.GetLogicalComponent(stdMic.ChannelName);
						if (comp == null)
							break;
						values.AddRange(GetDanteChannelsForAudioChannel(roomModel, comp, ELogicalComponentType.AudioInputDante));
						break;
					}

					break;
				case "ChannelDeliveryID":
					values.Add(new ObjectLeaf("Connector"));
					COutput output = parent.Item2 as COutput;
					if (output == null)
						break;

					comp = roomModel.GetLogicalComponent(output.ChannelName);
					if (comp == null)
						break;
					values.AddRange(GetDanteChannelsForAudioChannel(roomModel, comp, ELogicalComponentType.AudioOutputDante));
					break;

				case "LastMic":
					CGatingGroupProps ggProps = parent.Item2 as CGatingGroupProps;
					values.AddRange(GenereateLastMicValues(roomModel, ggProps));
					break;

				case "MaxMics":
					{
						values.AddRange(GenerateMaxMicsValues());
					}
					break;
			}
			if (values.Count > 0)
			{
				CmdMultiSelectData vm = new CmdMultiSelectData();
				vm.AddPossibilities(values);
				vm.SetSelected(initialValue);
				return vm;
			}
			return null;
		}

		/// <summary>
		/// Collects channels tied to a logical component. With the AudioInputDante bit, it lists
		/// the input components on the same device. With the AudioOutputDante bit, it lists the
		/// Dante outputs on the same device and connector index. Groups of the matching Dante type
		/// are added when requested, and the result keeps the room model's order without sorting.
		/// </summary>
		internal List<AbstractCmdComponent> GetDanteChannelsForAudioChannel(IRoomResources roomModel, LogicalComponent logical, ELogicalComponentType logicalTypes = 0, bool includeGroups = false, IList<string> exclusions = null)
		{
			List<AbstractCmdComponent> suggestions = new List<AbstractCmdComponent>();
			List<AbstractCmdComponent> groupSuggestions = new List<AbstractCmdComponent>();
			List<AbstractCmdComponent> matchSuggestions = new List<AbstractCmdComponent>();
			List<AbstractCmdComponent> matchGroupsuggestions = new List<AbstractCmdComponent>();
			IEnumerable<ComponentGroup> groups = GetActiveRoomGroups();
			if ((logicalTypes & ELogicalComponentType.AudioInputDante) == ELogicalComponentType.AudioInputDante)
			{
				suggestions.AddRange(roomModel.GetLogicalComponents(ELogicalComponentType.All_Logical_Input_Components_ignore_alldevices).Where(routeObj => routeObj.IDofDevice == logical.IDofDevice).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, roomModel, routeObj))));
				if (includeGroups)
					groupSuggestions.AddRange(groups.Where(routeObj => routeObj.RoutableType == ERoutableType.AudioInputDante).Select(routeObj => new GroupLeaf(routeObj.Name)));
			}

			if ((logicalTypes & ELogicalComponentType.AudioOutputDante) == ELogicalComponentType.AudioOutputDante)
			{
				suggestions.AddRange(roomModel.GetLogicalComponents(ELogicalComponentType.AudioOutputDante).Where(routeObj => (routeObj.DeviceConnectorIndex == logical.DeviceConnectorIndex) && (routeObj.IDofDevice == logical.IDofDevice)).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(this.Kernel, roomModel, routeObj))));
				if (includeGroups)
					groupSuggestions.AddRange(groups.Where(routeObj => routeObj.RoutableType == ERoutableType.AudioOutputDante).Select(routeObj => new GroupLeaf(routeObj.Name)));
			}
			if (exclusions != null && exclusions.Count() > 0)
			{
				groupSuggestions = Match(groupSuggestions, exclusions);
				suggestions = Match(suggestions, exclusions);
				matchGroupsuggestions = Match(groupSuggestions, exclusions);
				matchSuggestions = Match(suggestions, exclusions);
			}

			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(groupSuggestions);
			vm.AddPossibilities(suggestions);

			vm.AddPossibilities(matchGroupsuggestions);
			vm.AddPossibilities(matchSuggestions);
			return vm.PossibleValues;
		}

		/// <summary>
		/// MaxMics choices as text: "All" followed by the counts 1 to 8.
		/// </summary>
		private IEnumerable<AbstractCmdComponent> GenerateMaxMicsValues()
		{
			return new List<AbstractCmdComponent>()
				{
					new GenericIntergalTypeLeaf<string>("All"),
					new GenericIntergalTypeLeaf<string>("1"),
					new GenericIntergalTypeLeaf<string>("2"),
					new GenericIntergalTypeLeaf<string>("3"),
					new GenericIntergalTypeLeaf<string>("4"),
					new GenericIntergalTypeLeaf<string>("5"),
					new GenericIntergalTypeLeaf<string>("6"),
					new GenericIntergalTypeLeaf<string>("7"),
					new GenericIntergalTypeLeaf<string>("8")
				};
		}

		/// <summary>
		/// LastMic choices are the same two texts for every gating group; roomModel and ggProps are
		/// not read.
		/// </summary>
		private IEnumerable<AbstractCmdComponent> GenereateLastMicValues(IRoomResources roomModel, CGatingGroupProps ggProps)
		{
			return new List<AbstractCmdComponent>()
				{
					new GenericIntergalTypeLeaf<string>("Off"),
					new GenericIntergalTypeLeaf<string>("LastOn")
				};
		}

		/// <summary>
		/// Value suggestions for a parsed property/value pair. The value's kind (integer, float,
		/// enum node or none) picks the text handed on. The location then chooses the generator:
		/// filter properties for a filter location, CRamp properties for a ramp command, and the
		/// model property at LocationString otherwise. A null pair is reported and yields null.
		/// </summary>
		internal IEnumerable<ICmdViewModel> VisitPropertyValue(PropertyKeyPair propertyKeyPair)
		{
			ICmdViewModel vm = null;
			if (propertyKeyPair == null)
			{
				ErrorReporter.ReportError("[BaseToken][VisitPropertyValue] In EnterPropertyValue and parent PropertyKeyPairContext is null.");
				return null;
			}

			IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
			if ((propertyKeyPair.Name == null) && (!string.IsNullOrWhiteSpace(propertyKeyPair.Name)))
			{
				if (this.commandId == TimpCommandId.cmd_RAMP)
				{
					vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.Name, string.Empty);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else
				{
					vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.Name, string.Empty, this.Editor);
					MyDebug.WriteLine("BaseToken", "VisitPropertyValue", "adding suggestion " + vm.ToString(), LogLevel.Debug);
					suggestions = AddSuggestion(suggestions, vm);
				}
			}
			else if (propertyKeyPair.ContainsNumeric)
			{
				// Numbers reach the generators as text through ToString, which uses the current
				// culture's format.
				if (propertyKeyPair.IsIntValue)
				{
					if (HaveFilterLocation(this.LocationString))
					{
						vm = GenerateFilterPropertyValue(this._filterType, propertyKeyPair.Name, propertyKeyPair.IntValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
					else if (this.IsRamp)
					{
						vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.Name, propertyKeyPair.IntValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
					else
					{
						vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.Name, propertyKeyPair.IntValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
				}
				else if (propertyKeyPair.IsFloatValue)
				{
					if (HaveFilterLocation(this.LocationString))
					{
						vm = GenerateFilterPropertyValue(this._filterType, propertyKeyPair.Name, propertyKeyPair.FloatValue.ToString());
						suggestions = AddSuggestion(suggestions, vm);
					}
					else if (this.IsRamp)
					{
						vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.Name, propertyKeyPair.FloatValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
					else
					{
						vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.Name, propertyKeyPair.FloatValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
				}
			}
			else if (propertyKeyPair.IsEnumNode)
			{
				if (HaveFilterLocation(this.LocationString) && (this._filterType != FilterTypes.None))
				{
					vm = GenerateFilterPropertyValue(this._filterType, propertyKeyPair.Name, propertyKeyPair.Value);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else if (this.IsRamp)
				{
					vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.Name, propertyKeyPair.Value, this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else
				{
					vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.Name, propertyKeyPair.Value, this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
			}
			else
			{
				if (HaveFilterLocation(this.LocationString) && (this._filterType != FilterTypes.None))
				{
					vm = GenerateFilterPropertyValue(this._filterType, propertyKeyPair.Name, string.Empty, this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else if (IsRamp)
				{
					vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.Name, string.Empty);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else
				{
					vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.Name, string.Empty, this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
			}

			return suggestions;
		}

		/// <summary>
		/// Creates the list on first use, ignores blank names and keeps each name at most once.
		/// </summary>
		private void AddToPropertyList(string propertyName)
		{
			if (_propertyList == null)
				_propertyList = new List<string>();
			if (!_propertyList.Contains(propertyName) && !string.IsNullOrWhiteSpace(propertyName))
				_propertyList.Add(propertyName);
		}

		/// <summary>
		/// One PropertyLeaf per given property, ordered by DisplayName with the default string
		/// comparer rather than the natural comparer used for model properties.
		/// </summary>
		internal ICmdViewModel GeneratePropertySuggestionsFromList(IEnumerable<PropertyInfo> propertyList)
		{
			List<AbstractCmdComponent> suggestions = new List<AbstractCmdComponent>();
			foreach (PropertyInfo info in propertyList)
			{
				suggestions.Add(new PropertyLeaf(info));
			}
			CmdMultiSelectData returnSuggestion = new CmdMultiSelectData();
			returnSuggestion.AddPossibilities(suggestions.OrderBy(o => o.DisplayName));
			return returnSuggestion;
		}

		/// <summary>
		/// CRamp properties, minus both the globally excluded names and the names already used in
		/// this command.
		/// </summary>
		internal IEnumerable<PropertyInfo> GenerateRampProperties()
		{
			IList<string> rampPropertyList = null;
			if (_propertyList != null)
				rampPropertyList = new List<string>(ModelWalker.PropertiesToExclude.Union(_propertyList).Distinct());
			else
				rampPropertyList = new List<string>(ModelWalker.PropertiesToExclude);

			return ModelWalker.GetPropertiesForType(typeof(CRamp), rampPropertyList);
		}

		/// <summary>
		/// Parses by enum description text through EnumDescription rather than by member name.
		/// </summary>
		internal CrossPointType GetCrossPointType(string value)
		{
			return EnumDescription.ValueOf<CrossPointType>(value);
		}

		/// <summary>
		/// A set-filter context needs both a location that resolves to CFilter and a chosen filter
		/// type.
		/// </summary>
		internal bool IsSetFilter()
		{
			return (HaveFilterLocation(LocationString) && _filterType != FilterTypes.None);
		}

		/// <summary>
		/// On/off chooser for route mute, starting at Off when no value was typed.
		/// </summary>
		internal ICmdViewModel GenerateRouteMuteValues(string initialValue)
		{
			ICmdViewModel suggestions = null;
			if (String.IsNullOrWhiteSpace(initialValue))
				suggestions = new EnumerationValueLeaf(typeof(EOnOff), EOnOff.Off);
			else
				suggestions = new EnumerationValueLeaf(typeof(EOnOff), initialValue);
			return suggestions;
		}

		/// <summary>
		/// Source and destination choices for a filter. It needs a FilterLocationCapability and a
		/// room model, and returns null otherwise. The chooser is ordered as input groups (except
		/// Dante input groups), input routables, output groups, then output routables, with groups
		/// present only when the capability allows them. Individual routables are also added as
		/// GroupLeaf. Routables come from a helper that leaves out Dante.
		/// </summary>
		internal ICmdViewModel GenerateFilterObjects(ICommandCapability cmdCap)
		{
			FilterLocationCapability flcCap = cmdCap as FilterLocationCapability;
			if ((RoomResource == null) || (flcCap == null))
				return null;

			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>();
			var routables = RoutableToWChannel.GetRoomResourcesExcludingDante(RoomResource);
			var groups = RoutableToWChannel.GetComponentGroups(RoomResource);

			// groups
			if (flcCap.GroupsInSrcLocation)
			{
				foreach (var group in groups)
				{
					if ((RoutableToWChannel.IsInputObj(group)) && (group.RoutableType != ERoutableType.AudioInputDante))
						possibilities.Add(new GroupLeaf(group.Name));
				}
			}
			foreach (var item in routables)
			{
				if (RoutableToWChannel.IsInputObj(item))
					possibilities.Add(new GroupLeaf(item.Name));
			}
			if (flcCap.GroupsInSrcLocation)
			{
				foreach (var group in groups)
				{
					if (RoutableToWChannel.IsOutputObj(group))
						possibilities.Add(new GroupLeaf(group.Name));
				}
			}
			foreach (var item in routables)
			{
				if (RoutableToWChannel.IsOutputObj(item))
					possibilities.Add(new GroupLeaf(item.Name));
			}
			CmdMultiSelectData vm = new CmdMultiSelectData();
			vm.AddPossibilities(possibilities);
			return vm;
		}



		/// <summary>
		/// Property name chooser for a location, shaped by the editor kind.
		/// </summary>
		internal ICmdViewModel GeneratePropertySuggestionsLimitByEditor(TimpCommandId cmdId, string locationStr, IList<string> propList, bool includeObj)
		{
			ICmdViewModel vm = null;

			// The Cdalvero editor drops the used-property list and limits suggestions to boolean
			// and on/off style properties.
			if (CmdEditorSupported.Cdalvero != this.Editor)
			{
				vm = GenerateObjectPropertySuggestions(cmdId, locationStr, propList, includeObj);
			}
			else // If it is a dalvero platform editor than we should not allow custom type properties.
			{
				// Because no used-property list is passed, GenerateObjectPropertySuggestions takes
				// its null-list branch, which hides ChannelSourceID and ChannelDeliveryID at group
				// locations.
				vm = GenerateObjectPropertySuggestions(cmdId, locationStr, null, includeObj, new List<Type>() { typeof(bool), typeof(EBoolean), typeof(EOnOff), typeof(EBooleanToggle), typeof(EOnOffToggle) });
			}
			return vm;
		}

		/// <summary>
		/// Property and sub-object chooser for the object at locationStr. Excluded, hidden and (for
		/// volume control) non-Gain properties are dropped. Class-typed properties become object
		/// leaves, with collections expanded 1-based. Value properties must match
		/// includedPropertyTypes and pass the permission store, and must not be in the used list.
		/// The result is sorted with NaturalComparer, and null is returned when there is no room
		/// model or the location does not resolve.
		/// </summary>
		internal ICmdViewModel GenerateObjectPropertySuggestions(TimpCommandId cmdId, string locationStr, IEnumerable<string> propertyList, bool includeObjects = true, IEnumerable<Type> includedPropertyTypes = null)
		{
			if (this.RoomResource == null)
				return null;

			List<AbstractCmdComponent> possibilities = new List<AbstractCmdComponent>();
			var typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(this.RoomResource, locationStr, this.Kernel);

			Type type = typeAndInstance.Item1;
			object instance = typeAndInstance.Item2;

			if (type == null)
				return null;

			IEnumerable<PropertyInfo> classInstanceProperties = ReflectionHelpers.GetDisplayableClassInstanceProperties(type);
			foreach (PropertyInfo info in classInstanceProperties)
			{
				if (!ModelWalker.PropertiesToExclude.Contains(info.Name))
				{
					if (!HasHiddenAttribute(info))
					{
						// For cmd_VOLUMECONTROL only the property named Gain gets through, whether
						// it is a value or an object.
						if ((cmdId != TimpCommandId.cmd_VOLUMECONTROL) || (info.Name.Equals("Gain")))
						{

							// string is a class too, so string-typed properties land here as
							// object leaves rather than value properties.
							if (info.PropertyType.IsClass)
							{
								if (includeObjects)
								{
									if (typeof(IEnumerable).IsAssignableFrom(info.PropertyType) && typeof(ICollection).IsAssignableFrom(info.PropertyType))
									{
										ICollection collection = info.GetValue(instance, null) as ICollection;
										if (collection != null)
										{
											int counter = 1;
											foreach (var item in collection)
											{
												string name = ReflectionHelpers.GetDisplayName(item);
												possibilities.Add(new ObjectLeaf(name + counter.ToString()));
												counter++;
											}
										}
									}
									else
									{
										possibilities.Add(new ObjectLeaf(info));
									}
								}
							}
							else if (InIncludedPropertyTypes(includedPropertyTypes, info))
							{
								string propertyNameAfterRoomrDisplayAttribute = ReflectionHelpers.GetDisplayName(info);
								var allCommandCapabilities = this.EditorPlatform.GetCommandCapabilities(this.CommandId);
								// Read-only properties are allowed only when the command's
								// Locations capability sets AllowReadOnlyProperties; otherwise
								// write permission is required.
								if (IsPropertyAllowed(instance, propertyNameAfterRoomrDisplayAttribute, info.Name, allCommandCapabilities[TimpCmdNouns.Locations].AllowReadOnlyProperties))
								{
									if (propertyList != null)
									{
										// Used names are compared with the display name, since
										// that is what AddToPropertyList stores from typed text.
										if (!propertyList.Contains(propertyNameAfterRoomrDisplayAttribute))
											possibilities.Add(new PropertyLeaf(info));
									}
									else
									{
										if (!((HaveGroupLocation(locationStr)) && ((info.Name == "ChannelSourceID") || (info.Name == "ChannelDeliveryID"))))
										{
											MyDebug.WriteLine("BaseToken", "GenerateObjectPropertySuggestions", "adding suggestion " + info.Name, LogLevel.Debug);
											possibilities.Add(new PropertyLeaf(info));
										}
									}
								}
							}
						}
					}
				}
			}

			CmdMultiSelectData vm = new CmdMultiSelectData();
			MyDebug.WriteLine("BaseToken", "GenerateObjectPropertySuggestions", "adding possibilities of properties", LogLevel.Debug);
			vm.AddPossibilities(possibilities.OrderBy(o => o.DisplayName, new NaturalComparer()));
			return vm;
		}

		/// <summary>
		/// True when the location's data carries group data that reports HasData, that is, when the
		/// location names a component group.
		/// </summary>
		protected bool HaveGroupLocation(string locationStr)
		{
			LocationData data = ModelWalker.GetLocationData(this.RoomResource, locationStr);
			return ((data.GroupData != null) && (data.GroupData.HasData));
		}

		/// <summary>
		/// Builds the permission key from the display name, the DS property name and the parent's
		/// runtime type and instance, then asks for Read or Write permission. parentObject must be
		/// non-null because its GetType() is called.
		/// </summary>
		private bool IsPropertyAllowed(object parentObject, string propertyName, string dsPropertyName, bool allowReadOnly)
		{
			uint key = ModelWalker.GetPropertyID(propertyName, dsPropertyName, new Tuple<Type, object>(parentObject.GetType(), parentObject));
			return _propertyPermissions.IsPropertyAllowed(key, (allowReadOnly ? BasicPermissions.Read : BasicPermissions.Write));
		}

		/// <summary>
		/// A null filter admits every type. Otherwise the property's display type or its CLR type
		/// must equal one of the listed types.
		/// </summary>
		private bool InIncludedPropertyTypes(IEnumerable<Type> includedPropertyTypes, PropertyInfo info)
		{
			if (includedPropertyTypes == null)
				return true;

			Type displayType = ReflectionHelpers.GetDisplayType(info);
			IEnumerable<Type> includedTypes = includedPropertyTypes.Where(t => displayType == t || info.PropertyType == t);
			if ((includedTypes != null) && (includedTypes.Any()))
				return true;

			return false;

		}

		/// <summary>
		/// Uses the token's current LocationString and used-property list, so the location must be
		/// parsed before this is called.
		/// </summary>
		internal ICmdViewModel GeneratePropertySuggestions()
		{
			return GeneratePropertySuggestionsLimitByEditor(CommandId, LocationString, _propertyList, true);
		}

		/// <summary>
		/// Offers the filter types allowed for the source location's direction. Bi-directional
		/// filters always appear; an output component also gets input-flow filters, and an input
		/// component gets output-flow filters. For example, on an AudioOutput location an
		/// Input-only filter is offered and an Output-only one is not. An Unknown routable type
		/// gets an empty chooser, and the result is an empty list when the platform has no filter
		/// capability.
		/// </summary>
		internal IEnumerable<ICmdViewModel> GenerateFilterTypes(FilterTypes filterType, IRoomResources roomModel, LocationData srcLocation, BasePlatformEditor platCap)
		{
			List<ICmdViewModel> suggestions = new List<ICmdViewModel>();

			/* Determinning Component types & Conditional logic
                Bi-Directional         - In  & Out
                Audio Input Device     - In  - Out
                Audio Output Device    - Out - In
                Video Input Device     - In
                Video Output Device    - Out
            */

			ERoutableType routeableType = (ERoutableType)ModelWalker.GetLocationRoutableType(roomModel, srcLocation);
			IFilterCapability filterCapInterf = platCap.GetCommandNounCapabilty(TimpCommandId.cmd_SET, TimpCmdNouns.Filter) as IFilterCapability;
			if (filterCapInterf != null)
			{
				bool isOutputComponent = IsOutputComponent(routeableType);
				List<AbstractCmdComponent> suggList = new List<AbstractCmdComponent>();

				foreach (KeyValuePair<FilterTypes, IOFlowType> item in filterCapInterf.FilterFlowTypes)
				{
					// Skip over creating suggestions on ERoutable.Unknown
					// e.g. No need to show suggestions for Microphone - Microphone or Speaker - Speaker
					if (((int)ERoutableType.Unknown) != (int)routeableType)
					{
						// No decisions to be made. Display value (Bi-directional)
						if (item.Value.HasFlag(IOFlowType.BiDirectional))
							suggList.Add(new GenericIntergalTypeLeaf<string>(item.Key.GetDescription()));

						// Output Device will need only 'Input' Filters
						else if (isOutputComponent && item.Value.HasFlag(IOFlowType.Input))
							suggList.Add(new GenericIntergalTypeLeaf<string>(item.Key.GetDescription()));

						// Input Device will need only 'Output' Filters
						else if (!isOutputComponent && item.Value.HasFlag(IOFlowType.Output))
							suggList.Add(new GenericIntergalTypeLeaf<string>(item.Key.GetDescription()));
					}

				}

				CmdMultiSelectData selectionCrossPointTypes = new CmdMultiSelectData();
				selectionCrossPointTypes.AddPossibilities(suggList);
				// The token's current filter type is selected by its description text.
				selectionCrossPointTypes.SetSelected(filterType.GetDescription());
				suggestions.Add(selectionCrossPointTypes);
			}

			return suggestions;
		}

		/// <summary>
		/// Output kinds for filter and group decisions. It adds the disabled and HDMI/HDCP video
		/// outputs and the three special BMA kinds to the output routables; anything not listed
		/// counts as input.
		/// </summary>
		private bool IsOutputComponent(ERoutableType componentType)
		{
			bool result = false;
			switch (componentType)
			{
				case ERoutableType.AudioOutput:
				case ERoutableType.AudioOutputDisabled:
				case ERoutableType.AudioOutputLTD:
				case ERoutableType.AudioOutputMonitorOut:
				case ERoutableType.VideoOutput:
				case ERoutableType.VideoOutputHDCP:
				case ERoutableType.VideoOutputHDMI:
				case ERoutableType.CameraOutput:
				case ERoutableType.BluetoothOut:
				case ERoutableType.AudioOutputVoiceLift:
				case ERoutableType.AudioOutputQnet:
				case ERoutableType.AudioOutputSCU:
				case ERoutableType.OutputAddon:

				// All the BMA types without Fader/Proc block
				case ERoutableType.SpeakerOutput:
				case ERoutableType.Telco:
				case ERoutableType.Skype:
					result = true;
					break;

				default:
					result = false;
					break;
			}

			return result;
		}

		/// <summary>
		/// Suggestions for a property name and its value. With a typed name, the first matching
		/// context wins: filter, ramp, set-route, or a property the model validates at
		/// LocationString. Each context offers the name chooser with the name selected, then value
		/// suggestions. Without a name, it offers the name lists for the active contexts. A name
		/// the model does not validate gives an empty list.
		/// </summary>
		internal IEnumerable<ICmdViewModel> Get_PropertyKepPairSuggestions(PropertyKeyPair propertyKeyPair)
		{
			IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
			string name = propertyKeyPair.Name;
			ICmdViewModel vm = null;
			if (!string.IsNullOrWhiteSpace(name))
			{

				if (this.HaveFilterLocation(this.LocationString) && (this.FilterType != FilterTypes.None))
				{
					vm = this.GenerateFilterPropertySuggestionsByFilterType(this.FilterType, this.PropertyList);
					vm.SetSelected(name);
					suggestions = AddSuggestion(suggestions, vm);
					suggestions = AddSuggestion(suggestions, this.Get_PropertyValueSuggestion(propertyKeyPair));
					// The name is recorded only after its chooser is built, so the chooser still
					// contains the typed name and can select it; recording it first would filter
					// it out of its own list.
					this.AddToPropertyList(name);
				}
				else if (this.IsRamp)
				{
					vm = this.GeneratePropertySuggestionsFromList(this.GenerateRampProperties());
					vm.SetSelected(name);
					suggestions = AddSuggestion(suggestions, vm);
					suggestions = AddSuggestion(suggestions, this.Get_PropertyValueSuggestion(propertyKeyPair));
					this.AddToPropertyList(name);
				}
				else if (IsSetRoute)
				{
					if (!string.IsNullOrWhiteSpace(name))
					{
						// A set-route's only property is Mute, and its value chooser is built from
						// the typed value; the name is not added to the used list here.
						vm = GenerateRouteMuteProperty(PlatForm, name);
						suggestions = AddSuggestion(suggestions, vm);
						vm = GenerateRouteMuteValues(propertyKeyPair.Value);
						suggestions = AddSuggestion(suggestions, vm);
					}
				}
				else if (ModelWalker.ValidatePropertyName(this.RoomResource, this.LocationString, name, this.Kernel))
				{
					vm = this.GeneratePropertySuggestions();
					MyDebug.WriteLine("BaseToken", "Get_PropertyKepPairSuggestions", "Setting Selected Symbol " + name, LogLevel.Debug);
					vm.SetSelected(name);
					suggestions = AddSuggestion(suggestions, vm);
					suggestions = AddSuggestion(suggestions, this.Get_PropertyValueSuggestion(propertyKeyPair));
					this.AddToPropertyList(name);
				}
			}
			else
			{
				if (IsSetFilter())
				{
					vm = GenerateFilterPropertySuggestionsByFilterType(this.FilterType, this.PropertyList);
					suggestions = this.AddSuggestion(suggestions, vm);
				}
				if (IsRamp)
				{
					// Pass in an empty list because this should not exclude any property.
					_propertyList = new List<string>();
					vm = GeneratePropertySuggestionsFromList(ModelWalker.GetPropertiesForType(typeof(CRamp), ModelWalker.PropertiesToExclude.Union(_propertyList).Distinct()));
					suggestions = AddSuggestion(suggestions, vm);
				}
				if (IsSetRoute)
				{
					string rmProperty = string.Empty;

					if (propertyKeyPair != null)
					{
						if (!string.IsNullOrWhiteSpace(name))
						{
							rmProperty = name;
							vm = GenerateRouteMuteProperty(PlatForm, rmProperty);
							suggestions = AddSuggestion(suggestions, vm);
						}

						if (propertyKeyPair.Value != null)
						{
							vm = GenerateRouteMuteValues(propertyKeyPair.Value);
							suggestions = AddSuggestion(suggestions, vm);
						}
					}
				}
			}
			return suggestions;
		}

		/// <summary>
		/// Same dispatch as VisitPropertyValue, keyed on SymbolName. An enum value is used only
		/// when EnumObject is non-null and is passed as its ToString text. A null pair is reported
		/// and yields null.
		/// </summary>
		private IEnumerable<ICmdViewModel> Get_PropertyValueSuggestion(PropertyKeyPair propertyKeyPair)
		{
			ICmdViewModel vm = null;
			if (propertyKeyPair == null)
			{
				ErrorReporter.ReportError("[SuggestionVisitor][Get_PropertyValueSuggestion] In EnterPropertyValue and parent PropertyKeyPairContext is null.");
				return null;
			}
			IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
			if ((propertyKeyPair.SymbolName == null))
			{
				if (IsRamp)
				{
					vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.SymbolName, string.Empty);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else
				{
					vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.SymbolName, string.Empty, this.Editor);
					MyDebug.WriteLine("BaseToken", "Get_PropertyValueSuggestion", "adding suggestion " + vm.ToString(), LogLevel.Debug);
					suggestions = AddSuggestion(suggestions, vm);
				}
			}
			else if (propertyKeyPair.ContainsNumeric)
			{
				var numeric = propertyKeyPair;
				if (numeric.IsIntValue)
				{
					if (HaveFilterLocation(this.LocationString))
					{

						vm = GenerateFilterPropertyValue(this.FilterType, propertyKeyPair.SymbolName, numeric.IntValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
					else if (this.IsRamp)
					{
						vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.SymbolName, numeric.IntValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
					else
					{
						vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.SymbolName, numeric.IntValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
				}
				else if (numeric.IsFloatValue)
				{
					if (HaveFilterLocation(this.LocationString))
					{
						// This call uses the default Cno editor, so toggle enums are not offered
						// for float filter values.
						vm = GenerateFilterPropertyValue(this.FilterType, numeric.SymbolName, numeric.FloatValue.ToString());
						suggestions = AddSuggestion(suggestions, vm);
					}
					else if (this.IsRamp)
					{
						vm = GenValueForPropertyOnType(typeof(CRamp), numeric.SymbolName, numeric.FloatValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
					else
					{
						vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, numeric.SymbolName, numeric.FloatValue.ToString(), this.Editor);
						suggestions = AddSuggestion(suggestions, vm);
					}
				}
			}
			else if (propertyKeyPair.IsEnumNode && propertyKeyPair.EnumObject != null)
			{
				var enumNode = propertyKeyPair;
				if (this.HaveFilterLocation(this.LocationString) && (this.FilterType != FilterTypes.None))
				{
					vm = this.GenerateFilterPropertyValue(this.FilterType, enumNode.SymbolName, enumNode.EnumObject.ToString());
					suggestions = this.AddSuggestion(suggestions, vm);
				}
				else if (this.IsRamp)
				{
					vm = this.GenValueForPropertyOnType(typeof(CRamp), enumNode.SymbolName, enumNode.EnumObject.ToString(), this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else
				{
					vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, enumNode.SymbolName, enumNode.EnumObject.ToString(), this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
			}
			else
			{
				if (HaveFilterLocation(this.LocationString) && (this.FilterType != FilterTypes.None))
				{
					vm = GenerateFilterPropertyValue(FilterType, propertyKeyPair.SymbolName, string.Empty, this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else if (IsRamp)
				{
					vm = GenValueForPropertyOnType(typeof(CRamp), propertyKeyPair.SymbolName, string.Empty);
					suggestions = AddSuggestion(suggestions, vm);
				}
				else
				{
					vm = this.GeneratePropertyValue(this.RoomResource, this.LocationString, propertyKeyPair.SymbolName, string.Empty, this.Editor);
					suggestions = AddSuggestion(suggestions, vm);
				}
			}
			return suggestions;
		}

		/// <summary>
		/// Chooser holding the single property "Mute", the same on every platform. It is selected
		/// only when a non-blank name is given.
		/// </summary>
		private ICmdViewModel GenerateRouteMuteProperty(UtahPlatforms _platform, string selected)
		{
			var props = new List<AbstractCmdComponent>() 
			{ 
				new PropertyLeaf("Mute")
			};
			var vm = new CmdMultiSelectData();
			vm.AddPossibilities(props);
			if (!String.IsNullOrWhiteSpace(selected))
				vm.SetSelected(selected);
			return vm;
		}

		#endregion
	}
}
