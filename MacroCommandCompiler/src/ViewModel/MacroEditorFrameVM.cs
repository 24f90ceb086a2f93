/*
 * Provides the view models behind a macro editor for one physical room. MacroEditorFrameVM lists
 * the room's macros as MacroVM wrappers and runs add, clone, edit and delete through dialogs,
 * changing the PhysicalRoom first and then mirroring the change in its lazily built Macros
 * collection. After a macro is added, cloned, renamed or deleted, the commands in every macro that
 * run that macro by name are refreshed. A rename also rewrites run commands stored as audio
 * configuration event actions. MacroVM holds one MacroCmdVM per binary command, and its add,
 * delete and move handlers keep each CmdIndex equal to the command's position.
 */
using Common;
using Common.Collections;
using Common.Dialogs;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;

using static Common.Utahsystem;

using MacroCommandCompiler.Properties;

using Model;
using Model.Interfaces;
using Model.Utilities;
using ModelResources = Model.Properties.Resources;
using RmrProtocol_V10;
using MacroCommandCompiler.View;
using System;
using System.Collections.Generic;
using System.Windows.Input;

using ZalviVio;
using ViewModelSupport;
using System.Linq;
using MacroCommandCompiler.Processors;
using System.Xml.Linq;
using MacroCommandCompiler.Utils;
using Slf;
using System.Windows;

namespace MacroCommandCompiler.ViewModel
{
	public class MacroEditorFrameVM : ViewModelBase, IMainViewVM, INavigate
	{
		# region ctor
		/// <summary>
		/// Starts from the kernel's first physical room and that room's first subroom; the public
		/// constructors then replace the room.
		/// </summary>
		private MacroEditorFrameVM(Kernel kernel) 
		{
			_kernel = kernel;
			_physRoom = _kernel.GetFirstPhysicalRoom();
			_subroom = _physRoom.GetFirstSubroom();
		}

		public MacroEditorFrameVM(Kernel kernel, uint physRoomID, IRoomContext roomContext = null) 
			: this(kernel)
		{
			_physRoom = _kernel.GetPhysicalRoom(physRoomID);
			SelectedMacro = null;
			// Without a room context, _subroom keeps the first subroom of the kernel's first
			// physical room, taken in the private constructor, even when physRoomID names another
			// room.
			if (roomContext != null)
			{
				_subroom = _physRoom.GetSubroom(roomContext.SelectedSubRoomName);
			}
			// Through this constructor the platform and editor passed to FixMacros are still the
			// field defaults RMR and Basic.
			CmdVMHelper.FixMacros(_physRoom.Macros, _physRoom, _platform, _editor, _kernel, false);
		}

		/// <summary>
		/// Chains through the three-argument constructor, so FixMacros has already run once with
		/// the default platform and editor before this body repeats it with the supplied ones.
		/// </summary>
		public MacroEditorFrameVM(Kernel kernel, uint physRoomID, UtahPlatforms platform, CmdEditorSupported editor) : this(kernel, physRoomID)
		{
			_physRoom = _kernel.GetPhysicalRoom(physRoomID);
			SelectedMacro = null;
			_platform = platform;
			_editor = editor;
			CmdVMHelper.FixMacros(_physRoom.Macros, _physRoom, _platform, _editor, _kernel, false);
		}
		#endregion // ctor

		#region Public Properties

		/// <summary>
		/// Built once on first read from the room's macros, one MacroVM each, filled by a single
		/// Reset. It is never rebuilt, so each add, clone and delete below mirrors its model change
		/// with an explicit Add or Remove.
		/// </summary>
		public ObservableCollectionFast<MacroVM> Macros
		{
			get
			{
				if (macros == null)
				{
					macros = new ObservableCollectionFast<MacroVM>();
					List<MacroVM> lm = new List<MacroVM>();

					foreach (Macro m in this._physRoom.Macros)
					{
						lm.Add(new MacroVM(this, m));
					}

					macros.Reset(lm);
				}
				return macros;
			}
		}

		public MacroVM SelectedMacro 
		{ 
			get 
			{ 
				return _selectedMacro; 
			} 
			
			set 
			{
				// Notifies only on a real change, and also raises ValidMacroSelected because that
				// property is derived from this one.
				if (value != _selectedMacro)
                {
					_selectedMacro = value;
					RaisePropertyChanged("SelectedMacro");
					RaisePropertyChanged("ValidMacroSelected");
				}
			} 
		}

		/// <summary>
		/// Each command property creates its RelayCommand on first read and returns the same
		/// instance afterwards, so all bindings share one command object.
		/// </summary>
		public ICommand AddMacroCmd
		{
			get
			{
				if (_addMacroCommand == null)
				{
					_addMacroCommand = new RelayCommand(
						param => this.ExecuteAddMacroCommand(param),
						param => this.CanExecuteAddMacroCommand(param)
					);
				}
				return _addMacroCommand;
			}
		}
		public ICommand DeleteMacroCmd
		{
			get
			{
				if (_deleteMacroCommand == null)
				{
					_deleteMacroCommand = new RelayCommand(
						param => this.ExecuteDeleteMacroCommand(param),
						param => this.CanExecuteDeleteMacroCommand(param)
					);
				}
				return _deleteMacroCommand;
			}
		}
		public ICommand EditMacroCmd
		{
			get
			{
				if (_editMacroCommand == null)
				{
					_editMacroCommand = new RelayCommand(
						param => this.ExecuteEditMacroCommand(param),
						param => this.CanExecuteEditMacroCommand(param)
					);
				}
				return _editMacroCommand;
			}
		}

		public ICommand CloneMacroCmd
		{
			get
			{
				if (_cloneMacroCommand == null)
				{
					_cloneMacroCommand = new RelayCommand(
						param => ExecuteCloneMacroCommand(param),
						param => CanExecuteCloneMacroCommand(param)
					);
				}
				return _cloneMacroCommand;
			}
		}

		public Kernel Kernel { get { return _kernel; } }
		public PhysicalRoom PhysRoom { get { return _physRoom; } }
		public Subroom Subroom { get { return _subroom; } }

		public UtahPlatforms Platform { get { return _platform; } }
		public CmdEditorSupported Editor { get { return _editor; } }

		public bool ValidMacroSelected { get { return SelectedMacro != null; } }

		#endregion

		#region IMainViewVM

		/// <summary>
		/// Entering and leaving the view need no work here; both methods exist only to satisfy
		/// IMainViewVM.
		/// </summary>
		public void EnterView()
		{
		}

		public void ExitView()
		{
		}

		#endregion // IMainViewVM

		#region Private Commands
		
		// Add a new macro and open a dialog to set the name
		// and description.
		private void ExecuteAddMacroCommand(object e)
		{
			Macro m = new Macro();

			m.SubroomID = _subroom.ID;

			List<string> conflictList = ModelUtils.GetEPAFileNameConflictList(_kernel);

			// The default name counts upward from the next macro ID past taken names, while the
			// macro keeps the original ID. Example: NextMacroId returns 5 and MacroNameStr
			// followed by _5 is taken; the loop tries _6, and if that is free the macro gets ID 5
			// with the name ending in _6.
			uint macroID = _physRoom.NextMacroId();
			uint defaultMacroId = macroID;

			string defaultMacroName = string.Format("{0}_{1}", ModelResources.MacroNameStr, defaultMacroId++);

			// A candidate is rejected if the list holds it either exactly or in lower case.
			while (conflictList.Contains(defaultMacroName.ToLower()) || conflictList.Contains(defaultMacroName))
			{
				defaultMacroName = string.Format("{0}_{1}", ModelResources.MacroNameStr, defaultMacroId++);
			}
			m.SetMacroId(macroID, defaultMacroName);
			// The dialog is given m itself and a freshly fetched conflict list. m is added to the
			// room only when the dialog closes with true, so on cancel nothing in the room
			// changes.
			AddMacroDialog addDlg = new AddMacroDialog(m, ModelUtils.GetEPAFileNameConflictList(_kernel))
			{
				Owner = Application.Current.MainWindow
			};

            addDlg.ShowDialog();
			bool? dlgResult = addDlg.DialogResult;

			if (dlgResult.HasValue)
            {
              if (dlgResult.GetValueOrDefault())
              {
								try
								{
									_physRoom.AddMacro(m);

									// AddCommand runs on the model before the MacroVM exists, so
									// the wrapper's lazily built command list reflects it.
									m.AddCommand();
									MacroVM mvm = new MacroVM(this, m);
									Macros.Add(mvm);
									SelectedMacro = mvm;

									
									// Forces a text refresh on every command, in any macro, that
									// runs a macro by the new name. GetRunMacroCommands returns
									// positions that index into each MacroVM's Commands.
									foreach (MacroVM macroVM in Macros)
									{
										foreach (int i in macroVM.Macro.GetRunMacroCommands(m.Name))
										{
											macroVM.Commands[i].ForceCmdTextUpdate();
										}
									}
									

									RaisePropertyChanged("Macros");
								}
								catch (Exception ex)
								{
									// Failures are logged with the full exception text and
									// rethrown unchanged.
									LoggerService.GetLogger().Error("[MacroEditorFrameVM][ExecuteAddmacroCommand] Error {0} ", ex.ToString());
									throw;
								}
              }
            }
		}

		private void ExecuteDeleteMacroCommand(object e)
		{
			MacroVM m = e as MacroVM;

            if (m != null)
            {
				// Anything but OK in the confirmation box returns before the room or the list is
				// touched.
				if (MessageBoxResult.OK != C1MessageBox.Show(Resources.DeleteMacroConfirmDlgString, Resources.DeleteMacroConfirmDlgTitle, MessageBoxButton.OKCancel))
				{
					return;
				}
	
				// The model is changed first and the MacroVM removed after, then run-macro
				// commands still naming the deleted macro are refreshed. If the room no longer
				// holds the ID, only the Macros notification below is raised.
				if (_physRoom.ContainsMacro(m.Macro.MacroId))
				{
					_physRoom.DeleteMacro(m.Macro);
					Macros.Remove(m);

						foreach (MacroVM macroVM in Macros)
						{
							foreach (int i in macroVM.Macro.GetRunMacroCommands(m.Name))
							{
								macroVM.Commands[i].ForceCmdTextUpdate();
							}
						}
					}

				RaisePropertyChanged("Macros");
			}
		}

		private object ExecuteEditMacroCommand(object param)
		{
            MacroVM macro = param as MacroVM;
            if (macro != null && _physRoom.ContainsMacro(macro.Macro.MacroId))
			{
				// The name is captured before the dialog because the dialog works on macro.Macro,
				// whose name is read again afterwards; both names are needed below.
				string orig = macro.Name;

				List<string> conflictList = ModelUtils.GetEPAFileNameConflictList(_kernel);
				// The macro's own current name is taken off the conflict list so that keeping the
				// name unchanged is accepted.
				conflictList.Remove(macro.Name);

                AddMacroDialog editDlg = new AddMacroDialog(macro.Macro, conflictList)
                {
                    Title = Resources.EditMacroTitle,
                    Owner = Application.Current.MainWindow
                };
                editDlg.ShowDialog();

                bool? dlgResult = editDlg.DialogResult;

                if (dlgResult.HasValue)
                {
                    if (dlgResult.GetValueOrDefault())
                    {
                        UIServices.SetBusyState();

                        // Update commands that run this macro with the new macro name
                        // Have to force the command text to update since the run macro command text
                        // does not update when the macro name changes. 
                        foreach (MacroVM overall_macro in Macros)
                        {
                            // Positions are looked up by the old name first and given literal
                            // text; a second lookup by the new name then forces their refresh.
                            foreach (int i in overall_macro.Macro.GetRunMacroCommands(orig))
                            {
                                overall_macro.Commands[i].CommandText = "run Macro " + macro.Macro.Name;
                            }

                            foreach (int i in overall_macro.Macro.GetRunMacroCommands(macro.Name))
                            {
                                overall_macro.Commands[i].ForceCmdTextUpdate();
                            }
                        }

                        // Have to delete and re-add this item in order to re-sort the list
                        // The item sorter does not expose a Refresh publicly.
                        Macros.Remove(macro);
                        Macros.Add(macro);

                        foreach (KeyValuePair<uint, Subroom> ss in _physRoom.Subrooms)
                        {
                            Subroom sr = ss.Value;
                            if (sr != null)
                            {
                                foreach (KeyValuePair<uint, AudioConfiguration> ccs in sr.AudioConfigs)
                                {
                                    AudioConfiguration ac = ccs.Value;
                                    if (ac != null)
                                    {
                                        // Iterates over a copy of the keys because the loop writes
                                        // new values back into EventActions.
                                        foreach (KeyValuePair<EEventType, uint> kvp in new List<KeyValuePair<EEventType, uint>>(ac.EventActions.Keys))
                                        {
                                            string cmdText = ac.EventActions[kvp];
                                            if (cmdText.StartsWith("run"))
                                            {
                                                // Splitting drops empty entries, so the tokens
                                                // ignore runs of spaces while the original text
                                                // still contains them.
                                                string[] cmdParts = cmdText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                if (cmdParts[2] == orig) // assume that the third part (index 2) will be the macro name
                                                {
                                                    // Only the third token is replaced; the rest of
                                                    // the text is kept as it was.
                                                    int nameStart = cmdText.IndexOf(cmdParts[2], cmdText.IndexOf(cmdParts[1], cmdParts[0].Length) + cmdParts[1].Length);
                                                    // Example: for the text 'run  Macro Old' the second
                                                    // token is found at 5, the search for Old starts at
                                                    // 10 and finds 11, and the result is 'run  Macro '
                                                    // followed by the new name, with the double space
                                                    // kept.
                                                    string newCmdText = cmdText.Substring(0, nameStart) + macro.Macro.Name + cmdText.Substring(nameStart + cmdParts[2].Length);
                                                    ac.EventActions[kvp] = newCmdText;

                                                    // The rewritten text is converted again into a
                                                    // binary command for this audio configuration; when
                                                    // conversion returns null, an empty CCommand is
                                                    // stored instead.
                                                    CCommand binaryCmd = BinaryProcessor.ToCCommand(newCmdText, _physRoom, null, _platform, CmdEditorSupported.Advanced, null, ac, null);

                                                    if (ac != null)
                                                    {
                                                        Config pc = ac as Config;
                                                        pc.UpdateEventAction(kvp.Key, kvp.Value, binaryCmd ?? new CCommand());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs whether or not the dialog was accepted, and only touches the Name and
                // Description bindings of the currently selected macro.
                SelectedMacro?.RaiseNameChange();
                RaisePropertyChanged("Macros");
            }
			return null;
		}

		private void ExecuteCloneMacroCommand(object param)
		{
			// The parameter must be a MacroVM; CanExecuteCloneMacroCommand enables this only for
			// one whose macro ID is in the room.
			Macro m = (param as MacroVM).Macro;
			Macro clone = new Macro();

			// The clone belongs to the editor's current subroom and gets its ID and default name
			// the same way as a new macro.
			clone.SubroomID = _subroom.ID;

			List<string> conflictList = ModelUtils.GetEPAFileNameConflictList(_kernel);
			uint macroID = _physRoom.NextMacroId();
			uint defaultMacroId = macroID;

			string defaultMacroName = string.Format("{0}_{1}", ModelResources.MacroNameStr, defaultMacroId++);

			while (conflictList.Contains(defaultMacroName.ToLower()) || conflictList.Contains(defaultMacroName))
			{
				defaultMacroName = string.Format("{0}_{1}", ModelResources.MacroNameStr, defaultMacroId++);
			}
			clone.SetMacroId(macroID, defaultMacroName);

			AddMacroDialog addDlg = new AddMacroDialog(clone, ModelUtils.GetEPAFileNameConflictList(_kernel))
			{
				Owner = Application.Current.MainWindow
			};

            addDlg.ShowDialog();
			bool? dlgResult = addDlg.DialogResult;

			if (dlgResult.HasValue)
            {
              if (dlgResult.GetValueOrDefault())
              {
					try
					{
						// Copying happens only after the dialog returns true: each entry of the
						// source's text, binary and XML command lists is added to the clone in
						// order.
						foreach (string c in m.Commands)
						{
							clone.Commands.Add(c);
						}

						foreach (CCommand bc in m.BinaryCommands)
						{
							clone.BinaryCommands.Add(bc);
						}

						foreach (XElement xc in m.XmlCommands)
						{
							clone.XmlCommands.Add(xc);
						}

						_physRoom.AddMacro(clone);

						MacroVM mvm = new MacroVM(this, clone);
						Macros.Add(mvm);
						SelectedMacro = mvm;

						foreach (MacroVM macroVM in Macros)
						{
							foreach (int i in macroVM.Macro.GetRunMacroCommands(mvm.Name))
							{
								macroVM.Commands[i].ForceCmdTextUpdate();
							}
						}

						RaisePropertyChanged("Macros");
					}
					catch (Exception ex)
					{
						LoggerService.GetLogger().Error("[MacroeditorFrameVM][ExecuteCloneMacroCommand] Error {0} ", ex.ToString());
						throw;
					}
				}
            }
		}

		#endregion

		#region Can Commands
		/// <summary>
		/// Edit, clone and delete are enabled only for a MacroVM parameter whose macro ID the room
		/// still contains; adding is always enabled.
		/// </summary>
		private bool CanExecuteEditMacroCommand(object param)
		{
            MacroVM macro = param as MacroVM;
            if (macro != null && _physRoom.ContainsMacro(macro.Macro.MacroId))
            {
                return true;
            }

            return false;
		}

		private bool CanExecuteCloneMacroCommand(object e)
		{
            MacroVM m = e as MacroVM;
            if (m != null && _physRoom.ContainsMacro(m.Macro.MacroId))
            {
                return true;
            }

            return false;
		}

		private bool CanExecuteAddMacroCommand(object e)
		{
			return true;
		}

		private bool CanExecuteDeleteMacroCommand(object e)
		{
			MacroVM m = e as MacroVM;
            if (m != null && _physRoom.ContainsMacro(m.Macro.MacroId))
            {
                return true;
            }

            return false;
		}
		#endregion

		#region Private Fields

		// we generate these once and then store them
		private ICommand _addMacroCommand;
		private ICommand _deleteMacroCommand;
		private ICommand _editMacroCommand;
		private MacroVM _selectedMacro = default;

		private ICommand _cloneMacroCommand;
		private ObservableCollectionFast<MacroVM> macros = null;
		private readonly Kernel _kernel = null;
		private Subroom _subroom = null;
		private PhysicalRoom _physRoom = null;
		/// <summary>
		/// Defaults used unless the four-argument constructor supplies a platform and an editor.
		/// </summary>
		private readonly UtahPlatforms _platform = UtahPlatforms.RMR;
		private readonly CmdEditorSupported _editor = CmdEditorSupported.Basic;

		#endregion

		#region INavigate
		/// <inheritdoc />
		/// <remarks>
		/// INavigate implementation, handling macros within an audioconfig
		/// </remarks> 
		public void NavigateTo(ViewType viewType, params object[] payload)
		{
			// An empty payload, or a first item that is not an INavFileAuditPayload, leaves the
			// selection unchanged.
			if (payload.Length < 1)
			{
				return;
			}

			if (payload[0] is INavFileAuditPayload navFileAuditPayload)
			{
				foreach (MacroVM m in Macros)
				{
					// Names are compared exactly, case included. A macro is selected only when no
					// macro with that name is already selected, so with duplicate names the first
					// match, or an already selected namesake, stays selected.
					if (m.Name.Equals(navFileAuditPayload.ObjectName))
					{
						if(ValidMacroSelected)
						{
							if(!SelectedMacro.Name.Equals(m.Name))
							{
								SelectedMacro = m;
							}
						}
						else
						{
							SelectedMacro = m;
						}
					}
				}
			}

		}
		#endregion
	}

	/// <summary>
	/// Orders macros by Name through one NaturalComparer held for the comparer's lifetime.
	/// </summary>
	public class MacroSortComparer : IComparer<Macro>
    {
		NaturalComparer naturalComparer;
		public MacroSortComparer()
		{
			this.naturalComparer = new NaturalComparer();
		}
        public int Compare(Macro x, Macro y)
        {
			return naturalComparer.Compare(x.Name, y.Name);
        }
    }

	/// <summary>
	/// Wraps one Macro for the editor and builds its command view models on demand, taking the
	/// subroom, kernel, room, platform and editor from the owning MacroEditorFrameVM.
	/// </summary>
	public class MacroVM : ViewModelBase
	{
		#region ctor
		public MacroVM(MacroEditorFrameVM macroEditorVM, Macro macro)
		{
			this.macroEditorVM = macroEditorVM;
			this.macro = macro;
		}
		#endregion //ctor

		#region Helper Methods

		/// <summary>
		/// Gives each MacroCmdVM its position as its index, so index 0 pairs with the first binary
		/// command; all of them are added in one Reset.
		/// </summary>
		private void PopulateCommands()
		{
			List<MacroCmdVM> lmcvm = new List<MacroCmdVM>();
			int count = 0;
			foreach (CCommand c in macro.BinaryCommands)
			{
				lmcvm.Add(new MacroCmdVM(new MacroSubroomPair(macroEditorVM.Subroom, this.macro),
					count++, macroEditorVM.Kernel, macroEditorVM.PhysRoom, macroEditorVM.Platform, macroEditorVM.Editor));
			}

			commands.Reset(lmcvm);
		}
		#endregion // Helper Methods

		#region Public Properties

		public string Description
		{
			get
			{
				if (this.macro != null)
				{
					return this.macro.Description;
				}

				return null;
			}
			
			set
			{
				// Null is ignored, and no change notification is raised here; RaiseNameChange does
				// that for Name and Description.
				if (value != null)
				{
					if (this.macro != null)
					{
						this.macro.Description = value;
					}
				}
			}
		}

		public string Name
		{
			get
			{
				if (this.macro != null)
				{
					return this.macro.Name;
				}

				return null;
			}
			
			set
			{
				if (value != null)
				{
					if (this.macro != null)
					{
						this.macro.Name = value;
					}
				}
			}
		}

		/// <summary>
		/// Built and filled on first read. Later changes go through the add, delete and move
		/// handlers, which keep each CmdIndex equal to its position.
		/// </summary>
		public ObservableCollectionFast<MacroCmdVM> Commands
		{
			get
			{
				if (commands == null)
				{
					commands = new ObservableCollectionFast<MacroCmdVM>();

					// Populate it here
					// by fetching all of the different commands and storing 
					// a new MacroCmdVM in the overall collection.
					PopulateCommands(); 
				}
				return commands;
			}
		}

		public MacroCmdVM SelectedCmd
		{
			get
			{
				return this._selectedCmd;
			}
			
			set
			{
				// Raises a change on every assignment, even when the same command is set again.
				_selectedCmd = value;
					RaisePropertyChanged("SelectedCmd");
			}
		}

		public ICommand AddCmd
		{
			get
			{
				if (_addCommand == null)
				{
					_addCommand = new RelayCommand(
						param => this.ExecuteAddCommand(param),
						param => this.CanExecuteAddCommand(param)
					);
				}
				return _addCommand;
			}
		}

		public ICommand DeleteCmd
		{
			get
			{
				if (_deleteCommand == null)
				{
					_deleteCommand = new RelayCommand(
						param => this.ExecuteDeleteCommand(param),
						param => this.CanExecuteDeleteCommand(param)
					);
				}
				return _deleteCommand;
			}
		}

		public ICommand MoveUpCmd
		{
			get
			{
				if (_moveUpCmd == null)
				{
					_moveUpCmd = new RelayCommand(
						param => this.ExecuteMoveUpCommand(param),
						param => this.CanExecuteMoveCmdUp(param)
					);
				}
				return _moveUpCmd;
			}
		}

		public ICommand MoveDownCmd
		{
			get
			{
				if (_moveDownCmd == null)
				{
					_moveDownCmd = new RelayCommand(
						param => this.ExecuteMoveDownCommand(param),
						param => this.CanExecuteMoveCmdDown(param)
					);
				}
				return _moveDownCmd;
			}
		}

		public ICommand GuideMeCmd
		{
			get
			{
				if (_guideMeCmd == null)
				{
					_guideMeCmd = new RelayCommand(
						param => this.ExecuteGuideMeCommand(param),
						param => this.CanExecuteGuideMeCommand(param)
					);
				}
				return _guideMeCmd;
			}
		}

		public Macro Macro { get { return macro; } }

		#endregion

		#region Private ICommands

		private void ExecuteAddCommand(object e)
		{
			try
			{
				macro.AddCommand();
				// The new view model points at the last binary command, so it pairs with the model
				// entry only if AddCommand appends at the end.
				MacroCmdVM cmd = new MacroCmdVM(new MacroSubroomPair(macroEditorVM.Subroom, this.macro),
					macro.BinaryCommands.Count - 1, macroEditorVM.Kernel, macroEditorVM.PhysRoom, macroEditorVM.Platform, macroEditorVM.Editor);
				Commands.Add(cmd);
			}
			catch (Exception ex)
			{
				LoggerService.GetLogger().Error("[MacroeditorFrame][ExecuteAddCommand] Error {0} ", ex.ToString());
				throw;
			}
		}

		private void ExecuteDeleteCommand(object e)
		{
			if (this.macro != null && _selectedCmd != null)
			{
				// Removes the command from the model first. Every later view model's index then
				// drops by one while the deleted one is still in the list, and only then is it
				// removed. Example: with four commands and index 1 selected, the items at
				// positions 2 and 3 become 1 and 2.
				this.macro.RemoveCommand(_selectedCmd.CmdIndex);

				for (int i = _selectedCmd.CmdIndex + 1; i < Commands.Count; i++)
				{
					Commands[i].CmdIndex = i - 1;
				}

				Commands.Remove(_selectedCmd);
			}
		}
		private bool CanExecuteAddCommand(object e)
		{
			if (this.macro == null)
			{
				return false;
			}

			return true;
		}

		private bool CanExecuteDeleteCommand(object e)
		{
			if (this.macro == null)
			{
				return false;
			}

			if (_selectedCmd == null)
			{
				return false;
			}

			return true;
		}
		
		private bool CanExecuteMoveCmdDown(object param)
		{
			if (this.macro == null)
			{
				return false;
			}

			// Uses the list position, not CmdIndex, and allows any position but the last, so with
			// three commands positions 0 and 1 qualify.
			if (_selectedCmd != null)
			{
				int selIndex = this.commands.IndexOf(_selectedCmd);

				if (selIndex >= 0 && (this.commands.Count > 1) && (selIndex < (this.commands.Count - 1)))
				{
					return true;
				}
			}

			return false;
		}
		
		private bool CanExecuteMoveCmdUp(object param)
		{
			if (this.macro == null)
			{
				return false;
			}

			if (_selectedCmd != null)
			{
				// Allows indexes 1 through Count - 1, so the first command cannot move up.
				if ((_selectedCmd.CmdIndex < this.commands.Count) && (_selectedCmd.CmdIndex > 0))
				{
					return true;
				}
			}
			
			return false;
		}
		
		private bool CanExecuteGuideMeCommand(object param)
		{
			if (this.macro == null)
			{
				return false;
			}

			if (_selectedCmd != null)
			{
				if ((_selectedCmd.CmdIndex < this.commands.Count) && (_selectedCmd.CmdIndex >= 0))
				{
					return true;
				}
			}

			return false;
		}
		
		private void ExecuteMoveUpCommand(object param)
		{
			if (_selectedCmd != null)
			{
				// Swaps the CmdIndex values of the selected command and its predecessor, then
				// moves the model and the list. Example: the command at 2 becomes 1, the one at 1
				// becomes 2, then list position 2 moves to 1.
				int insertpoint = _selectedCmd.CmdIndex;

				// and assume that it's valid and can succeed
				Commands[insertpoint].CmdIndex = insertpoint - 1;
				Commands[insertpoint - 1].CmdIndex = insertpoint;

				macro.MoveCommand(insertpoint, false);
				Commands.Move(insertpoint, insertpoint - 1);

				// Raised again so that bindings on the selection update after the move.
				RaisePropertyChanged("SelectedCmd");
            }
		}
		
		private void ExecuteMoveDownCommand(object param)
		{
			if(_selectedCmd != null)
			{
				// Mirrors moving up: indexes are swapped with the next command, the model moves
				// with true, and the list item shifts one position later.
				int insertpoint = _selectedCmd.CmdIndex;

				Commands[insertpoint].CmdIndex = insertpoint + 1;
				Commands[insertpoint + 1].CmdIndex = insertpoint;

				macro.MoveCommand(insertpoint, true);
				Commands.Move(insertpoint, insertpoint + 1);

				RaisePropertyChanged("SelectedCmd");
			}
		}
		
		private void ExecuteGuideMeCommand(object param)
		{
			if (_selectedCmd != null)
			{
				// The previous status is kept so that a cancelled edit can restore it; on OK it is
				// not restored here.
				var savedCommandStatus = _selectedCmd.CommandStatus;
				_selectedCmd.CommandStatus = Common.Converters.EnumDescription.GetDescription(CmdEditorStatus.EditMode);

				View.CmdEditorDlg editor = new View.CmdEditorDlg(_selectedCmd.CommandText,
																 macroEditorVM.Kernel,
																 macroEditorVM.PhysRoom,
																 macroEditorVM.Platform, 
																 macroEditorVM.Editor,
																 new MacroSubroomPair(macroEditorVM.Subroom, this.macro),
																 null)
				{
					Owner = Application.Current.MainWindow
				};
				// The dialog receives the command text. Its Command is written back only when
				// DialogResult is true, and a null result counts as cancel.
				editor.ShowDialog();

				bool? dlgResult = editor.DialogResult;

				if (dlgResult.GetValueOrDefault())
				{
					_selectedCmd.CommandText = editor.Command;
					_selectedCmd.ForceCmdTextUpdate();
				}
				else
				{
					_selectedCmd.CommandStatus = savedCommandStatus;
				}

				editor?.Dispose();
			}
		}
		#endregion //Private Methods

		#region Public Methods

		/// <summary>
		/// The frame calls this on the selected macro after the edit dialog, so bindings pick up a
		/// changed name or description.
		/// </summary>
		internal void RaiseNameChange()
		{
			RaisePropertyChanged("Name");
			RaisePropertyChanged("Description");
		}

		/// <summary>
		/// Reading Commands builds the list if needed; then every command's text is forced to
		/// refresh.
		/// </summary>
		internal void RefreshCommands()
		{
			foreach (var mvm in Commands)
			{
				mvm.ForceCmdTextUpdate();
			}
		}

		#endregion

		#region Private Fields

		private ICommand _addCommand;
		private ICommand _deleteCommand;
		private ICommand _moveUpCmd;
		private ICommand _moveDownCmd;
		private ICommand _guideMeCmd;

		private MacroCmdVM _selectedCmd = default;
		private ObservableCollectionFast<MacroCmdVM> commands = null;
		private MacroEditorFrameVM macroEditorVM = null;
		private Macro macro = null;

		#endregion
    }

}
