/*
 * Walks an ANTLR parse tree of one command statement and builds the matching `WelsaTro.IRCommand`
 * (macro delay, run, system reset, get/set value, filter, route, ramp), exposing it through
 * `IRCmd`. The parse tree walker calls each Enter handler before a node's children and each Exit
 * handler after them, and this order matters here. Statement Enter handlers check the command
 * against the platform and editor capabilities and record `_irCommandId`. `EnterLocation` resolves
 * the target into `_locationStr` and caches it. The property handlers turn names and values into
 * `ValueData` entries in `_propertyNameValue`. The statement Exit handlers then read that shared
 * state to assemble the command, and any reported error makes `IRCmd` read null.
 */
using Common.Converters;
using Common.Interfaces;
using Common.Utahsystem;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using MacroCommand.Properties;
using MacroCommand.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ZalviVio;
using WelsaTro;
using Model;
using Model.Interfaces;
using RoomRWrappers;
using Antlr4.Runtime;
using RoomRWrappers.Helper;
using RoomRWrappers.Enumerations;

namespace MacroCommand
{
	/// <summary>
	/// Listener that holds per-statement state between callbacks. `EnterCommand_stmt` clears most
	/// of it for each statement, but `_locationData`, `_irCommandId` and the error reporter carry
	/// over from earlier statements.
	/// </summary>
	public class IdealCmdGrammarListener : IdealCmdGrammarBaseListener
	{
        /// <summary>
        /// Culture name used when parsing numeric tokens, so "1.5" reads as one and a half whatever
        /// the machine's regional settings are.
        /// </summary>
        private static readonly string enUS = "en-US";

        /// <summary>
        /// Reflection names of the delay properties on `CMacroDelay` and `CMacroDelaySec`;
        /// `ModelWalker` and `RoomrPropertyConverter` use them to fetch the default, min, max and
        /// precision for range checks.
        /// </summary>
        private static readonly string DELAYTIMING = "DelayTime";
        private static readonly string DELAY = "Delay";

        /// <summary>
        /// Property IDs compared against `ValueData.PropertyId` in the filter, route, relative-set
        /// and ramp builders to decide which command field a parsed value goes into.
        /// </summary>
        private const uint FREQUENCY_PROPERTYID = 29;
        private const uint GAIN_PROPERTYID = 30;
        private const uint BANDWIDTH_PROPERTYID = 31;
        private const uint ENABLE_PROPERTYID = 178;
        private const uint SLOPE_PROPERTYID = 65621;
        private const uint FILTERSUBTYPE_PROPERTYID = 65622;
        private const uint MUTE_PROPERTYID = 197;
        private const uint RELATIVE_GAIN_PROPERTYID = 2;
        private const uint RAMP_RATE_PROPERTYID = 228;
        private const uint TARGET_GAIN_PROPERTYID = 65650;
		#region Constructors and Destructors

		/// <summary>
		/// Prevent the use of the default constructor.
		/// </summary>
		private IdealCmdGrammarListener()
		{
			// The public constructor chains through here, so every instance starts with empty
			// property and location maps and a permission store.
			_ircommand = null;
			_propertyNameValue = new Dictionary<string, ValueData>();
			_locationData = new Dictionary<string, LocationData>();
			// Consulted by `PropertyCanBeUsed` to reject properties whose permissions do not fit a
			// set command.
			_propertyPermissions = new PropertyPermissions();
        }

	    private IdealCmdGrammarListener(IRoomResources roomModel)
	        : this()
        {
            // The room model is the source for every symbol, location, group and property lookup
            // made while walking the tree.
            _roomModel = roomModel;
        }

		/// <summary>
		/// Create a new instance of the grammar listener to walk the parse tree.
		/// </summary>
		/// <param name="roomModel">The room model.</param>
		/// <param name="errorReporter">The error reporter (optional).</param>
		/// <param name="platform">The UTAHplatform this is running on</param>
		/// <param name="editor">Editor the grammer is used in.</param>
		public IdealCmdGrammarListener(IRoomResources roomModel, IErrorReporter errorReporter, UtahPlatforms platform, CmdEditorSupported editor) : this(roomModel)
		{
			// Platform and editor choose the route encoding, the run-command lookup and toggle
			// enum handling. `_cmdCap` built from the pair answers which commands and command
			// nouns are allowed.
			_platform = platform;
			_editor = editor;
			_cmdCap = new PlatformEditorCmdCapability(platform, editor);
			
			// A null reporter is swapped for a `NullErrorReporter`, so later code can call
			// `ReportError` without a null check.
			if (errorReporter == null)
			{
				_errorReporter = new NullErrorReporter();
			}
			else
			{
				_errorReporter = errorReporter;
			}
        }
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets a value indicating whether this listener has any errors.
		/// </summary>
		/// <value><c>true</c> if errors; otherwise, <c>false</c>.</value>
		public bool HasErrors
		{
			get
			{
		        // The reporter is never cleared by this class, so the count covers every error
		        // reported since the listener was built, not just those of the current statement.
		        return _errorReporter != null && _errorReporter.Count > 0;  
			}
		}

		/// <summary>
		/// Gets the errors that were found.
		/// </summary>
		/// <value>The errors.</value>
        public IEnumerable<string> Errors
		{
			get
			{
				// Returns a new list, so a caller holding it does not see errors added later.
				return new List<string>(_errorReporter.Errors);
			}
		}
		
		/// <summary>
		/// Gets the ir command if deciphered.
		/// </summary>
		/// <value>The ir command.</value>
		public WelsaTro.IRCommand IRCmd
		{
			get
			{
				return _ircommand;
			}
			protected set
			{
				// Any reported error turns an assignment into null. Exit handlers can therefore
				// assign a half-filled command after reporting an error, and callers still see no
				// command.
				_ircommand = HasErrors ? null : value;
			}
		}

		#endregion
		
        #region Override Methods

        			/// <summary>
        			/// Enter in a parse tree produced by <see cref="IdealCmdGrammarParser.command"/>.
        			/// <para>
        			/// The default implementation does nothing.</para>
        			/// </summary>
        			/// <param name="context">The parse tree.</param>
        			public override void EnterCommand_stmt(IdealCmdGrammarParser.Command_stmtContext context)
        			{
                        // Runs before any child of the statement is visited, so the reset below
                        // happens before `EnterLocation` and the property handlers fill the shared
                        // fields again.
                        MyDebug.WriteLine("IdealCmdGrammerListener", "EnterCommand_stmt", "enter");
        				_isRoutingCommand = false;
        				// Clears the values collected for the previous statement. Without this,
        				// `ExitPropertyKeyPair` would report a repeated property as given twice.
        				_propertyNameValue.Clear();
        				_filterType = FilterTypes.None;
        				_locationStr = string.Empty;
        				// Goes through the setter, so `IRCmd` is null until an Exit handler builds
        				// the new command.
        				IRCmd = null;
        				// ANTLR stores a recognition exception on the context when the parser
        				// failed to match the rule. The first child's text is reported as the
        				// illegal command.
        				if(context.exception != null)
        				{
        					var message = string.Format("Illegal command {0}", context.children[0]);
        					_errorReporter.ReportError(message);
        					MyDebug.WriteLine("IdealCmdGrammerListener", "EnterCommand_stmt", "reporting error, " + message);
                        }

        				MyDebug.WriteLine("IdealCmdGrammerListener", "EnterCommand_stmt", "exit");
        			}

					public override void EnterRestart_stmt(IdealCmdGrammarParser.Restart_stmtContext context)
				{
					// `IsAllowedCommand` records the command ID only when the capability set
					// allows it. The Filter, Location and MultiLocation capability lookups made
					// later in Exit handlers depend on that ID.
					IsAllowedCommand(TimpCommandId.sys_restart);
				}
			

				public override void EnterRun_stmt(IdealCmdGrammarParser.Run_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.run_macro);
			}
		

				public override void EnterQuery_cmd(IdealCmdGrammarParser.Query_cmdContext context)
			{
				IsAllowedCommand(TimpCommandId.get_value);
			}
		

				public override void EnterSet_statment(IdealCmdGrammarParser.Set_statmentContext context)
			{
				IsAllowedCommand(TimpCommandId.set_value);
			}

			public override void EnterSetfilter_stmt(IdealCmdGrammarParser.Setfilter_stmtContext context)
			{
				// Looks up the Filter noun for the command ID recorded by the enclosing statement.
				// A missing capability is reported, but the filter type is still resolved below.
				var cmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.Filter);
				if(cmdCap == null)
				{
					_errorReporter.ReportError("Unsupported command Set filter");
				}
				ITerminalNode filterNode = context.IDENTIFIER();
				ITerminalNode noneNode = context.NONE_TOK();

				// The filter type is fixed on entry so that `ValueFromPropertyValueContext`, run
				// for property pairs visited afterwards, can pick the filter class.
				// `CheckAndSetFilterType` gives `FilterTypes.None` when the cached location cannot
				// take that type.
				if(!IsErrorNode(filterNode))
				{
					var ft = EnumDescription.ValueOf<FilterTypes>(filterNode.GetText());
					_filterType = CheckAndSetFilterType(ft);
				}
				else if(!IsErrorNode(noneNode))
				{
					_filterType = CheckAndSetFilterType(EnumDescription.ValueOf<FilterTypes>(noneNode.GetText()));
				}
			}
		

				public override void EnterFactoryrest_stmt(IdealCmdGrammarParser.Factoryrest_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.factory_restore);
			}

				public override void EnterWait_cmd(IdealCmdGrammarParser.Wait_cmdContext context)
			{
				IsAllowedCommand(TimpCommandId.cmd_wait);
			}
			
				public override void EnterWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context)
			{
				IsAllowedCommand(TimpCommandId.cmd_waitsec);
			}
			
				public override void EnterSetroute_stmt(IdealCmdGrammarParser.Setroute_stmtContext context)
			{
				// Set route is the one statement that uses the MultiLocation noun for its own
				// allow check. Without that capability it returns before setting the routing flag.
				var cmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.MultiLocation);
				if(cmdCap == null)
				{
					_errorReporter.ReportError("Unsupported command Set route");	
					return;
				}
				// Makes `ValueFromPropertyValueContext` treat every property pair in this
				// statement as the crosspoint Mute.
				_isRoutingCommand = true;
			}

			public override void EnterDelete_stmt(IdealCmdGrammarParser.Delete_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.delete_route);
			}
		

				public override void EnterDisable_stmt(IdealCmdGrammarParser.Disable_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.disable_route);
			}
		

				public override void EnterEnable_stmt(IdealCmdGrammarParser.Enable_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.enable_route);
			}


				public override void EnterShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.sys_shutdown);
			}

				public override void EnterSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.relative_set_value);
			}

				public override void EnterRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context)
			{
				IsAllowedCommand(TimpCommandId.ramp);
			}


		public override void ExitWait_cmd(IdealCmdGrammarParser.Wait_cmdContext context)
		{
			// Builds a `CMacroDelay`. Default, limits and precision come from the `DelayTime`
			// property constants, and the FLOAT token is checked before the INTEGER token.
			CultureInfo enUs = new CultureInfo("en-US");

			CMacroDelay mCmd = new CMacroDelay();
			TimeUnits units = GetTimeUnits(context);
			var constants = ModelWalker.GetPropertyConstantsFromParent<decimal>(mCmd.GetType(), DELAYTIMING);
			var delayTime = constants.Default;

			ITerminalNode integerError = context.INTEGER();
			ITerminalNode floatError = context.FLOAT();

			if(!IsErrorNode(floatError))
			{
				// Parsed with the en-US culture, so a decimal point is always '.'.
				delayTime = Convert.ToDecimal(floatError.GetText(), new CultureInfo(enUS));

				// On the float path the command is assigned only when the value is in range. Out
				// of range, nothing is assigned and `IRCmd` stays null from the statement reset.
				if(RoomrPropertyConverter.IsPropertyInRange(delayTime, typeof(CMacroDelay), DELAYTIMING))
				{
					mCmd.DelayTime = delayTime;
					IRCmd = mCmd;
				}
				else
				{
					// Limits are formatted with the property's precision; with precision 2, a min
					// of 0 and a max of 30 read "0.00" and "30.00".
					_errorReporter.ReportError(Resources.ValueIsOutOfRange, DELAYTIMING, constants.Min.ToString(string.Format("F{0}", constants.Precision), enUs), constants.Max.ToString(string.Format("F{0}", constants.Precision), enUs));
				}
			}
			else if(!IsErrorNode(integerError))
			{
				string val = integerError.GetText();

				if(!string.IsNullOrWhiteSpace(val))
				{
					// Starts again from the default, so a value that fails to convert leaves the
					// default in place.
					delayTime = constants.Default;
					try
					{
						delayTime = Convert.ToDecimal(val, new CultureInfo(enUS));
						if(!RoomrPropertyConverter.IsPropertyInRange(delayTime, mCmd.GetType(), DELAYTIMING))
						{
							// Unlike the float path, the integer path goes on to build the command
							// after this error. The `IRCmd` setter then stores null because an
							// error is now counted.
							_errorReporter.ReportError(Resources.PropertyOutOfRangeError, DELAYTIMING, constants.Min, constants.Max);
						}
					}
					catch(OverflowException)
					{
						_errorReporter.ReportError(Resources.PropertyOutOfRangeError, DELAYTIMING, constants.Min, constants.Max);
					}
					catch(FormatException)
					{
						_errorReporter.ReportError(Resources.PropertyOutOfRangeError, DELAYTIMING, constants.Min, constants.Max);
					}

					// Reached on success and after a conversion error alike; only the setter's
					// error check decides whether the command survives.
					mCmd.DelayTime = delayTime;
					IRCmd = mCmd;
				}
			}
			else
			{
				// Neither a float nor an integer token was parsed, so no value was given at all.
				_errorReporter.ReportError(Resources.MissingPropertyValue, DELAYTIMING, constants.Min, constants.Max);
			}
        }
		
		
		public override void ExitWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context)
		{
			CultureInfo enUs = new CultureInfo("en-US");

			// Same flow as `ExitWait_cmd`, but the `Delay` value is a `ushort` and only an INTEGER
			// token is accepted.
			CMacroDelaySec mCmd = new CMacroDelaySec();
			var constants = ModelWalker.GetPropertyConstantsFromParent<ushort>(mCmd.GetType(), DELAY);
			ushort delay = constants.Default;
			ITerminalNode integerError = context.INTEGER();
			
			if(!IsErrorNode(integerError))
			{
				string delayTime = integerError.GetText();

				if(!string.IsNullOrWhiteSpace(delayTime))
				{
					delay = constants.Default;
					
					try
					{
						// `Convert.ToUInt16` throws `OverflowException` for text such as "-1" or
						// "70000", and that is reported as out of range.
						delay = Convert.ToUInt16(delayTime, new CultureInfo(enUS));
						
						if(!RoomrPropertyConverter.IsPropertyInRange(delay, mCmd.GetType(), DELAY))
						{
							_errorReporter.ReportError(Resources.PropertyOutOfRangeError, DELAY, constants.Min, constants.Max);
						}
					}
					catch(OverflowException)
					{
						_errorReporter.ReportError(Resources.PropertyOutOfRangeError, DELAY, constants.Min, constants.Max);
					}
					catch(FormatException)
					{
						_errorReporter.ReportError(Resources.PropertyOutOfRangeError, DELAY, constants.Min, constants.Max);
					}

					// Assigned even after a reported error, as on the integer path of
					// `ExitWait_cmd`; `HasErrors` then makes the setter store null.
					mCmd.Delay = delay;
					IRCmd = mCmd;
				}
			}
			else
			{
				_errorReporter.ReportError(Resources.MissingPropertyValue, DELAY, constants.Min, constants.Max);
			}
        }

        			/// <summary>
        			/// Exit a parse tree produced by the <c>RunMacroCommand</c>
        			/// labeled alternative in <see cref="IdealCmdGrammarParser.command"/>.
        			/// <para>
        			/// The default implementation does nothing.</para>
        			/// </summary>
        			/// <param name="context">The parse tree.</param>
        			public override void ExitRun_stmt(IdealCmdGrammarParser.Run_stmtContext context)
        			{
        				// The name after `run` picks the macro or configuration to run; a missing
        				// identifier is reported as a missing macro name.
        				ITerminalNode nodeToLookAt = context.IDENTIFIER();
        				
        				if(!IsErrorNode(nodeToLookAt))
        				{
        					var contextName = nodeToLookAt.GetText();

        					// `UtahPlatforms.Telvevan` uses the partition-aware lookup, which also
        					// gives back the subroom that owns an audio configuration.
        					if(UtahPlatforms.Telvevan == _platform)
        					{
        						var executionTypeInPartition = WhichExecutionTypeInPartition(contextName);
        						if(executionTypeInPartition != null)
        						{
        							var mCmd = new CRunCommand()
									{
        								CommandName = contextName
									};
						
									// Macros keep the plain name. A Config becomes "subroom|name",
									// so config "Lecture" in subroom "A" is sent as "A|Lecture".
									// For macros and presets the subroom is empty, which gives
									// "|Lecture".
									var type = executionTypeInPartition.Item1;
									if(type == RunCmdType.Macro)
									mCmd.CommandName = contextName;
									else if(type == RunCmdType.Config)
									mCmd.CommandName = string.Format("{0}|{1}",executionTypeInPartition.Item2, contextName);

        							// The `RunCmdType` value itself is the wire command type.
        							mCmd.CommandType = (byte)executionTypeInPartition.Item1;
        							IRCmd = mCmd;
        						}
        						else
        						{
									_errorReporter.ReportError(Resources.RunMacroNameNotFound, nodeToLookAt.GetText());
        						}
        					}
        					else
        					{
        						// `WhichExecutionType` gives -1 when no macro, preset or audio
        						// configuration has that name.
        						var cmdType = WhichExecutionType(contextName);
        						if(cmdType > -1)
        						{
        							var mCmd = new CRunCommand { CommandType = (byte)cmdType, CommandName = contextName };
        							IRCmd = mCmd;
        						}
        						else
        						{
				        			_errorReporter.ReportError(Resources.RunMacroNameNotFound,nodeToLookAt.GetText());
        						}
        					}

        				}
        				else
        				{
        					_errorReporter.ReportError(Resources.RunMissingMacroName);

        				}
        			}
			public override void ExitFactoryrest_stmt(IdealCmdGrammarParser.Factoryrest_stmtContext context)
			{
				// System commands carry no operands, so the Exit handler only creates the object.
				IRCmd = new CSystemDefault();
			}
			
		public override void ExitRestart_stmt(IdealCmdGrammarParser.Restart_stmtContext context)
			{
				IRCmd = new CSystemReset();
			}


				public override void ExitShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context)
			{
				IRCmd = new CSystemShutdown();
			}
        			public override void ExitQuery_cmd(IdealCmdGrammarParser.Query_cmdContext context)
        			{
                        // A query needs the Location noun for the current command ID. Without it
                        // the error is reported and no command is built, even with a location
                        // present.
                        var tags = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.Location);
                        if(tags == null)
                        {
                            _errorReporter.ReportError("Unsupported command Get location");
                        }
        				if(!string.IsNullOrWhiteSpace(_locationStr) && tags != null)
        				{
                            CGetValue mCmd = new CGetValue();
        					
        					// The location must have been resolved and cached by `EnterLocation`;
        					// otherwise this is reported as a missing source and the command is
        					// cleared.
        					if(_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
        					{
        						LocationData locData = _locationData[_locationStr];
        						// Group IDs are copied only when the capability allows groups in
        						// the source. Otherwise a group location is reported, and the
        						// location ID is still set.
        						if(tags.GroupsInSrcLocation)
        						{
        							if(locData.GroupData != null)
        							{
        								mCmd.GroupID = locData.GroupData.GroupId;
        								mCmd.GroupType = (UInt32)locData.GroupData.GroupType;
        							}
        						}
                                else if (LocationContainsGroup(locData))
                                {
                                    _errorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.get_value));
                                }
        						mCmd.LocationID = locData.LocationId;
        					}
        					else
        					{
        						_errorReporter.ReportError(Resources.MissingSourceTarget);
        						IRCmd = null;
        						return;
        					}
						
        					// Each entry overwrites the same two fields, so the command ends up
        					// with the property ID and type of the last entry enumerated. Values
        					// are not needed, since a query carries names only.
        					foreach(var keypair in _propertyNameValue)
        					{
        						mCmd.PropertyID = keypair.Value.PropertyId;
        						mCmd.PropertyTypeID = (byte)keypair.Value.PropertyTypeID;
        					}
						
        					IRCmd = mCmd;
        				}
        			}
			
			public override void ExitSet_statment(IdealCmdGrammarParser.Set_statmentContext context)
			{
				// The statement's child handlers have already run by now and built the command;
				// this handler only logs whether one was produced.
				MyDebug.WriteLine("IdealCmdGrammarListener", "ExitSet_statement", string.Format("The command is NULL? {0}", (IRCmd == null)));

			}
			
			public override void ExitSetvaluefilter_stmt([NotNull] IdealCmdGrammarParser.Setvaluefilter_stmtContext context)
			{
				// Handles "set location property=value" with no filter clause; a filter clause is
				// built by `ExitSetfilter_stmt` instead.
				if(context.setfilter_stmt() == null && context.propertyValueList() != null)
				{
					MyDebug.WriteLine("IdealCmdGrammarListener", "ExitSetvaluefilter_stmt", "Creating RoomR SetValue command");

					CSetValue mCmd = new CSetValue();
					var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.Location);
					// Returns without a message when the location is missing, because
					// `EnterLocation` has already reported it.
					if(_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
					{
						LocationData locData = _locationData[_locationStr];
                        if (mCmdCap == null)
                        {
                            _errorReporter.ReportError("Unsupported command set location");
                        }
                        // For a group location, the group fields are filled only if the capability
                        // allows groups in the source; otherwise the group is reported and the
                        // command keeps just the location ID.
                        if (LocationContainsGroup(locData))
						{
							if(mCmdCap != null && mCmdCap.GroupsInSrcLocation)
							{
								if(locData.GroupData != null)
								{
									mCmd.GroupID = locData.GroupData.GroupId;
									mCmd.GroupType = (UInt32)locData.GroupData.GroupType;
									mCmd.GroupName = locData.GroupData.GroupName;
								}
							}
							else
							{
								_errorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.set_value));
							}
							
						}
						mCmd.LocationID = locData.LocationId;
					}
					else
					{
						return;
					}

					foreach(var keypair in _propertyNameValue)
					{
						// mCmdCap may be null here when an error was reported above; read-only
						// properties are then not allowed.
						if(keypair.Value.Value != null && PropertyCanBeUsed(keypair.Value.PropertyId, mCmdCap != null && mCmdCap.AllowReadOnlyProperties))
						{
							// Debug text only. The bytes are run together with no separator, so a
							// value of {1, 0} logs as "10".
							var message = "Adding property " + keypair.Key + " with value ";
							for(int i = 0; i < keypair.Value.Value.Length; ++i)
							message += string.Format("{0}", keypair.Value.Value[i]);
							
							MyDebug.WriteLine("IdealCmdGrammarListener", "ExitSetvaluefilter_stmt", message);
							// Every accepted entry overwrites these fields, so with several
							// properties the last one enumerated is sent. Any rejected entry ends
							// the handler before `IRCmd` is set.
							mCmd.PropertyID = keypair.Value.PropertyId;
							mCmd.PropertyTypeID = (byte)keypair.Value.PropertyTypeID;
							mCmd.ValueArrayLength = (UInt32)keypair.Value.Value.Length;
							mCmd.ValueArray = keypair.Value.Value;
						}
						else
						{
						 	return;	
						}
					}

					IRCmd = mCmd;
				}
			}

			private bool PropertyCanBeUsed(uint propertyId, bool allowReadOnly)
			{
				 // With read-only allowed, Read permission is enough. Otherwise the property needs
				 // ReadWrite, so read-only properties are refused.
				 return _propertyPermissions.IsPropertyAllowed(propertyId, allowReadOnly ? BasicPermissions.Read : BasicPermissions.ReadWrite);
			}
					public override void ExitSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context)
			{
				// Builds a relative-set command; location and group handling follow
				// `ExitSetvaluefilter_stmt`, but a missing location is reported here and the
				// command cleared.
				if(context.propertyValueList() != null)
				{
					CSetRelativeValue mCmd = new CSetRelativeValue();
					if(_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
					{
						LocationData locData = _locationData[_locationStr];
						var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.Location);
                        if (mCmdCap == null)
                        {
                            _errorReporter.ReportError("Unsupported command setrelative location");
                        }

                        if (LocationContainsGroup(locData))
						{

                            if (mCmdCap != null && mCmdCap.GroupsInSrcLocation)
                            {
                                if (locData.GroupData != null)
                                {
                                    mCmd.GroupID = locData.GroupData.GroupId;
                                    mCmd.GroupType = (UInt32)locData.GroupData.GroupType;
                                    mCmd.GroupName = locData.GroupData.GroupName;
                                }
                            }
                            else
                            {
                                _errorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.set_value));
                            }

						}
						mCmd.LocationID = locData.LocationId;
					}
					else
					{
						_errorReporter.ReportError(Resources.MissingSourceTarget);
						IRCmd = null;
						return;
					}

					// Only the relative gain property is accepted and any other ID is reported.
					// Entries without a value are skipped without a message.
					foreach(var keypair in _propertyNameValue)
					{
						if(keypair.Value.Value != null)
						{
							if(keypair.Value.PropertyId == RELATIVE_GAIN_PROPERTYID)
							{
								mCmd.PropertyID = keypair.Value.PropertyId;
								mCmd.PropertyTypeID = (byte)keypair.Value.PropertyTypeID;
								mCmd.ValueArrayLength = (UInt32)keypair.Value.Value.Length;
								mCmd.ValueArray = keypair.Value.Value;
							}
							else
							{
								_errorReporter.ReportError("Unsupported property for setrelative command.");
							}
						}
					}

					// Assigned even when unsupported properties were reported; the setter then
					// stores null.
					IRCmd = mCmd;
				}
			}

						public override void ExitSetroute_stmt(IdealCmdGrammarParser.Setroute_stmtContext context)
			{
				// `as` gives null when the MultiLocation noun is missing or has another capability
				// type. Both group flags below then stay false, so groups are rejected at either
				// end.
				var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.MultiLocation) as MultiLocationCapability;
                if (mCmdCap == null)
                {
                    _errorReporter.ReportError("Unsupported command set route location");
                }
				CultureInfo enUs = new CultureInfo("en-US");
				
				bool haveInput = false;
				bool haveOutput = false;
				Boolean validInputLocationDestination = mCmdCap != null && mCmdCap.GroupsInSrcLocation ? true : false;
				Boolean validOutputLocationDestination = mCmdCap != null && mCmdCap.GroupsInDestLocation ? true : false;

				CMatrixCmd inputCmd = new CMatrixCmd();
				CCrosspoint crossPoint = new CCrosspoint();
                // The set route starts with attenuation on. On Telvevan, TelvevanMatrixEncode
                // clears this and sets it only from parsed values.
                inputCmd.UseAttenuation = true;

				// The route ID holds two identifiers: index 0 is the source and index 1 is the
				// destination.
				ITerminalNode node = context.routeid_stmt().IDENTIFIER(0);
				var target = string.Empty;

				if(!IsErrorNode(node))
				{
					target = node.GetText();

					if(ModelWalker.FindSymbol(_roomModel, target))
					{
						// `SetCrossPointProperties` always returns a tuple, so once the symbol
						// exists the source counts as present. Problems resolving it are reported
						// inside that call.
						if(SetCrossPointProperties(target, inputCmd, crossPoint, validInputLocationDestination, true) != null)
						{
							haveInput = true;
						}
					}
					else
					{
						// A non-blank unknown name and a blank name get different messages; both
						// abandon the command.
						if(!string.IsNullOrWhiteSpace(target))
						{
							_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
							IRCmd = null;
							return;
						}
						_errorReporter.ReportError(Resources.MissingSourceTarget);
						IRCmd = null;
						return;
					}
				}

				ITerminalNode destinationNode = context.routeid_stmt().IDENTIFIER(1);

				if(!IsErrorNode(destinationNode))
				{
					var destinationName = destinationNode.GetText();

					// Routing an endpoint to itself is rejected.
					if(target == destinationName)
					{
						_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
					}
					else if(IsInSourceGroup(target,destinationName))
					{
						_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);	
					}
					else if(ModelWalker.FindSymbol(_roomModel, destinationName))
					{
						if(SetCrossPointProperties(destinationName, inputCmd, crossPoint, validOutputLocationDestination, false) != null)
						{
							haveOutput = true;
						}
					}
					else
					{
						if(!string.IsNullOrWhiteSpace(destinationName))
						{
							_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
							IRCmd = null;
							return;
						}
						_errorReporter.ReportError(Resources.MissingDestinationTarget);
						IRCmd = null;
						return;
                    }
				}
                
				// A command is encoded only when both ends were found. Otherwise nothing is
				// assigned, and `IRCmd` stays null from the statement reset.
				if(haveInput && haveOutput)
				{
					WelsaTro.IRCommand cmd = null;
					// Community and Fixed share the Telvevan encoding.
					if(_platform == UtahPlatforms.Telvevan || _platform == UtahPlatforms.Community || _platform == UtahPlatforms.Fixed)
					{
						// Parses the route parameters and gives back the finished route, or null
						// when a required parameter is missing or an error was counted.
						cmd = TelvevanMatrixEncode(context, inputCmd, crossPoint);
					}
					else if(_platform == UtahPlatforms.GreenRiver)
					{
						cmd = GreenRiverMatrixEncode(context, inputCmd, crossPoint);
					}
					else
					{
						_errorReporter.ReportError(Resources.UnknownCommand);
					}
					
					if(cmd != null)
					{
						IRCmd = cmd;
						return;
					}
					IRCmd = null;
				}
			}

        private bool IsInSourceGroup(string source, string target)
	    {
            // Asks `ModelWalker` for the group-based exclusion list of the source and checks
            // whether the destination name is in it.
            return ModelWalker.GenerateExclusionList(_roomModel,source,LogicalComponentType.AllSourceInputRouteOutput,ModelResourceType.Group,SystemPoolResourceType.None,false).Contains(target);
	    }

        private WelsaTro.IRCommand GreenRiverMatrixEncode(IdealCmdGrammarParser.Setroute_stmtContext context, CMatrixCmd route, CCrosspoint crossPoint)
        {
            CultureInfo enUs = new CultureInfo("en-US");
            RoutableType inputRoutableType = RoutableType.NotSet;

            // When a source group was set, its routable type decides the allowed crosspoint types;
            // otherwise the source channel's type does.
            if (route.InputGroupID != 0)
            {
                inputRoutableType = (RoutableType)route.InputGroupType;
            }
            else
            {
                inputRoutableType = (RoutableType)crossPoint.InputRoutableType;
            }
            var params_strs = context.route_parameters();
            // For each parameter, the first non-null child among route type, numeric attenuation
            // and property pair decides how it is read.
            for (int def = 0; def < params_strs.Count(); def++)
            {
                IdealCmdGrammarParser.Route_parametersContext rctx = params_strs[def];

                if (rctx.route_type() != null)
                {
                    CaptureRoutetype(rctx.route_type(), crossPoint, inputRoutableType);
                }
                else if (rctx.numericValue() != null)
                {
                    // A given attenuation turns `UseAttenuation` on only if it was stored. With no
                    // attenuation parameter, the flag keeps the true set by `ExitSetroute_stmt`.
                    route.UseAttenuation = CaptureAttenuationGR(rctx.numericValue(), crossPoint);
                }
                else if (rctx.propertyKeyPair() != null)
                {
                    route.UseMute = CaptureRoutePropertyKeyPair(rctx.propertyKeyPair(), crossPoint);
                }
            }

            // Always returns the route: none of the three parameters is required here, unlike in
            // `TelvevanMatrixEncode`.
            route.Crosspoint = crossPoint;
            route.Query = false;
            return route;
        }

        private bool CaptureRoutePropertyKeyPair(IdealCmdGrammarParser.PropertyKeyPairContext context, CCrosspoint crossPoint)
        {
            bool gotMute = false;
            // Reads the pairs already collected by `ExitPropertyKeyPair`, not the given context,
            // so each property pair parameter scans the whole map again.
            if (_propertyNameValue.Count() > 0)
            {
                foreach (var keypair in _propertyNameValue)
                {
                    if (keypair.Value.Value != null)
                    {
                        uint id = keypair.Value.PropertyId;
                        if (id == MUTE_PROPERTYID)
                        {
                            // Only the first byte of the encoded value is used as the mute state.
                            // Any other property ID is reported and does not count as a mute.
                            crossPoint.Mute = keypair.Value.Value[0];
                            gotMute = true;
                        }
                        else
                        {
                            _errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId);
                        }
                    }
                }
            }
            return gotMute;
        }

        private bool CaptureRoutetype(IdealCmdGrammarParser.Route_typeContext context, CCrosspoint crossPoint, RoutableType srcRoutableType)
        {
            // Only the crosspoint, gated, non-gated and pre-AEC tokens can name a type; with none
            // of them present, nothing is set and false is returned.
            var cpNode = GetCrossPointTypeNode(context);

            if (!IsErrorNode(cpNode))
            {
                var crossPointType = EnumDescription.ValueOf<Common.Utahsystem.CrosspointType>(cpNode.GetText());

                // The allowed crosspoint types depend on the platform and on the source's routable
                // type, so the same keyword can be valid for one source and rejected for another.
                var allowedTypes = PlatformEditorCmdCapability.GetAllowCrosspointTypes(_platform, srcRoutableType);
                if (allowedTypes.Contains(crossPointType))
                {
                    crossPoint.CrosspointType = (UInt16) crossPointType;
                    return true;
                }
                else
                {
                    _errorReporter.ReportError(Resources.InvalidCrossPointType);
                }
            }
            return false;
        }

        private bool CaptureAttenuationGR(IdealCmdGrammarParser.NumericValueContext context, CCrosspoint crossPoint)
        {
            CultureInfo enUs = new CultureInfo("en-US");
            ITerminalNode floatNode = context.FLOAT();
            ITerminalNode intNode = context.INTEGER();
            // Tries a float first, then an integer. Returns true only when a value within the
            // `Attenuation` limits on `CCrosspoint` was stored; out of range it reports the limits
            // formatted with their precision.
            if (!IsErrorNode(floatNode))
            {
                Decimal atten = Convert.ToDecimal(floatNode.GetText(), new CultureInfo(enUS));
                if (RoomrPropertyConverter.IsPropertyInRange(atten, crossPoint.GetType(), "Attenuation"))
                {
                    crossPoint.Attenuation = atten;
                    return true;
                }
                else
                {
                    var constants = ModelWalker.GetPropertyConstantsFromParent<Decimal>(crossPoint.GetType(), "Attenuation");
                    _errorReporter.ReportError(Resources.ValueIsOutOfRange, "Attenuation", constants.Min.ToString(string.Format("F{0}", constants.Precision), enUs), constants.Max.ToString(string.Format("F{0}", constants.Precision), enUs));
                }
            }
            else if (!IsErrorNode(intNode))
            {
                Decimal atten = Convert.ToDecimal(intNode.GetText(), enUs);
                if (RoomrPropertyConverter.IsPropertyInRange(atten, crossPoint.GetType(), "Attenuation"))
                {
                    crossPoint.Attenuation = atten;
                    return true;
                }
                else
                {
                    var constants = ModelWalker.GetPropertyConstantsFromParent<Decimal>(crossPoint.GetType(), "Attenuation");
                    _errorReporter.ReportError(Resources.ValueIsOutOfRange, "Attenuation", constants.Min.ToString(string.Format("F{0}", constants.Precision), enUs), constants.Max.ToString(string.Format("F{0}", constants.Precision), enUs));
                }
            }
            return false;
        }

        private void CaptureAttenuationTimp(IdealCmdGrammarParser.NumericValueContext context, WelsaTro.CCrosspoint crossPoint, WelsaTro.CMatrixCmd matrixCmd)
        {
            // Both route encodings share the attenuation parsing. Only the way the result reaches
            // `UseAttenuation` differs.
            matrixCmd.UseAttenuation = CaptureAttenuationGR(context, crossPoint);
        }

        private WelsaTro.IRCommand TelvevanMatrixEncode(IdealCmdGrammarParser.Setroute_stmtContext context, CMatrixCmd route, CCrosspoint crossPoint)
        {
            bool haveRouteType = false;
            bool haveAttenuation = false;
            bool haveMute = false;

            RoutableType inputRoutableType = RoutableType.NotSet;
            if (route.InputGroupID != 0)
            {
                inputRoutableType = (RoutableType)route.InputGroupType;
            }
            else
            {
                inputRoutableType = (RoutableType)crossPoint.InputRoutableType;
            }
            // Both flags are cleared here and set again only by parameters that parse, so leaving
            // one out sends the feature as unused.
            route.UseAttenuation = false;
            route.UseMute = false;

            var params_strs = context.route_parameters();
            for (int def = 0; def < params_strs.Count(); def++)
            {
                IdealCmdGrammarParser.Route_parametersContext rctx = params_strs[def];

                if (rctx.route_type() != null)
                {
                    CaptureRoutetype(rctx.route_type(), crossPoint, inputRoutableType);
                    // The have-flags record that a parameter was present, not that it parsed; a
                    // rejected value shows up through `HasErrors` in the check below.
                    haveRouteType = true;
                }
                else if (rctx.numericValue() != null)
                {
                    CaptureAttenuationTimp(rctx.numericValue(), crossPoint, route);
                    haveAttenuation = true;
                }
                else if (rctx.propertyKeyPair() != null)
                {
                    route.UseMute = CaptureRoutePropertyKeyPair(rctx.propertyKeyPair(), crossPoint);
                    haveMute = true;
                }
            }


            // Telvevan requires a route type, an attenuation and a mute all to be given.
            // HasErrors covers errors from earlier statements too.
            if (!_errorReporter.HasErrors && haveMute && haveAttenuation && haveRouteType)
            {
                route.Crosspoint = crossPoint;
                route.Query = false;
                return route;
            }
            return null;
        }

		/// <summary>
		/// Fills one end of the route: `modifyInput` picks the source or the destination fields. A
		/// group name goes into the group fields of `route`, a single resource into the channel
		/// fields of `crossPoint`. The flag passed as `GroupsInSrcLocation` is the destination flag
		/// when resolving an output.
		/// </summary>
		private Tuple<CMatrixCmd, CCrosspoint> SetCrossPointProperties(string target, CMatrixCmd route, CCrosspoint crossPoint, bool GroupsInSrcLocation, bool modifyInput)
		{
			if(ModelWalker.FindSymbol(_roomModel, target))
			{
				IRoutable resource = ModelWalker.GetResourceRoutableType(_roomModel, target);

				if(resource is ComponentGroup) 
				{
					ComponentGroup grRes = resource as ComponentGroup;
					// When groups are not allowed at this end, the group is reported and none of
					// its fields are copied.
					if(GroupsInSrcLocation)
					{
						if(modifyInput)
						{
							route.InputGroupName = grRes.Name;
							route.InputGroupID = grRes.ID;
							route.InputGroupType = (uint)grRes.RoutableType;
						}
						else
						{
							route.OutputGroupName = grRes.Name;
							route.OutputGroupID = grRes.ID;
							route.OutputGroupType = (uint)grRes.RoutableType;	
						}
					}
					else
					{
						_errorReporter.ReportError(Resources.CommandDoesNotSupportGroupInDestination, EnumDescription.GetDescription(_irCommandId));
					}
				}
				else if(resource != null)
				{
					
					// Channel ID and routable type are stored on the crosspoint; the routable type
					// later decides the allowed crosspoint types.
					if(modifyInput)
					{
						crossPoint.InputChannelID = resource.ID;
						crossPoint.InputRoutableType = (uint)resource.RoutableType;
					}
					else
					{
						crossPoint.OutputChannelID = resource.ID;
						crossPoint.OutputRoutableType = (uint)resource.RoutableType;
					}
				}
				else
				{
				   // The symbol exists but `ModelWalker` found no routable resource for it.
				   if(modifyInput)
					_errorReporter.ReportError(Resources.CouldNotFindInputNamed,target);
				   else
					_errorReporter.ReportError(Resources.CouldNotFindOutputNamed,target);
				}
			}
			else
			{
				if(!string.IsNullOrWhiteSpace(target))
				{
					if(modifyInput)
						_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
					else
						_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
				}
					
				else
				{
					if(modifyInput)
						_errorReporter.ReportError(Resources.MissingSourceTarget);
					else
						_errorReporter.ReportError(Resources.MissingSourceTarget);
				}
			}

			// Always returns a tuple, even after errors, so callers' non-null checks always pass.
			return new Tuple<CMatrixCmd, CCrosspoint>(route, crossPoint);
		}
			public override void ExitDelete_stmt(IdealCmdGrammarParser.Delete_stmtContext context)
			{
				// Delete route resolves both ends like set route, but without the same-name and
				// source-group checks. It needs no platform encoding, because the command is fixed
				// as a tie-off with attenuation on.
				var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.MultiLocation) as MultiLocationCapability;
                if (mCmdCap == null)
                {
                    _errorReporter.ReportError("Unsupported command delete route location");
                }
                CultureInfo enUs = new CultureInfo("en-US");
				
				bool haveInput = false;
				bool haveOutput = false;
				Boolean validInputLocationDestination = mCmdCap != null && mCmdCap.GroupsInSrcLocation ? true : false;
				Boolean validOutputLocationDestination = mCmdCap != null && mCmdCap.GroupsInDestLocation ? true : false;

				CMatrixCmd route = new CMatrixCmd();
                CCrosspoint crossPoint = new CCrosspoint();
                crossPoint.CrosspointType = (UInt16)Common.Utahsystem.CrosspointType.TieOff;
                route.UseAttenuation = true;

				ITerminalNode node = context.routeid_stmt().IDENTIFIER(0);
				
				if(!IsErrorNode(node))
				{
					var target = node.GetText();

					if(ModelWalker.FindSymbol(_roomModel, target))
					{
						// `SetCrossPointProperties` always returns a tuple, so the source counts
						// as present once the symbol is found.
						if(SetCrossPointProperties(target, route, crossPoint, validInputLocationDestination, true) != null)
						{
							haveInput = true;
						}
					}
					else
					{
						//if it isn't a model property then the name is completely invalid
						if(!string.IsNullOrWhiteSpace(target))
						{
							_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
							IRCmd = null;
							return;
						}
						_errorReporter.ReportError(Resources.MissingSourceTarget);
						IRCmd = null;
						return; //if we don't have it then it is a wrong id and nothing to store
					}
				}

				ITerminalNode destinationNode = context.routeid_stmt().IDENTIFIER(1);

				if(!IsErrorNode(destinationNode))
				{
					var destinationName = destinationNode.GetText();

					if(ModelWalker.FindSymbol(_roomModel, destinationName))
					{
						if(SetCrossPointProperties(destinationName, route, crossPoint, validOutputLocationDestination, false) != null)
						{
							haveOutput = true;
						}
						
					}
					else
					{
						if(!string.IsNullOrWhiteSpace(destinationName))
						{
							_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
							IRCmd = null;
							return;
						}
						_errorReporter.ReportError(Resources.MissingDestinationTarget);
						IRCmd = null;
						return; //if we don't have it then it is a wrong id and nothing to store
					}
				}

				
				// Both ends are needed; otherwise the command is cleared.
				if(haveInput && haveOutput)
				{
					route.Crosspoint = crossPoint;
					route.Query = false;
					IRCmd = route;
				}
				else
				{
					IRCmd = null;
				}
						
			}

        			/// <summary>
        			/// Exit a parse tree produced by the <c>DisableRouteCommand</c>
        			/// labeled alternative in <see cref="IdealCmdGrammarParser.command"/>.
        			/// <para>
        			/// The default implementation does nothing.</para>
        			/// </summary>
        			/// <param name="context">The parse tree.</param>
        			public override void ExitDisable_stmt(IdealCmdGrammarParser.Disable_stmtContext context)
        			{
        				// Only the form with a source and destination is handled here; a disable
        				// statement with a location builds nothing in this handler.
        				if(context.location() == null && context.routeid_stmt() != null)
        				{
        					//disable input output
        					var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.MultiLocation) as MultiLocationCapability;
                            if (mCmdCap == null)
                            {
                                _errorReporter.ReportError("Unsupported command disable route location");
                            }
                            CultureInfo enUs = new CultureInfo("en-US");
        					
        					bool haveInput = false;
        					bool haveOutput = false;
        					Boolean validInputLocationDestination = mCmdCap != null && mCmdCap.GroupsInSrcLocation ? true : false;
        					Boolean validOutputLocationDestination = mCmdCap != null && mCmdCap.GroupsInDestLocation ? true : false;

        					CMatrixCmd route = new CMatrixCmd();
        					CCrosspoint crossPoint = new CCrosspoint();
                            // Disabling is sent as a muted, not-connected crosspoint with
                            // attenuation unused.
                            route.UseAttenuation = false;
        					crossPoint.Mute = (byte)1;
        					crossPoint.CrosspointType = (UInt16)Common.Utahsystem.CrosspointType.NotConnected;
        					ITerminalNode node = context.routeid_stmt().IDENTIFIER(0);
        					
        					if(!IsErrorNode(node))
        					{
        						var target = node.GetText();

        						if(ModelWalker.FindSymbol(_roomModel, target))
        						{
        							if(SetCrossPointProperties(target, route, crossPoint, validInputLocationDestination, true) != null)
        							{
        								haveInput = true;
        							}
        						}
        						else
        						{
        							//if it isn't a model property then the name is completely invalid
        							if(!string.IsNullOrWhiteSpace(target))
        							{
        								_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
        								IRCmd = null;
        								return;
        							}
        							_errorReporter.ReportError(Resources.MissingSourceTarget);
        							IRCmd = null;
        							return; //if we don't have it then it is a wrong id and nothing to store
        						}
        					}

        					ITerminalNode destinationNode = context.routeid_stmt().IDENTIFIER(1);

        					if(!IsErrorNode(destinationNode))
        					{
        						var destinationName = destinationNode.GetText();
						
        						if(ModelWalker.FindSymbol(_roomModel, destinationName))
        						{
        							// The destination group flag is passed, so output groups are
        							// allowed only when the MultiLocation capability permits them.
        							if(SetCrossPointProperties(destinationName, route, crossPoint, validOutputLocationDestination, false) != null)
        							{
        								haveOutput = true;
        							}
        						}
        						else
        						{
        							if(!string.IsNullOrWhiteSpace(destinationName))
        							{
        								_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
        								IRCmd = null;
        								return;
        							}
        							_errorReporter.ReportError(Resources.MissingDestinationTarget);
        							IRCmd = null;
        							return; //if we don't have it then it is a wrong id and nothing to store
        						}
        					}

        					
        					// Both ends are needed; otherwise the command is cleared.
        					if(haveInput && haveOutput)
        					{
        						route.Crosspoint = crossPoint;
        						route.Query = false;
        						IRCmd = route;
        					}
        					else
        					{
        						IRCmd = null;
        					}
        				}
        			}


        			/// <summary>
        			/// Exit a parse tree produced by the <c>EnableRouteCommand</c>
        			/// labeled alternative in <see cref="IdealCmdGrammarParser.command"/>.
        			/// <para>
        			/// The default implementation does nothing.</para>
        			/// </summary>
        			/// <param name="context">The parse tree.</param>
        			public override void ExitEnable_stmt(IdealCmdGrammarParser.Enable_stmtContext context)
        			{
				        // Only the form with a source and destination is handled; a location form
				        // builds nothing here.
				        if(context.location() == null && context.routeid_stmt() != null)
				        {
							var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.MultiLocation) as MultiLocationCapability;
				            if (mCmdCap == null)
				            {
				                _errorReporter.ReportError("Unsupported command delete route location");
				            }
				            CultureInfo enUs = new CultureInfo("en-US");
							
							bool haveInput = false;
							bool haveOutput = false;
							Boolean validInputLocationDestination = mCmdCap != null && mCmdCap.GroupsInSrcLocation ? true : false;
							Boolean validOutputLocationDestination = mCmdCap != null && mCmdCap.GroupsInDestLocation ? true : false;

							CMatrixCmd route = new CMatrixCmd();
							CCrosspoint crossPoint = new CCrosspoint();
                            // Enabling is sent as a non-gated crosspoint with attenuation unused.
                            // The mute keeps the `CCrosspoint` default.
                            route.UseAttenuation = false;
							crossPoint.CrosspointType = (UInt16)Common.Utahsystem.CrosspointType.NonGated;
							ITerminalNode node = context.routeid_stmt().IDENTIFIER(0);
							
							if(!IsErrorNode(node))
							{
								var target = node.GetText();

								if(ModelWalker.FindSymbol(_roomModel, target))
								{
									if(SetCrossPointProperties(target, route, crossPoint, validInputLocationDestination, true) != null)
									{
										haveInput = true;
									}
								}
								else
								{
									//if it isn't a model property then the name is completely invalid
									if(!string.IsNullOrWhiteSpace(target))
									{
										_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
										IRCmd = null;
										return;
									}
									_errorReporter.ReportError(Resources.MissingSourceTarget);
									IRCmd = null;
									return; //if we don't have it then it is a wrong id and nothing to store
								}
					        }

							ITerminalNode destinationNode = context.routeid_stmt().IDENTIFIER(1);

							if(!IsErrorNode(destinationNode))
							{
								var destinationName = destinationNode.GetText();
								
								if(ModelWalker.FindSymbol(_roomModel, destinationName))
								{
									if(SetCrossPointProperties(destinationName, route, crossPoint, validOutputLocationDestination, false) != null)
									{
										haveOutput = true;
									}
								}
								else
								{
									if(!string.IsNullOrWhiteSpace(destinationName))
									{
										_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
										IRCmd = null;
										return;
									}
									_errorReporter.ReportError(Resources.MissingDestinationTarget);
									IRCmd = null;
					                return; //if we don't have it then it is a wrong id and nothing to store
								}
							}

							
							// Both ends are needed; otherwise the command is cleared.
							if(haveInput && haveOutput)
							{
								route.Crosspoint = crossPoint;
								route.Query = false;
								IRCmd = route;
							}
							else
							{
								IRCmd = null;
							}
				        }
        			}

        			/// <summary>
        			/// Shared by the filter builders to copy the location and any group onto the
        			/// filter command. It returns null after reporting when the location is missing
        			/// or groups are not allowed, and each builder stops on that null. The presence
        			/// check uses `_locationStr`; builders pass that same string as `locationStr`.
        			/// </summary>
        			private WelsaTro.ISingleOperandGroupCommand SetLocationGroup(WelsaTro.ISingleOperandGroupCommand singleOpCmd, string locationStr)
        			{
        				if(_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
        				{
							LocationData locData = _locationData[locationStr];

							if(LocationContainsGroup(locData))
							{
        						// Group support for filters is read from the set_value command's
        						// Filter noun, whatever the current command ID is.
        						var cmdCap = _cmdCap.GetCommandCapabilities(TimpCommandId.set_value)[TimpCmdNouns.Filter] as FilterLocationCapability;

        						if(cmdCap.GroupsInSrcLocation)
        						{
        							singleOpCmd.GroupID = locData.GroupData.GroupId;
        							singleOpCmd.GroupType = (uint)(UInt16)locData.GroupData.GroupType;
        							singleOpCmd.GroupName = locData.GroupData.GroupName;
        						}
        						else
        						{
        							_errorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.set_value));
        									return null;
        						}
							}

							singleOpCmd.LocationID = locData.LocationId;
        				}
        				else
        				{
							// A named but unresolved location and a blank one get different
							// messages.
							if(!string.IsNullOrWhiteSpace(_locationStr))
							{
                                _errorReporter.ReportError(Resources.CouldNotFindInputNamed, _locationStr);
								return null;
							}
							_errorReporter.ReportError(Resources.MissingSourceTarget);
							return null;
        				}

						return singleOpCmd;
        			}

					

				public override void ExitSetfilter_stmt(IdealCmdGrammarParser.Setfilter_stmtContext context)
			{
				// The filter keyword must be present; without it only "Missing filter type" is
				// reported.
				if(!IsErrorNode(context.FILTERTYPE_TOK()))
				{
				ITerminalNode noneNode = context.NONE_TOK();
				ITerminalNode filterNode = context.IDENTIFIER();

                // `NONE` clears the filter and skips all property handling.
                if (!IsErrorNode(noneNode))
                {
                    CClearFilter mCmd = new CClearFilter();
                    IRCmd = mCmd;
                    return;
                }
                
                if(!IsErrorNode(filterNode))
					{
						// The type is checked against the location again. An unsupported type
						// becomes `FilterTypes.None`, which builds nothing and reports nothing
						// here.
						_filterType = CheckAndSetFilterType(EnumDescription.ValueOf<FilterTypes>(filterNode.GetText()));

						switch(_filterType)
						{
							case FilterTypes.None:
								break;
							case FilterTypes.HighPass:
							case FilterTypes.LowPass:
							case FilterTypes.Bessel:

								// Each builder assigns `IRCmd` itself. Filter types missing from
								// this switch leave it null.
								CreatePassFilter(_filterType);
								break;
							
							case FilterTypes.HornEqualizer:
								CreateHornFilter();
								break;
							case FilterTypes.LowShelf:
							case FilterTypes.HighShelf:
								CreateShelvingFilter(_filterType);
								break;
							case FilterTypes.NotchFilter:
								CreateNotchFilter();
								break;
							case FilterTypes.PEFilter:
								CreatepeqFilter();
								break;
							case FilterTypes.LinkwitzRiley24:
							case FilterTypes.Butterworth36:
							case FilterTypes.Bessel36:
								CreateCrossoverFilter(_filterType);
								break;

						}
					}
				}
				else
				{
					_errorReporter.ReportError("Missing filter type");
				}

			}


				public override void ExitRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context)
			{
				// Builds a ramp; location and group handling match the other set commands. A
				// missing location is reported with the ramp command's description as the
				// offending target.
				if(context.propertyValueList() != null)
				{
					CRamp mCmd = new CRamp();
					if(_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
					{
						LocationData locData = _locationData[_locationStr];
						var mCmdCap = _cmdCap.GetCommandNounCapabilty(_irCommandId, TimpCmdNouns.Location);
					    if (mCmdCap == null)
					    {
					        _errorReporter.ReportError("Unsupported command cramp location");
					    }
                        if (LocationContainsGroup(locData))
						{
							if(mCmdCap != null && mCmdCap.GroupsInSrcLocation)
							{
								if (locData.GroupData != null)
								{
									mCmd.GroupID = locData.GroupData.GroupId;
									mCmd.GroupType = (UInt32)locData.GroupData.GroupType;
									mCmd.GroupName = locData.GroupData.GroupName;
								}
							}
							else
							{
								_errorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.set_value));
							}
							
						}
						mCmd.LocationID = locData.LocationId;
					}
					else
					{
						_errorReporter.ReportError(Resources.InvalidSourceTargetForCommand, EnumDescription.GetDescription(TimpCommandId.ramp));
						IRCmd = null;
						return;
					}

					foreach(var keypair in _propertyNameValue)
					{
						if(keypair.Value.Value != null)
						{
							// Only ramp rate and target gain are taken, each decoded from its
							// stored bytes and cast to decimal. A field that is not given keeps
							// the `CRamp` default.
							switch(keypair.Value.PropertyId)
							{
								case RAMP_RATE_PROPERTYID:
									mCmd.RampRate = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
									break;
								case TARGET_GAIN_PROPERTYID:
									mCmd.TargetGain = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
									break;
								default:
									{
										_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
										break;
									}
							}
						}
					}

					IRCmd = mCmd;
				}
			}
		
		
		private void CreatePassFilter(FilterTypes filterType)
		{
			// The command's `Type` is the numeric value of the `FilterTypes` member itself.
			var filterCmd = new CPassFilterCmd();
			switch(filterType)
			{
				case FilterTypes.HighPass:
					filterCmd.Type = (uint)FilterTypes.HighPass;
					break;
				case FilterTypes.Bessel:
					filterCmd.Type = (uint)FilterTypes.Bessel;
					break;
				case FilterTypes.LowPass:
					filterCmd.Type = (uint)FilterTypes.LowPass;
					break;
			}

			// set the location group stuff
			filterCmd = SetLocationGroup(filterCmd, _locationStr) as CPassFilterCmd;
			if(filterCmd == null)
			{
				return;
			}
			// Counts recognised properties; other IDs are reported and not counted.
			var propCount = 0;
			foreach(var keypair in _propertyNameValue)
			{
				if(keypair.Value.Value != null)
				{
					switch(keypair.Value.PropertyId)
					{
						case FREQUENCY_PROPERTYID:
							filterCmd.Frequency = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case ENABLE_PROPERTYID:
							filterCmd.Enable = (byte)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						default:
							{
								_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
								break;
							}
					}
				}
			}
			// get the properties, count them and compare them.
			if(propCount == 2)
			{
				IRCmd =  filterCmd;
			}
			else
			{
				IRCmd = null;
			}
		}

		private void CreateCrossoverFilter(FilterTypes filterType)
		{
			// The crossover type also comes straight from the `FilterTypes` value.
			var filterCmd = new CCrossoverFilterCmd();
			switch(filterType)
			{
				case FilterTypes.LinkwitzRiley24:
					filterCmd.Type = (uint)FilterTypes.LinkwitzRiley24;
					break;
				case FilterTypes.Bessel36:
					filterCmd.Type = (uint)FilterTypes.Bessel36;
					break;
				case FilterTypes.Butterworth36:
					filterCmd.Type = (uint)FilterTypes.Butterworth36;
					break;
			}

			// set the location group stuff
			filterCmd = SetLocationGroup(filterCmd, _locationStr) as CCrossoverFilterCmd;
			if(filterCmd == null)
			{
				return;
			}
			var propCount = 0;
			foreach(var keypair in _propertyNameValue)
			{
				if(keypair.Value.Value != null)
				{
					switch(keypair.Value.PropertyId)
					{
						case FREQUENCY_PROPERTYID:
							filterCmd.Frequency = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case FILTERSUBTYPE_PROPERTYID:
							filterCmd.FilterSubType = (UInt16)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case SLOPE_PROPERTYID:
							filterCmd.Slope = (Decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case ENABLE_PROPERTYID:
							filterCmd.Enable = (byte)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						default:
							{
								_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
								break;
							}
					}
				}
			}
			// get the properties, count them and compare them.
			if(propCount == 4)
			{
				IRCmd = filterCmd;
			}
			else
			{
				IRCmd = null;
			}
		}

		/// <summary>
		/// The horn filter has no subtype. Like the pass filter, it needs exactly frequency and
		/// enable.
		/// </summary>
		private void CreateHornFilter()
		{
			var filterCmd = new CHornFilterCmd();
			filterCmd = SetLocationGroup(filterCmd, _locationStr) as CHornFilterCmd;
			if(filterCmd == null)
			{
				return;
			}
			var propCount = 0;
			foreach(var keypair in _propertyNameValue)
			{
				if(keypair.Value.Value != null)
				{
					switch(keypair.Value.PropertyId)
					{
						case FREQUENCY_PROPERTYID:
							filterCmd.Frequency = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case ENABLE_PROPERTYID:
							filterCmd.Enable = (byte)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						default:
							{
								_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
								break;
							}
					}
				}
			}
			// get the properties, count them and compare them.
			if(propCount == 2)
			{
				IRCmd = filterCmd;
			}
			else
			{
				IRCmd = null;
			}
		}
		
		private void CreateNotchFilter()
		{

			// The notch filter needs frequency, bandwidth and enable, so the count must reach
			// three.
			CNotchFilterCmd filterCmd = new CNotchFilterCmd();
			filterCmd = SetLocationGroup(filterCmd, _locationStr) as CNotchFilterCmd;
			if(filterCmd == null)
			{
				return;
			}
			int propCount = 0;
			foreach(var keypair in _propertyNameValue)
			{
				if(keypair.Value.Value != null)
				{
					switch(keypair.Value.PropertyId)
					{
						case FREQUENCY_PROPERTYID:
							filterCmd.Frequency = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case BANDWIDTH_PROPERTYID:
							filterCmd.Bandwidth = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case ENABLE_PROPERTYID:

							filterCmd.Enable = (byte)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						default:
							{
								_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
								break;
							}
					}
				}
			}
			// get the properties, count them and compare them.
			if(propCount == 3)
			{
				IRCmd = filterCmd;
			}
			else
			{
				IRCmd = null;
			}

		}


		private void CreatepeqFilter()
		{

			// The parametric filter needs frequency, bandwidth, gain and enable, so the count must
			// reach four.
			CPeqFilterCmd filterCmd = new CPeqFilterCmd();
			filterCmd = SetLocationGroup(filterCmd, _locationStr) as CPeqFilterCmd;
			if(filterCmd == null)
			{
				return;
			}
			int propCount = 0;
			foreach(var keypair in _propertyNameValue)
			{
				if(keypair.Value.Value != null)
				{
					switch(keypair.Value.PropertyId)
					{
						case FREQUENCY_PROPERTYID:
							filterCmd.Frequency = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case BANDWIDTH_PROPERTYID:
							filterCmd.Bandwidth = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case GAIN_PROPERTYID:
							filterCmd.FilterGain = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case ENABLE_PROPERTYID:
							filterCmd.Enable = (byte)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						default:
							{
								_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
								break;
							}
					}
				}
			}
			// get the properties, count them and compare them.
			if(propCount == 4)
			{
				IRCmd = filterCmd;
			}
			else
			{
				IRCmd = null;
			}

		}

		private void CreateShelvingFilter(FilterTypes filterType)
		{
			CShelvingFilterCmd filterCmd = new CShelvingFilterCmd();
			// Unlike the other builders, the shelving type is stored as a literal number and not
			// as the `FilterTypes` value.
			switch(filterType)
			{
				case FilterTypes.LowShelf:
					filterCmd.Type = 4;
					break;
				case FilterTypes.HighShelf:
					filterCmd.Type = 5;
					break;
			}
			filterCmd = SetLocationGroup(filterCmd, _locationStr) as CShelvingFilterCmd;
			if(filterCmd == null)
			{
				return;
			}
			
			int propCount = 0;
			foreach(var keypair in _propertyNameValue)
			{
				if(keypair.Value.Value != null)
				{
					switch(keypair.Value.PropertyId)
					{
						case FREQUENCY_PROPERTYID:
							filterCmd.Frequency = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case GAIN_PROPERTYID:
							filterCmd.FilterGain = (decimal)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						case ENABLE_PROPERTYID:
							filterCmd.Enable = (byte)C1Packet.BytesToObject(keypair.Value.PropertyTypeID, keypair.Value.Value);
							++propCount;
							break;
						default:
							{
								_errorReporter.ReportError(Resources.UnknownPropertyForCommand, keypair.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.set_value));
								break;
							}
					}
				}
			}
			// get the properties, count them and compare them.
			if(propCount == 3)
			{
				IRCmd = filterCmd;
			}
			else
			{
				IRCmd = null;
			}

		}

			#endregion
			
			private bool LocationContainsGroup(LocationData locData)
			{
				// A group counts only when group data exists and reports data. A location without
				// one is handled as a single object.
				if(locData != null && locData.GroupData != null && locData.GroupData.HasData)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Exit a parse tree produced by the <c>ListVar</c>
			/// labeled alternative in <see cref="IdealCmdGrammarParser.propertyList"/>.
			/// <para>
			/// The default implementation does nothing.</para>
			/// </summary>
			/// <param name="context">The parse tree.</param>
			public override void ExitPropertyList(IdealCmdGrammarParser.PropertyListContext context)
			{
				// A get statement lists bare property names; they are collected with null values,
				// which the query builder uses for the IDs.
				GetPropertyNameList(context);
			}
		
			/// <summary>
			/// Enter in a parse tree produced by <see cref="IdealCmdGrammarParser.location"/>.
			/// <para>
			/// The default implementation does nothing.</para>
			/// </summary>
			/// <param name="context">The parse tree.</param>
			public override void EnterLocation(IdealCmdGrammarParser.LocationContext context)
			{
                MyDebug.WriteLine("IdealCmdGrammarListener", "EnterLocation", "enter");
				LocationData locData = null;
				object modelProperty = null;

				// The first identifier is the object name and any following identifiers name a
				// path inside it.
				ITerminalNode locationNode = context.IDENTIFIER(0);
				
				if(!IsErrorNode(locationNode))
				{
					StringBuilder location = new StringBuilder();
					
					string test = locationNode.GetText();
					// For a group, the location string is rebuilt on the group's first member, so
					// lookups run against a real object. Group "Mics" with first member "Mic1"
					// turns "Mics.EQ" into "Mic1.EQ". An empty group keeps just the group name.
					ComponentGroup group = _roomModel.GetComponentGroup(test);
					if(group != null)
					{
						GroupData gd = new GroupData(group.ID, group.RoutableGroupType, group.Name);
						if(group.HasMembers())
						{
							uint id = group.MemberIDs.First();
							
							modelProperty = ModelWalker.GetModelPropertyInstanceByIdRoutableType(_roomModel, id, group.RoutableType);
							
							// Only routable members and gating groups give a name; any other
							// member type keeps the group name.
							if(modelProperty is IRoutable)
							{
								test = ((IRoutable)modelProperty).Name;
							}
							else if(modelProperty is GatingGroup)
							{
								test = ((GatingGroup)modelProperty).Name;
							}
							location.Append(test);
							for(int cnt = 1; cnt < context.IDENTIFIER().Count(); ++cnt)
							{
								location.AppendFormat(".{0}", context.IDENTIFIER(cnt));
							}
						}
						else
						{
							location.Append(test);
						}
					}
					else
					{
						// Without a group, the location is the full dotted text as written.
						location.Append(context.GetText());

						MyDebug.WriteLine("IdealCmdGrammarListener", "EnterLocation", "not dealing with a group");
					}
					
					_locationStr = location.ToString();
					
					locData = ModelWalker.GetLocationData(_roomModel, _locationStr);
							
					// Each resolved location is cached once under its string; later statements and
					// handlers read it from `_locationData`.
					if(locData != null && locData.HasLocation)
					{
						if(!_locationData.ContainsKey(_locationStr))
						{
							_locationData.Add(_locationStr, locData);
						}
					}
					else if(!string.IsNullOrWhiteSpace(context.GetText()))
					{
                        // Clearing `_locationStr` makes the statement's Exit handler find no
                        // location.
                        _errorReporter.ReportError(Resources.CouldNotFindInputNamed, context.GetText());
                        _locationStr = string.Empty;
					}
				}
					else
				{
						_errorReporter.ReportError(Resources.MissingSourceTarget);
				}
					MyDebug.WriteLine("IdealCmdGrammarListener", "EnterLocation", "exit");
			}
		
			
			/// <summary>
			/// Exit a parse tree produced by the <c>PropertyNameValue</c>
			/// labeled alternative in <see cref="IdealCmdGrammarParser.propertyKeyPair"/>.
			/// <para>
			/// The default implementation does nothing.</para>
			/// </summary>
			/// <param name="context">The parse tree.</param>
			public override void ExitPropertyKeyPair(IdealCmdGrammarParser.PropertyKeyPairContext context)
			{

				// The value is converted at once against the current location, filter type or
				// routing state. That is why `EnterLocation` and the filter or route Enter
				// handlers must run before this.
				ITerminalNode nameNode = context.IDENTIFIER();
				
				if(!IsErrorNode(nameNode))
				{
					string propertyName = nameNode.GetText();
					
					var vd = ValueFromPropertyValueContext(context.propertyValue()); 
					
					// A name already in the map is reported as given twice, and the first value is
					// kept.
					if(vd != null && _propertyNameValue.ContainsKey(propertyName))
					{
						_errorReporter.ReportError("Property {0} is given more than once.", propertyName);
					}
					else if(vd != null)
					{
						_propertyNameValue.Add(propertyName, vd);
					}
					else
					{
						// A null result means the property could not be found or its value could
						// not be converted for this location.
						_errorReporter.ReportError(Resources.UnknownPropertyForObject, propertyName, _locationStr);
					}
				}
				else
				{
					// A pair without a name is reported only when a location is known, so a
					// missing location is not reported twice.
					if(!string.IsNullOrWhiteSpace(_locationStr))
					{
						_errorReporter.ReportError(Resources.MissingPropertyNameAndValue, _locationStr);
					}
				}
			}
		
		public ValueData ValueFromPropertyValueContext(IdealCmdGrammarParser.PropertyValueContext context)
		{
            NameMap nameMap = null;
			// The value's parent must be a property pair, whose identifier is the property alias.
			IdealCmdGrammarParser.PropertyKeyPairContext parentContext = context.Parent as IdealCmdGrammarParser.PropertyKeyPairContext;
			if(parentContext == null)
			{
				_errorReporter.ReportError(Resources.UnknownPropertyForObject, parentContext.GetText());
			}
            
			var propertyAlias = parentContext.IDENTIFIER().GetText();
			string propertyName = propertyAlias;
            nameMap = new NameMap(null, null, propertyAlias);
			
			Tuple<uint,Type, Type> propIDAndType = null;
			
 			Type parentType = null;
			// Picks the class that holds the property, in priority order: a filter location with a
			// filter type set, a routing statement, a ramp statement, then the model object at the
			// location.
			if(HaveFilterLocation(_locationStr) && _filterType != FilterTypes.None)
			{

				parentType = SuggestionGenerator.GetFilterType(_filterType);
				if(parentType != null)
					propIDAndType = GetPropertyIDAndType(parentType, propertyName);
			}
			else if(_isRoutingCommand)
			{
				parentType = typeof(CCrosspoint);
				// On routes every property is sent as the crosspoint Mute, shown as `EBoolean` and
				// stored as a byte.
				propIDAndType = new Tuple<uint, Type, Type>(CCrosspoint.Mute_PropertyID,typeof(EBoolean), typeof(byte));
			}
			else if(HaveRampCmd())
			{
				parentType = typeof(CRamp);
				propIDAndType = GetPropertyIDAndType(parentType, propertyName);
			}
			else
			{
				LocationData locationData = null;
                if (_locationData.ContainsKey(_locationStr))
                {
                    locationData = _locationData[_locationStr];
                }

				if(locationData != null && locationData.HasLocation)
				{
				    Tuple<Type,object> ModTypeInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(_roomModel, locationData.LocationIdString);
                    parentType = ModTypeInstance.Item1;
                    // Looks for the instance property whose display name equals the alias, so the
                    // name map can record both the alias used by the other name lookups and the
                    // real property name.
                    PropertyInfo propInfo = ReflectionHelpers.GetClassInstanceProperties(ModTypeInstance.Item2).Where(propertyInfo=>  ReflectionHelpers.HasDisplayNameOf(propertyInfo,propertyAlias)).FirstOrDefault();

                    if (propInfo != null)
                    {
                        nameMap = new NameMap(ReflectionHelpers.GetRmrPropertyNameAlias(propInfo), propInfo.Name, propertyAlias);
                    }
                    else
                    {
                        nameMap = new NameMap(null, null, propertyAlias);
                    }
					
					// Resolves the ID and types by trying the alias first and then the other name.
					propIDAndType = GetPropertyIDAndType(_roomModel, locationData.LocationIdString, nameMap);
				}
			}
			
			// A null or type-less result means the lookup failed. The reflection overload gives
			// (0, null, null) on a miss, and this handler then returns null.
			if(propIDAndType != null && propIDAndType.Item2 != null)
			{
                if (!string.IsNullOrWhiteSpace(nameMap.RmrName))
                {
                    // The non-alias name is preferred for value conversion and range checks; the
                    // alias is used only when that name is blank.
                    return GetValueDataForProperty(context, nameMap.RmrName, propIDAndType.Item1, propIDAndType.Item2, propIDAndType.Item3, parentType);
                }
			    if (!string.IsNullOrWhiteSpace(nameMap.Alias))
			    {
			        return GetValueDataForProperty(context, nameMap.Alias, propIDAndType.Item1, propIDAndType.Item2, propIDAndType.Item3, parentType);
			    } 
			}
			return null;

		}

	    /// <summary>
	    /// Turns the value token into bytes of the storage type and wraps them in `ValueData` with
	    /// the wire type ID from `C1Packet.CLRTypeToRoomRTypeID`. Integer tokens, float tokens and
	    /// identifiers each take their own path. It returns null when no bytes were produced.
	    /// </summary>
	    private ValueData GetValueDataForProperty(IdealCmdGrammarParser.PropertyValueContext context,
	                                              string propertyName, uint propertyId, Type propertyStorageType,Type propertyModelType, Type parentType)
	    {
            byte[] data = null;

            //this is a hack..because the properties are type enum.
            if (propertyStorageType != null && propertyModelType != null)
            {
                if (propertyStorageType != propertyModelType)
                {
                    if (parentType == typeof(WFilter))
                    {
                        propertyStorageType = typeof(byte);
                    }
                }
            }

            // With no display type, the model type decides the encoding.
            if (propertyStorageType == null)
            {
                propertyStorageType = propertyModelType;
            }

            if (context.numericValue() != null)
            {
                ITerminalNode intNode = context.numericValue().INTEGER();
                ITerminalNode floatNode = context.numericValue().FLOAT();

                if (!IsErrorNode(intNode))
                {
                    String intStr = intNode.GetText();
                    // An integer given for an enum property is encoded as an int and labelled as
                    // int, so it skips the enumeration-name mapping.
                    if (propertyStorageType.IsEnum)
                    {
                        
                        data = RoomrPropertyConverter.ConvertToBytes<int>(intStr, _errorReporter,
                                                                          parentType,
                                                                          propertyName);
                        propertyStorageType = typeof(int);
                        return new ValueData(propertyId,
                                             (UInt16)
                                             (int)
                                             WelsaTro.C1Packet.CLRTypeToRoomRTypeID[propertyStorageType], data,
                                             propertyName) { PropertyType = propertyStorageType };
                    }
                    // Each supported storage type converts through `RoomrPropertyConverter`, which
                    // reports range and format problems to the reporter. Any other type is
                    // reported as having no matching integer type.
                    if (propertyStorageType == typeof(int))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<int>(intStr, _errorReporter,
                                                                          parentType,
                                                                          propertyName);
                    }
                    else if (propertyStorageType == typeof(UInt32))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<UInt32>(intNode.GetText(), _errorReporter,
                                                                             parentType,
                                                                             propertyName);
                    }
                    else if (propertyStorageType == typeof(UInt16))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<UInt16>(intNode.GetText(), _errorReporter,
                                                                             parentType,
                                                                             propertyName);
                    }
                    else if (propertyStorageType == typeof(Int16))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<Int16>(intNode.GetText(), _errorReporter,
                                                                            parentType,
                                                                            propertyName);
                    }
                    else if (propertyStorageType == typeof(byte))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<byte>(intNode.GetText(), _errorReporter,
                                                                           parentType,
                                                                           propertyName);
                    }
                    else if (propertyStorageType == typeof(sbyte))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<sbyte>(intNode.GetText(), _errorReporter,
                                                                            parentType,
                                                                            propertyName);
                    }
                    else if (propertyStorageType == typeof(bool))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<bool>(intNode.GetText(), _errorReporter,
                                                                           parentType,
                                                                           propertyName);
                    }
                    else if (propertyStorageType == typeof(float))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<float>(intNode.GetText(), _errorReporter,
                                                                            parentType,
                                                                            propertyName);
                    }
                    else if (propertyStorageType == typeof(decimal))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<decimal>(intNode.GetText(), _errorReporter,
                                                                              parentType,
                                                                              propertyName);
                    }
                    else
                    {
                        MyDebug.WriteLine("IdealCmdGrammarListener", "GetValueDataForProperty", "ERROR: Could not find matching display type for integer " + propertyStorageType.ToString());
                        _errorReporter.ReportError("ERROR: Could not find matching display type for integer {0}",
                                                   propertyStorageType.ToString());
                    }
                }
                else if (!IsErrorNode(floatNode))
                {
                    String floatStr = floatNode.GetText();
                    // Float text is accepted only for decimal, float or double properties; any
                    // other storage type reports that the property takes an integer.
                    if (propertyStorageType == typeof(decimal))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<decimal>(floatStr, _errorReporter,
                                                                              parentType,
                                                                              propertyName);
                    }
                    else if (propertyStorageType == typeof(float))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<float>(floatStr, _errorReporter,
                                                                            parentType,
                                                                            propertyName);
                    }
                    else if (propertyStorageType == typeof(double))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<double>(floatStr, _errorReporter,
                                                                             parentType,
                                                                             propertyName);
                    }
                    else
                    {
                        MyDebug.WriteLine("IdealCmdGrammarListener", "GetValueDataForProperty",
                                          string.Format("The property {0} is an integer type", propertyName));
                        _errorReporter.ReportError("The property {0} is an integer type.",
                                                   propertyName);
                    }
                }
            }
            else
            {
                string idString = string.Empty;
                ITerminalNode idNode = context.IDENTIFIER();

                if (!IsErrorNode(idNode))
                {
                    // A missing identifier leaves an empty string, which the identifier and
                    // enumeration lookups below receive as is.
                    idString = idNode.GetText();
                }

                Tuple<Type, Object> modelPropertyValue = ModelWalker.GetPropertyTypeAndInstanceOfLocation(_roomModel,
                                                                                                          _locationStr);
                // Special identifiers, such as connectors, microphone references and "All", are
                // tried first. Only if none applies is the text read as an enumeration member
                // name.
                if (!ConvertIdentifierIntoValue(idString, propertyName, ref data))
                {
                    var val = GetEnumerationValueFromPropertyName(idString, parentType, propertyName,
                                                                  propertyStorageType);
                    // Enum-typed properties are stored as a single byte, so 2 for a member whose
                    // value is 2 becomes the byte {2}.
                    if (propertyStorageType.IsEnum)
                    {
                        propertyStorageType = typeof(byte); //this is a hack..because the properties are type enum.
                    }

                    if (propertyStorageType == typeof(int))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<int>(val.ToString(), _errorReporter,
                                                                          parentType,
                                                                          propertyName);
                    }
                    else if (propertyStorageType == typeof(UInt32))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<UInt32>(val.ToString(), _errorReporter,
                                                                             parentType,
                                                                             propertyName);
                    }
                    else if (propertyStorageType == typeof(UInt16))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<UInt16>(val.ToString(), _errorReporter,
                                                                             parentType,
                                                                             propertyName);
                    }
                    else if (propertyStorageType == typeof(Int16))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<Int16>(val.ToString(), _errorReporter,
                                                                            parentType,
                                                                            propertyName);
                    }
                    else if (propertyStorageType == typeof(bool))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<bool>(val.ToString(), _errorReporter,
                                                                               parentType,
                                                                               propertyName);
                    }
                    else if (propertyStorageType == typeof(byte))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<byte>(val.ToString(), _errorReporter,
                                                                           parentType,
                                                                           propertyName);
                    }
                    else if (propertyStorageType == typeof(sbyte))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<sbyte>(val.ToString(), _errorReporter,
                                                                            parentType,
                                                                            propertyName);
                    }
                    else if (propertyStorageType == typeof(decimal))
                    {
                        data = RoomrPropertyConverter.ConvertToBytes<decimal>(val.ToString(), _errorReporter,
                                                                              parentType,
                                                                              propertyName);
                    }
                }
            }

	        // Without bytes there is nothing to send; the caller treats null as an unknown
	        // property.
	        if(data != null)
            {
                return new ValueData(propertyId, (UInt16)(int)WelsaTro.C1Packet.CLRTypeToRoomRTypeID[propertyStorageType], data, propertyName) { PropertyType = propertyStorageType};
            }
            return null;
	    }
		
			private bool ConvertIdentifierIntoValue(string idString, string propertyName, ref byte[] data)
			{
				
				// The pattern matches any identifier starting with "Connecto", such as
				// "Connector1"; such a value is always sent as the UInt32 zero.
				var intregex = new Regex(@"^Connector?");
				UInt32 intval = 0;
				bool isIntReg = intregex.IsMatch(idString);
				if(isIntReg)
				{
					data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(UInt32)], intval);
					return true;
				}

				switch(propertyName)
				{
					// These properties take a component name or one of the named special values. A
					// component must exist and have a positive ID, or the conversion is reported.
					case "ChannelSourceID":
					case "ChannelDeliveryID":
					case "LastMic":
						if(idString == "LastOn")
						{
							data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(UInt32)], LastPriorityMicValue.LastOn); //-1
						}
						else if(idString == "Off")
						{
							data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(UInt32)], LastPriorityMicValue.Off); //-2
						}
						else
						{
							var comp = _roomModel.GetLogicalComponent(idString);
							if(comp != null && comp.ID > 0)
							{
								data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(UInt32)], comp.ID);
							}
							else
							{
								_errorReporter.ReportError("Could not get digit input id for {0} to populate property {1}.",
								                           idString, propertyName);
							}
						}
						break;
					case "MaxMics":
						//255 is the special case allowing all mics to be on at a time.
						byte byteval = 255;
						// Any other text must parse as a byte: "4" sends 4, while "300" fails
						// `byte.TryParse` and is reported.
						if("All" == idString)
						{
							data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(byte)], byteval);
						}
						else
						{
							byte parsedMics;
							if(byte.TryParse(idString, out parsedMics))
							{
								data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(byte)], parsedMics);
							}
							else
							{
								_errorReporter.ReportError("Could not convert {0} to a value for property {1}.",
								                           idString, propertyName);
							}
						}

						break;
				}
				
				// True only when one of the cases produced bytes; otherwise the caller falls back
				// to enumeration names.
				if(data != null)
				{
					return true;
				}
				return false;
			}



		
			/// <summary>
			/// Builds null-valued entries for a get statement. The wire type comes from the display
			/// type when it matches the model type, and from the model type otherwise. A name
			/// listed twice makes `Dictionary.Add` throw `ArgumentException`.
			/// </summary>
			public void GetPropertyNameList(IdealCmdGrammarParser.PropertyListContext context)
			{
				foreach(var propName in context.IDENTIFIER())
				{
					if(!IsErrorNode(propName))
					{
						var name = propName.GetText();
						var propIDType = GetPropertyIDAndType(_roomModel, _locationStr, new NameMap(null,null,name));
						if(propIDType != null)
						{
                            if (propIDType.Item2 == propIDType.Item3)
                            {
                                _propertyNameValue.Add(name, new ValueData(propIDType.Item1, (UInt16)(int)WelsaTro.C1Packet.CLRTypeToRoomRTypeID[propIDType.Item2], null, name));
                            }
						    else
						    {
                                _propertyNameValue.Add(name, new ValueData(propIDType.Item1, (UInt16)(int)WelsaTro.C1Packet.CLRTypeToRoomRTypeID[propIDType.Item3], null, name));     
						    }
							
						}
						else
						{
							// An unknown name is reported but does not stop the other names in the
							// list.
							_errorReporter.ReportError(Resources.UnknownPropertyForObject, name, _locationStr);
						}
					}
					else
					{
						_errorReporter.ReportError(Resources.MissingPropertyName);
					}
				}
			}
		

			#region private Methods

				private bool HaveRampCmd()
			{
				// The ramp path in `ValueFromPropertyValueContext` depends on `IsAllowedCommand`
				// having recorded the ramp ID for this statement.
				return _irCommandId == TimpCommandId.ramp ? true : false;
			}
		
			private ITerminalNode GetCrossPointTypeNode(IdealCmdGrammarParser.Route_typeContext context)
			{
				// Tokens are checked in a fixed order and the first one present wins; with none
				// present the result is null, which callers treat as absent.
				if(context == null)
				{
					return null;
				}

				if(!IsErrorNode(context.CROSSPOINT_TOK()))
				{
					return context.CROSSPOINT_TOK();
				}
				else if(!IsErrorNode(context.GATED_TOK()))
				{
					return context.GATED_TOK();
				}
				else if(!IsErrorNode(context.NONGATED_TOK()))
				{
					return context.NONGATED_TOK();
				}
                else if (!IsErrorNode(context.PREAEC_TOK()))
				{
                    return context.PREAEC_TOK();
				}
				
					return null;
			}
			
			
			private void CheckKeyPairListCount(int kvpCount, int shouldHave)
			{
				// Passes only for a count from 1 to `shouldHave`. With `shouldHave` 3, counts of 0
				// or 4 are reported as missing name and value.
				if(kvpCount > 0 && kvpCount <= shouldHave)
				{
					return;
				}
					
				_errorReporter.ReportError(Resources.MissingPropertyNameAndValue);
				
			}
		
			private int WhichExecutionType(string exeucteName)
			{


				// Searches macros, then room presets, then audio configurations, and the first
				// match wins: a macro and a preset with the same name run the macro.
				if(_roomModel.Macros.Cast<Model.Macro>().Where(m => m.Name == exeucteName).Any())
				{
					return (int)RunCmdType.Macro;
				}
				else if(_roomModel.RoomPresets.SelectMany(keypair => keypair.Value, (keypair, p) => new {keypair, p}).Where(c => ((Model.Config)c.p).Name == exeucteName).Select(c => c.p).Any())
				{
					return (int)RunCmdType.Config;
				}
				else if(_roomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) => new {keypair, ac}).Where(c => ((Model.Config)c.ac).Name == exeucteName).Select(c => c.ac).Any())
				{
					// On `UtahPlatforms.Telvevan` audio configurations run as Config; on other
					// platforms they run as Wconfig.
					if(_platform == UtahPlatforms.Telvevan)
					{
						return (int)RunCmdType.Config;
					}
					else
					{
						return (int)RunCmdType.Wconfig;
					}
				}

				return -1; //not found so we return negative one so we go into the error case.
			}

		private Tuple<RunCmdType, string> WhichExecutionTypeInPartition(string exeucteName)
			{
				string subroom = string.Empty;
			// Same search order as `WhichExecutionType`; macros and presets come back with an
			// empty subroom name.
			if(_roomModel.Macros.Cast<Model.Macro>().Where(m => m.Name == exeucteName).Any())
			{
			return new Tuple<RunCmdType,string>(RunCmdType.Macro,subroom);
			}
		if(_roomModel.RoomPresets.SelectMany(keypair => keypair.Value, (keypair, p) => new {keypair, p}).Where(c => ((Model.Config)c.p).Name == exeucteName).Select(c => new  { preset = c.p, ssid =c.keypair.Key}).Any())
		{
		return new Tuple<RunCmdType, string>(RunCmdType.Config, subroom);	
		}
			var wconfigs = _roomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) =>  new {keypair,ac}).Where(c => ((Model.Config)c.ac).Name == exeucteName).Select(c =>new {conf = c.ac,ssid= c.keypair.Key}); 
			if(_platform == UtahPlatforms.Telvevan)
			{
				// The key of the first matching audio configuration identifies its subroom. A
				// model that exposes subrooms is asked for it; otherwise the model itself is used
				// if it is a `Subroom`. With no subroom found, the result is null.
				if(wconfigs.Any())
				{
						var ssid = wconfigs.First().ssid;
					Subroom roomModelCasted = _roomModel as Subroom;
					if(_roomModel is IHaveSubroomModel)
					{
						roomModelCasted = ((IHaveSubroomModel)_roomModel).GetSubroom(ssid);
					}
					if(roomModelCasted != null)
						{
        		// On Telvevan, audio configurations resolve to the owning subroom. Its name is
        		// used later as the "subroom|name" command prefix in ExitRun_stmt.
        		return new Tuple<RunCmdType,string>(RunCmdType.Config, roomModelCasted.Name);
						}
        	}
			}
			else
			{
				// Other platforms need no subroom, so any match runs as Wconfig.
				if(wconfigs.Any())
				{
        		return new Tuple<RunCmdType,string>(RunCmdType.Wconfig, subroom);
        		}
			}
			return null; //not found so we return null so the calling code can do error.
			}
		
		
		
		
		private TimeUnits GetTimeUnits(IdealCmdGrammarParser.Wait_cmdContext context)
		{
			// Always seconds; the context is not inspected.
			return TimeUnits.Seconds;
		}
		

		

		/// <summary>
		/// Maps an identifier value, such as "On", to the uint of the enumeration member for the
		/// named property. The property name picks the enumeration. Names it does not know produce
		/// a warning and 0.
		/// </summary>
		private uint GetEnumerationValueFromPropertyName(string enumValue, Type parentType, string propertyName, Type displayType)
		{
			string tempVal = enumValue.ToString();

			uint val = 0;

			switch(propertyName)
			{
				case "Type":
				case "Slope":
					// Slope and subtype names mean something only for crossover filters; for any
					// other filter type the value stays 0.
					switch(_filterType)
					{
						case FilterTypes.LinkwitzRiley24:
						case FilterTypes.Butterworth36:
						case FilterTypes.Bessel36:
							val = GetuintValueOfEnum<ENode_Slope>(enumValue);
							break;
					}
					break;
				case "FilterSubType":
					switch(_filterType)
					{
						case FilterTypes.LinkwitzRiley24:
						case FilterTypes.Butterworth36:
						case FilterTypes.Bessel36:
							val = GetuintValueOfEnum<EHighOrLowPassType>(enumValue);
							break;
					}
					break;
				case "Enable":
				case "AutomaticGainControlEnable":
				case "Phantom_Power_Enable":
				case "Speech_Level_Enable":
				case "PhantomPowerEnable":
				case "SpeechLevelEnable":
				case "BFZoneEnabled":
				case "AdaptiveAmbientEnable":
				case "ChairmanOverrideEnable":
				case "PushToTalkEnable":
				case "Push_To_Talk_Enable":
				case "PAAdaptiveEnable":
				case "PowerAmpAdaptiveModeEnable":
				case "NumberOpenMicsEnable":
				case "ClearEffectEnable":
				case "TelcoLevelControlEnable":
				case "EnableSoftClip":
				case "EqAction":
				case "DelayEnable":
				case "EchoCancelEnable":
				case "Echo_Cancel_Enable":
				case "Automatic_Level_Control_Enable":
				case "AutomaticLevelControlEnable":
				case "HDEchoCancelEnable":
				case "HD_Echo_Cancel_Enable":
				case "FirstMicPriorityEnable":
				case "NOM":
					{
						// Boolean-like properties are resolved by reflection; when the name is a
						// display name, `ModelWalker` maps it to the real property, and a failure
						// there throws out of the tree walk.
						PropertyInfo pinfo = parentType.GetProperty(propertyName);

						if(pinfo == null)
						{
							//hack, we are having some lexer issues, so we must remove spaces and then set disaply name on all fields
							
							pinfo = ModelWalker.GetPropertyInfo(propertyName, parentType);

							if(pinfo == null)
							{
								throw new ArgumentException("Unable to map display name to real property name");
							}
						}


						// For togglable properties in the `CmdEditorSupported.XGreen` editor the
						// toggle enumeration is used, so a toggle value can be given. An
						// unparsable name there gives 0 after logging.
						if(SuggestionGenerator.HasTogglableAttribute(pinfo) && _editor == CmdEditorSupported.XGreen)
						{
							try
							{
								val = GetuintValueOfEnum<EBooleanToggle>(enumValue);
							}
							catch(ArgumentException ae)
							{
								MyDebug.WriteLine("IdealCmdGrammarListner", "GetEnumerationValueFromPropertyName", "Error " + ae.ToString());
								val = 0;
							}
							

							break;
						}
							
						try
						{
							// Otherwise the plain boolean enumeration applies, and an unparsable
							// name is logged and sent as 0.
							val = GetuintValueOfEnum<EBoolean>(enumValue);
						}
						catch(ArgumentException ae)
						{
							Slf.LoggerService.GetLogger().Error("[IdealCmdGrammarListner][GetEnumerationValueFromPropertyName] Error {0} ", ae.ToString());
							val = 0;
						}
						break;
					}
				case "MicLineSwitch":
					val = GetuintValueOfEnum<EMicLineSwitchState>(enumValue);
					break;
				case "Mute":
				case "Polarity":
				case "Status":
				case "OverrideEnable":
					//the default available from the library is on and off, but support the toggle only in the green
					//composer
					if((SuggestionGenerator.HasTogglableAttribute(parentType.GetProperty(propertyName)) && _editor == CmdEditorSupported.XGreen) || parentType == typeof(CCrosspoint))
					{
						val = GetuintValueOfEnum<EOnOffToggle>(enumValue);
					}
					else
					{
						val = GetuintValueOfEnum<EOnOff>(enumValue);
					}
					
					break;
				case "FeedbackBandWidth":
				case "FeedbackBandwidth":
					val = GetuintValueOfEnum<EFeedbackBandWidth>(enumValue);
					break;
				case "NonLinearProcessing":
				case "Non-Linear_Processing":
				case "Non-LinearProcessing":
					val = GetuintValueOfEnum<ENonLinearProcessing>(enumValue);
					break;
				case "GateMode":
					val = GetuintValueOfEnum<EGateMode>(enumValue);
					break;
				case "GatingGroupMode":
					val = GetuintValueOfEnum<EGatingGroupMode>(enumValue);
					break;
				case "SignalGeneratorType":
					val = GetuintValueOfEnum<ESignalGeneratorType>(enumValue);
					break;
				case "AgcAlcMode":
					val = GetuintValueOfEnum<EAGC_ALCMode>(enumValue);
					break;
				case "TelcoAdaptMode":
					val = GetuintValueOfEnum<ETelcoAdaptMode>(enumValue);
					break;
				case "AutoDisconnect":
					val = GetuintValueOfEnum<EAutoDisconnect>(enumValue);
					break;
				case "RingOnTime":
					val = GetuintValueOfEnum<ERingOnTime>(enumValue);
					break;
					
				case "RingOffTime":
					val = GetuintValueOfEnum<ERingOffTime>(enumValue);
					break;
				case "HDEchoCancelMode":
					val = GetuintValueOfEnum<EHDEchoCancelMode>(enumValue);
					break;
				case "CompressorGroup":
					val = GetuintValueOfEnum<ECompressorGroup>(enumValue);
					break;
				case "Decay_Rate":
				case "DecayRate":
					val = GetuintValueOfEnum<EDecayRate>(enumValue);
					break;
				case "BFMode":
					val = GetuintValueOfEnum<EBFMMountStyle>(enumValue);
					break;
				case "Led_Blink_Mode":
				case "LedBlinkMode":
					val = GetuintValueOfEnum<EBFMMuteLEDMode>(enumValue);
					break;
				case "CoarseGain":
				case "Coarse_Gain":
					val = GetuintValueOfEnum<EGRCoarseGainValues>(enumValue);
					break;
				case "MuteColor":
				case "UnmuteColor":
					val = GetuintValueOfEnum<EMuteColor>(enumValue);
					break;
				case "MuteLedBlinkMode":
				case "UnMuteLedBlinkMode":
					val = GetuintValueOfEnum<ECTBFMMuteLEDMode>(enumValue);
					break;
				case "MuteBrightness":
				case "UnMuteBrightness":
					val = GetuintValueOfEnum<EBFMBrightness>(enumValue);
					break;
				default:
					MyDebug.WriteLine("IdealCmdGrammarListener", "GetEnumerationValueFromPropertyName", string.Format("Unknown Property enumeration name {0}", propertyName));
					// Reported as a warning, so it does not count as an error and does not clear
					// the command.
					_errorReporter.ReportWarning("[IdealCmdGrammarListener][GetEnumerationValueFromPropertyName] Unknown Property enumeration name {0}", propertyName);
					break;
			}
			return val;
		}



		private Tuple<uint, Type, Type> GetPropertyIDAndType(Type parentType, string propertyName)
		{
            // Looks up the property by its exact name on the filter or ramp class and returns (ID,
            // type, type). Only enum, decimal, UInt16 and byte or sbyte properties are handled.
            // Anything else, or a missing property, gives (0, null, null).
            PropertyInfo propInfo = parentType.GetProperty(propertyName);
            if (propInfo != null)
            {
                Type propType = propInfo.PropertyType;
                if (propType.IsEnum)
                {
                    return new Tuple<UInt32, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<int>(parentType, propertyName).PropertyID, propType, propType);
                }
                else if (propType == typeof(decimal))
                {
                    return new Tuple<UInt32, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<decimal>(parentType, propertyName).PropertyID, propType, propType);
                }
                else if ((propType == typeof(UInt16)) || (propType == typeof(UInt16)))
                {
                    return new Tuple<UInt32, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<UInt16>(parentType, propertyName).PropertyID, propType, propType);
                }
                else if ((propType == typeof(byte)) || (propType == typeof(sbyte)))
                {
                    return new Tuple<UInt32, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<byte>(parentType, propertyName).PropertyID, propType, propType);
                }
            }

            return new Tuple<UInt32, Type, Type>(0, null, null);
			
		}
		


		private bool HaveFilterLocation(string _locationStr)
		{
		    // A location counts as a filter location when the model object found there is a
		    // `WFilter`.
		    return ModelWalker.GetPropertyTypeAndInstanceOfLocation(_roomModel, _locationStr).Item1 == typeof(WFilter);
		}

		private bool IsErrorNode(ITerminalNode nodeToTest)
		{
			// A missing token (null) and a token ANTLR inserted during error recovery
			// (`ErrorNodeImpl`) are both treated as absent.
			return nodeToTest is ErrorNodeImpl || nodeToTest == null;
		}

        /// <summary>
        /// Tries the alias first and the other name second; null means neither matched a property
        /// at the location.
        /// </summary>
        private Tuple<uint, Type, Type> GetPropertyIDAndType(IRoomResources roomModel, string locationStr, NameMap nameMap)
        {
            Tuple<PropertyInfo, object> propInfo = null;
            if (!string.IsNullOrWhiteSpace(nameMap.Alias))
            {
                propInfo = ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationStr, nameMap.Alias);
                if (propInfo != null)
                {
                    return ProcessLocationInfo(roomModel, locationStr, propInfo, nameMap);
                }
            }
            propInfo = ModelWalker.GetInstanceOfPropertyAtLocation(roomModel,locationStr, nameMap.RmrName);
            if (propInfo != null)
            {
                return ProcessLocationInfo(roomModel, locationStr, propInfo, nameMap);
            }
            return null;
        }

        private Tuple<uint, Type, Type> ProcessLocationInfo(IRoomResources roomModel, string locationStr,
            Tuple<PropertyInfo, object> propInfo, NameMap nameMap)
        {
            UInt32 id = 0;

            PropertyInfo pi = propInfo.Item1;

            if (pi != null)
            {
                // The ID is looked up with the alias and then with the other name. If both give an
                // ID below 1, that is reported, but the tuple is still returned with ID 0.
                id = ModelWalker.GetObjectPropertyID(_roomModel, locationStr, pi.Name, nameMap.Alias);
                if (id < 1)
                {

                    id = ModelWalker.GetObjectPropertyID(_roomModel, locationStr, pi.Name, nameMap.RmrName);

                    if (id < 1)
                    {
                        _errorReporter.ReportError(
                            "[IdealCmdGrammarListener][ProcessLocationInfo] Could not find property named {0} or {1} on object {2}",
                            nameMap.RmrName, propInfo.Item1.Name, locationStr);
                    }

                }
                // The display type from the property's attribute is preferred; without one it
                // falls back to the declared type. The result is (ID, display type, model type).
                var displayType = ReflectionHelpers.GetDisplayType(pi);
                if (displayType == null)
                {
                    displayType = pi.PropertyType;
                }
                return new Tuple<UInt32, Type, Type>(id, displayType, pi.PropertyType);
            }
            return null;
        }        
        
        private Tuple<Type, Type> GetPropertyTypes(Tuple<PropertyInfo, object> propInfo, string propertyName)
        {
           
            // Gives the same (display type, model type) pair as `ProcessLocationInfo`, without
            // resolving an ID.
            PropertyInfo pi = propInfo.Item1;

            if (pi != null)
            {
                var displayType = ReflectionHelpers.GetDisplayType(pi);
                if (displayType == null)
                {
                    displayType = pi.PropertyType;
                }
                return new Tuple<Type, Type>(displayType, pi.PropertyType);
            }
            return null;
        }   

		private bool IsAllowedCommand(TimpCommandId timpCommandId)
		{
			// The command ID is recorded only on success; after a refusal the previous ID stays in
			// `_irCommandId` and the error is reported.
			if(_cmdCap.AllowedCommands.Contains(timpCommandId))
			{
				MyDebug.WriteLine("IdealCmdGrammarListener", "IsAllowedCommand", string.Format("Command {0} is allowed.", timpCommandId));
				_irCommandId = timpCommandId;
				return true;
			}

            _errorReporter.ReportError(Resources.InvalidCommand, EnumDescription.GetDescription(timpCommandId));
			return false;
		}

		private bool IsGoodFilterTypeForLocation(LocationData locationData, FilterTypes ft)
		{
			bool canUse = false;

			// The Filter noun of the set_value command lists, for each filter type, which flow
			// directions may use it.
			var capsForLocation = _cmdCap.GetCommandCapabilities(TimpCommandId.set_value)[TimpCmdNouns.Filter] as FilterLocationCapability;

			if(locationData != null)
			{
				if(capsForLocation.FilterFlowTypes.ContainsKey(ft))
				{
					// A composite location accepts a type allowed on either side. Input channels
					// need the Source flag and output channels the Destination flag. A type
					// missing from the map, or a null location, is refused.
					if(locationData.RoutableType == RoutableType.Composite)
					{
						canUse = capsForLocation.FilterFlowTypes[ft].HasFlag(IOFlowType.Source) ||
						capsForLocation.FilterFlowTypes[ft].HasFlag(IOFlowType.Destination);
					}
					else if(RoutableToWChannel.IsInput(locationData.RoutableType))
					{
						canUse = capsForLocation.FilterFlowTypes[ft].HasFlag(IOFlowType.Source);
					}
					else if(RoutableToWChannel.IsOutput(locationData.RoutableType))
					{
						canUse = capsForLocation.FilterFlowTypes[ft].HasFlag(IOFlowType.Destination);
					}
					
				} else {
					canUse = false;
				}
			}
			return canUse;
		}

		private FilterTypes CheckAndSetFilterType(FilterTypes ft)
		{	
			// Gives the requested type only when the current location is cached and can take it;
			// every other case falls back to `FilterTypes.None`.
			if(_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
			{
				if(IsGoodFilterTypeForLocation(_locationData[_locationStr], ft))
				{
					return ft;
				}
			}

				return FilterTypes.None;
			}
        public static UInt32 GetuintValueOfEnum<TEnum>(string valueString)
        {
            // Parses the member name through `EnumDescription` and widens the enum value to
            // UInt32.
            return Convert.ToUInt32(EnumDescription.ValueOf<TEnum>(valueString));
        }
			#endregion
			#region private members
		
			/// <summary>
			/// Property name as written mapped to its ID, wire type and encoded value (null for get
			/// statements). Cleared for each statement.
			/// </summary>
			private Dictionary<string, ValueData> _propertyNameValue;
			/// <summary>
			/// Cache of resolved locations keyed by location string; it is never cleared, so it
			/// also serves later statements.
			/// </summary>
			private Dictionary<string, LocationData> _locationData;
			/// <summary>
			/// True while inside an allowed set-route statement; it makes property pairs decode as
			/// crosspoint mute.
			/// </summary>
			private bool _isRoutingCommand;
			private IRoomResources _roomModel;
			private IErrorReporter _errorReporter;
			private PlatformEditorCmdCapability _cmdCap;
			/// <summary>
			/// Last command ID accepted by `IsAllowedCommand`; capability lookups in Exit handlers
			/// read it.
			/// </summary>
			private TimpCommandId _irCommandId = TimpCommandId.undefined_null;
			private readonly UtahPlatforms _platform;
			private readonly CmdEditorSupported _editor;
			/// <summary>
			/// Filter type of the current statement, or `FilterTypes.None` when none was given or
			/// it does not fit the location.
			/// </summary>
			private FilterTypes _filterType;
			/// <summary>
			/// Resolved location string of the current statement; empty when no location was given
			/// or it failed to resolve.
			/// </summary>
			private string _locationStr = string.Empty;
			private IPropertyPermissionStore _propertyPermissions;
		    /// <summary>
		    /// Backing field for `IRCmd`; only the setter writes it, apart from the constructor.
		    /// </summary>
		    private WelsaTro.IRCommand _ircommand = null;
			#endregion
	}
}
