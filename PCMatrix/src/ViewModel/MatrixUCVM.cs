/*
 * Backs the crosspoint matrix control. It builds a TNConfigVM for a subroom's audio configuration
 * or preset, exposes that object's labels and visible crosspoints for binding, and forwards mouse,
 * drag, scroll and key input to it. Selecting a label or a crosspoint fills the properties pane
 * with a channel, group or route editor, and a change to a channel's source or delivery rebuilds
 * the matrix and restores the selection. Zoom, sort order, paint mode and a per-configuration
 * dictionary of view filters are read from and written to the kernel wrapper's view state manager;
 * the filter dictionary is static, so every instance shares it. Each constructor resolves the
 * room, subroom and configuration, then the view filter, then the TNConfigVM, then calls Init to
 * hook its events, and subscribes kernel events that Dispose later removes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Common;
using Common.Collections;
using Common.Dialogs;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using Model.Interfaces;
using ModelDialogs.View;
using ModelDialogs.ViewModel;
using PCMatrix.Properties;
using PCViewFilterProj.View;
using PCViewFilterProj.ViewModel;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using Slf;

namespace PCMatrix.ViewModel
{
    public class MatrixUCVM : PersistentViewModel
    {
		#region Fields

		/// <summary>
		/// Keys under which the view state manager keeps this view's settings. The size and sort
		/// values are stored one above their combobox index, so a stored 0 means nothing was saved
		/// yet. The paint mode is stored as the PaintMode integer, and the filter dictionary is
		/// stored as an object.
		/// </summary>
		private const String MATRIX_SIZE_STATE = "MatrixViewSizeState";
		private const String MATRIX_CHANNEL_SORT_ORDER = "MatrixChannelSortOrder";
		private const String MATRIX_PAINT_MODE = "MatrixPaintMode";
		private const String MATRIX_VIEW_FILTER_DICTIONARY = "MatrixViewFilterDictionary";
		/// <summary>
		/// Side length of one crosspoint cell for each zoom level. The constructors pick one from
		/// the stored size state, and the view binds it through CrosspointHeightWidth.
		/// </summary>
		private const double LARGE_CROSSPOINT_HEIGHTWIDTH = 27;
		private const double MEDIUM_CROSSPOINT_HEIGHTWIDTH = 21;
		private const double SMALL_CROSSPOINT_HEIGHTWIDTH = 15;
		//The IRoutable id's selected within core stanza Plink's
		private List<uint> _miniMatrixInputChannelIDs;
		private List<uint> _miniMatrixOutputChannelIDs;
		private List<uint> _miniMatrixDeviceResourceIDs;
		//The component group id's selected within core stanza Plink
		private List<uint> _miniMatrixInputGroupIds;
		private List<uint> _miniMatrixOutputGroupIds;
		//Internal MixBlock ICollection within core stanza Plink
		private List<MixBlockEntry> _mixBlockEntries;
		//flag to set whether or not to include the current DeviceResources as Output objects within the internal matrix itself
		private Boolean _includeDevResourcesAsOutputs;
		//For the remote access flag
		private RmrProtocol_V10.ICommunicationManager _commMgr;
		//For property UI View flag
		private IKernelManager _kernelMgr;
		/// <summary>
		/// Resolved in the constructors. _subroom and _audioConfig are looked up from _physRoom by
		/// ID, and UpdateTarget replaces them when the target changes.
		/// </summary>
		private Model.Kernel _kernel;
		private IKernelWrapper _kernelWrapper;
		private PhysicalRoom _physRoom;
		private Subroom _subroom;
		private AudioConfiguration _audioConfig;
		/// <summary>
		/// The filter currently applied to the matrix. It is also the value stored for the current
		/// configuration in the shared dictionary, and ShowFilters hands it to the filter dialog's
		/// view model by reference.
		/// </summary>
		private PCViewFilter _viewFilter;
		/// <summary>
		/// Owns the matrix data: labels, visible crosspoints, cell selection and every crosspoint
		/// edit. Most members of this class read from it or delegate to it, and UpdateTarget may
		/// replace it with a new instance.
		/// </summary>
		private TNConfigVM _configVM;
		/// <summary>
		/// Stays null for the audio configuration constructors, and IsAudioConfigMode reports
		/// exactly that.
		/// </summary>
		private Preset _preset;
		private readonly bool _isControlMode;
		
		private bool _isMacroRecordMode;
		/// <summary>
		/// Set only by the first constructor, and only when input or device-resource ID lists are
		/// passed. Output and group ID lists alone do not turn it on.
		/// </summary>
		private readonly bool _miniMatrixMode;
		/// <summary>
		/// Shared by every instance because it is static. It maps an audio configuration ID to its
		/// saved view filter, and InitFilterDictionary replaces it with the copy held by the view
		/// state manager.
		/// </summary>
		private static Dictionary<UInt32, PCViewFilter> _configFilterVMDictionary = new Dictionary<UInt32, PCViewFilter>();

		// Paint, Copy, Select mode variables
		private bool _selectionPaintMode;
		/// <summary>
		/// Filled from the stored mode by RestorePaintMode. Each setter writes its mode to view
		/// state only when set to true, so clearing a flag does not change what is stored.
		/// </summary>
		private bool _togglePaintMode;
		private bool _copyPaintMode;

		//Matrix Mode variables
		enum MatrixMode
		{
			AudioConfiguration,
			Preset
		}
		/// <summary>
		/// Chooses which TNConfigVM constructor UpdateTarget uses, and which flag the legend dialog
		/// receives.
		/// </summary>
		private MatrixMode _matrixMode;
		//End Mode variables

		private int _selectedInputIndex;
		/// <summary>
		/// A value of -1 means no row or column is selected. Every constructor ends by resetting
		/// both to -1.
		/// </summary>
		private int _selectedOutputIndex;

		//Zoom combobox, 3 items "Small, Medium, Large"
		private List<string> _zoomCBItems;
		/// <summary>
		/// Ranges over 0, 1 and 2, matching the Small, Medium and Large items of ZoomCBItems.
		/// </summary>
		private int _zoomSelectedIndex;

		//sort Combobox 2 items "Alphabetic, Custom"
		private int _sortSelectedIndex;
		private List<string> _sortCBItems;

		/// <summary>
		/// Starts as BySubrooms in every constructor. Changing it through ConfigGroupingMode
		/// refreshes the matrix.
		/// </summary>
		private EConfigGroupingMode _configGroupingMode;

		//Commands for menu
		private RelayCommand _showFiltersCommand;
		private RelayCommand _clearAllFiltersCommand;
		private RelayCommand _showLegendCommand;
		private RelayCommand _clearMatrixCommand;
		

		//Change Size Mode Of Matrix
		private double _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;


		private readonly int _selectedPaintModeIndex;

		/// <summary>
		/// The properties pane content. Each selection path clears it before adding a single
		/// editor, and ClearPropertyViewObject disposes the data context of element 0 before
		/// clearing.
		/// </summary>
		private ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();

		// fields for intelligent Properties Pane behavior according to UI mock-ups
		private int _lastSelectedInputChannelIndex = -1;
		/// <summary>
		/// Remember the index whose editor the pane was last built for, or the index held before a
		/// -1 reset. Setting that same index again only re-raises the change instead of rebuilding.
		/// Writing -1 forces the next selection on that side to rebuild the pane.
		/// </summary>
		private int _lastSelectedOutputChannelIndex = -1;
		/// <summary>
		/// Backing value for IsExpanded. The getter overrides it to false whenever the pane is
		/// empty.
		/// </summary>
		private bool _isExpanded;

		//Draging Variables
		private static int _lastPaintInput = -1;
		/// <summary>
		/// The cell reached by the last paint drag step. It is static, so all instances share it.
		/// Mouse down and mouse up reset it to -1 so that a new drag does not skip its first cell.
		/// </summary>
		private static int _lastPaintOutput = -1;

		/// <summary>
		/// The group or channel whose PropertyChanged is currently hooked to
		/// PropertyChannelVM_PropertyChanged. It is kept so that GetPropertyControl can unhook it
		/// before building the next editor.
		/// </summary>
		private PropertyListGroupVM _currentPropertyListGroupVM;
		private IWPropertyChannel _currentPropChannel;
		#endregion

		#region Properties

		public List<String> ZoomCBItems
		{
			get
			{
				// Built on first read and cached. The item order Small, Medium, Large gives the
				// meaning of indices 0, 1 and 2.
				if (_zoomCBItems == null)
				{
					_zoomCBItems = new List<String> { Resources.Small, Common.Properties.Resources.Medium, Resources.Large };
				}

				return _zoomCBItems;
			}
		}

		public int SelectedZoomIndex
		{
			get { return _zoomSelectedIndex; }
			set
			{
				_zoomSelectedIndex = value;

				// Persists index + 1 so the value lines up with MatrixSizeMode. For example, index
				// 1 (Medium) is stored as 2, which the constructors map back to index 1 and a
				// 21-unit cell. The cell size itself is set separately, through
				// CrosspointHeightWidth.
				_kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_SIZE_STATE, value + 1);
			}
		}

		//2 Item List of Alphabetical/Custom
		public List<String> SortCBItems
		{
			get
			{
				if (_sortCBItems == null)
				{
					// Items are the EChannelSortBy descriptions. SelectedSortIndex treats index 0
					// as Alphanumeric and any other index as Device_ConnectorIndex.
					_sortCBItems = CommonMethods.GetEnumDescriptions(typeof(EChannelSortBy));
				}

				return _sortCBItems;
			}
		}

		public int SelectedSortIndex
		{
			get { return _sortSelectedIndex; }
			set
			{
				// An unchanged value is ignored, so a rebind does not trigger a full matrix
				// reload.
				if (_sortSelectedIndex != value)
				{
					_sortSelectedIndex = value;

					//set the current sort value in the state manager
					if (_isMacroRecordMode == false)
					{
						// Skipped while a macro is recorded. In that mode the new order applies to
						// this view and to the RoomViewer sort order, but it does not become the
						// stored default.
						_kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_CHANNEL_SORT_ORDER, value + 1);
					}

					//Update Sort Order on RoomViewer device block
					_configVM.MatrixSortOrder = _sortSelectedIndex == 0
						? EChannelSortBy.Alphanumeric
						: EChannelSortBy.Device_ConnectorIndex;

					// The reload reinitializes the configuration, so the labels come back in the
					// new order.
					RefreshMatrix();
				}
			}
		}
		public bool ShowBackgroundCrosspoints
		{
			set
			{
				// Write-only; the value goes straight to the configuration view model.
				_configVM.ShowBackgroundCrosspoints = value;
			}
		}

		/// <summary>
		/// Assigned once in each constructor: from the isControlMode argument, from Runtime edit
		/// mode, or false for a preset.
		/// </summary>
		public bool IsControlMode { get; }

		/// <summary>
		/// The list of input matrix labels (audio display...does not include group or spacer labels)
		/// </summary>
		public List<MatrixLabelVM> InputLabels
		{
			get
			{
				return _configVM.InputLabels;
			}
		}

		/// <summary>
		/// The list of output matrix labels (audio display...does not include group or spacer labels)
		/// </summary>
		public List<MatrixLabelVM> OutputLabels
		{
			get
			{
				return _configVM.OutputLabels;
			}
		}

		/// <summary>
		/// The list of crosspoint cell images to display (does not include group or spacer crosspoints)
		/// </summary>
		public ConcurrentObservableCollection<CompositeCrosspointVM> Cells
		{
			// Returns the configuration view model's live collection. RefreshMatrix and
			// VisibleCellsAddedHandler raise "Cells" so the view rebinds after a reload or after
			// cells are added.
			get
			{
				
						return _configVM.VisibleCrosspoints;
				
			}
		}

		/// <summary>
		/// The selecte Observer..
		/// </summary>
		public int SelectedInputIndex
		{
			get { return _selectedInputIndex; }
			set
			{
				// Deselecting with -1 leaves the pane alone and remembers the old index, so
				// setting it back later takes the short path below.
				if (value == -1)
				{
					_lastSelectedInputChannelIndex = _selectedInputIndex;
					_selectedInputIndex = value;
				}
				else if (value == _lastSelectedInputChannelIndex)
				{
					_selectedInputIndex = value;
					RaisePropertyChanged("SelectedInputIndex");
				}
				else
				{
					// Don't do null crosspoint simulated clicks for doing things like defining inputs groups by just highlighting the row (empty view)
					if (_selectedInputIndex == value && _selectedPropertiesUC.Count > 0 && _lastSelectedInputChannelIndex != -1)
					{
						return;
					}

					// Rebuild path: any crosspoint selection is dropped and the old editor is
					// disposed before the new one is made.
					_configVM.ClearCellSelection();

					ClearPropertyViewObject();

					_selectedPropertiesUC.Clear();
					RaisePropertyChanged("SelectedPropertiesUC");

					_selectedInputIndex = value;
					_lastSelectedInputChannelIndex = value;

					if (value != -1)
					{
						//input is always a channel
						var inputToView = _configVM.InputLabels;

						if (inputToView == null)
						{
							return;
						}

						// Group labels get a group editor keyed by the component group's ID.
						// Channel labels get an editor whose type GetPropertyType picks from the
						// routable type, and the pane stays empty when it returns null.
						if (inputToView[_selectedInputIndex].IsGroupLabel)
						{
							//Don't set edit properties for GRC or Breakout
							if (inputToView[_selectedInputIndex].RoutableType != ERoutableType.GRCInput
								&& inputToView[_selectedInputIndex].RoutableType != ERoutableType.BreakoutInput)
							{
								// The pane now shows an input editor. Clearing the output memory
								// makes the next output selection rebuild the pane, because the
								// early-return test in the output setter requires that memory to
								// be set.
								_lastSelectedOutputChannelIndex = -1;

								_selectedPropertiesUC.Add(GetPropertyControl(
									false,
									inputToView[_selectedInputIndex].CompGroup.ID,
									null));
							}
						}
						else
						{
							Type t = GetPropertyType(inputToView[_selectedInputIndex].Routable);

							if (null != t)
							{
								_lastSelectedOutputChannelIndex = -1;

								_selectedPropertiesUC.Add(GetPropertyControl(true, inputToView[_selectedInputIndex].Routable.ID, t));
							}
						}
					}

					// The pane content changed. IsExpanded depends on the pane count, so it is
					// re-raised together with both indices.
					RaisePropertyChanged("IsExpanded");
					RaisePropertyChanged("SelectedPropertiesUC");
					RaisePropertyChanged("SelectedInputIndex");
					RaisePropertyChanged("SelectedOutputIndex");
				}
			}
		}

		/// <summary>
		/// the selected output index for the output label to display
		/// </summary>
		public int SelectedOutputIndex
		{
			get { return _selectedOutputIndex; }
			set
			{
				if (value == -1)
				{
					_lastSelectedOutputChannelIndex = _selectedOutputIndex;
					_selectedOutputIndex = value;
				}
				else if (value == _lastSelectedOutputChannelIndex)
				{
					_selectedOutputIndex = value;
					RaisePropertyChanged("SelectedOutputIndex");
				}
				else
				{
					// Don't do null crosspoint simulated clicks for doing things like defining inputs groups by just highlighting the row (empty view)
					if (_selectedOutputIndex == value && _selectedPropertiesUC.Count > 0 && _lastSelectedOutputChannelIndex != -1)
					{
						return;
					}

					// Mirrors the input setter. Resetting the input memory below likewise makes
					// the next input selection rebuild the pane.
					_configVM.ClearCellSelection();

					ClearPropertyViewObject();

					_selectedOutputIndex = value;
					_lastSelectedOutputChannelIndex = value;

					if (value == -1)
					{
						return;
					}

					//output could be either channel or group!
					var outputToView = _configVM.OutputLabels;

					if (outputToView == null)
					{
						return;
					}

					// Group labels get a group editor unless their type is GRCInput or
					// BreakoutInput, the same exclusion as on the input side.
					if (outputToView[_selectedOutputIndex].IsGroupLabel)
					{
						//Don't set edit properties for GRC or Breakout
						if (outputToView[_selectedOutputIndex].RoutableType != ERoutableType.GRCInput
							&& outputToView[_selectedOutputIndex].RoutableType != ERoutableType.BreakoutInput)
						{
							_lastSelectedInputChannelIndex = -1;

							_selectedPropertiesUC.Add(GetPropertyControl(
								false,
								outputToView[_selectedOutputIndex].CompGroup.ID,
								null));
						}
					}
					else
					{
						Type t = GetPropertyType(outputToView[_selectedOutputIndex].Routable);

						if (null != t)
						{
							_lastSelectedInputChannelIndex = -1;

							_selectedPropertiesUC.Add(GetPropertyControl(true, outputToView[_selectedOutputIndex].Routable.ID, t));
						}
					}

					RaisePropertyChanged("IsExpanded");
					RaisePropertyChanged("SelectedPropertiesUC");
					RaisePropertyChanged("SelectedOutputIndex");
					RaisePropertyChanged("SelectedInputIndex");
				}
			}
		}

		/// <summary>
		/// Config Grouping mode 
		/// </summary>
		public EConfigGroupingMode ConfigGroupingMode
		{
			set
			{
				// A different mode reloads the matrix; the same mode does nothing.
				if (value != _configGroupingMode)
				{
					_configGroupingMode = value;

					RefreshMatrix();
				}
			}
		}

		/// <summary>
		/// The number of inputs 
		/// </summary>
		public int InputCount
		{
			get
			{
				return _configVM.InputLabels.Count;
			}
		}

		/// <summary>
		/// The number of outputs 
		/// </summary>
		public int OutputCount
		{
			get { return _configVM.OutputLabels.Count; }
		}

		/// <summary>
		/// The number of items to display in matrix
		/// Used for binding VisiualVisibility AND IsEnabled on Matrix Control 
		/// </summary>
		public bool HaveAMatrix
		{
			get
			{
				// Null-conditional counts make a missing label list compare as false. The matrix
				// then counts as absent instead of throwing.
				return _configVM.InputLabels?.Count > 0 && _configVM.OutputLabels?.Count > 0;
			}
		}

		/// <summary>
		/// Tells whether there are filters applied to the matrix or not
		/// </summary>
		public bool MatrixIsFiltered
		{
			// True while the active filter hides anything. ClearAllFilters and
			// FilterChangedEventHandler raise this after changing the filter.
			get { return !_configVM.ActiveViewFilter.NoItemsFiltered(); }
		}

		/// <summary>
		/// The background color for all cells .. should probably come from the cell view model class
		/// </summary>
		public Brush CellBackgroundColor
		{
			get
			{
				// Looked up in the application's resource dictionary on every read, not cached.
				return (Brush)Application.Current.Resources["Matrix.Cell.NonAEC.BackgroundBrush"];
			}
		}

		public int LowerButtonRowHeight
		{
			get { return 40; }
		}

		/// <summary>
		/// The width of the list padding 
		/// </summary>
		public int InputListPaddingWidth
		{
			get { return 15; }
		}

		/// <summary>
		/// the width of the width spacer 
		/// </summary>
		public int InputListSpacerWidth
		{
			get { return 1; }
		}

		/// <summary>
		/// Sets the scroll bar for horizontal scrolling
		/// </summary>
		public ScrollBarVisibility HorizontalScrollBarVisiblity
		{
			get
			{
				return ScrollBarVisibility.Auto;
			}
		}

		public Visibility AECModeActiveVisibility
		{
			get
			{
					return Visibility.Hidden;
			}
		}
		public Visibility FilterButtonsVisible
		{
			get
			{
				// Hidden until a view filter exists. InitFilterDictionary, which every constructor
				// calls, creates or loads one.
				if (_viewFilter == null)
				{
					return Visibility.Hidden;
				}

				return Visibility.Visible;
			}
		}

		public double CrosspointHeightWidth
		{
			get { return _crosspointHeightWidth; }
			set
			{
				// Raising the change lets the grid lay itself out at the new cell size. The
				// constructors use 15, 21 or 27.
				_crosspointHeightWidth = value;
				RaisePropertyChanged("CrosspointHeightWidth");
			}
		}

		public bool IsExpanded
		{
			get
			{
				// An empty pane is reported as collapsed even if it was expanded before being
				// cleared, and the stored flag is reset to match.
				if (_selectedPropertiesUC.Count == 0)
				{
					_isExpanded = false;
				}

				return _isExpanded;
			}
			set
			{
				if (_isExpanded != value)
				{
					_isExpanded = value;

					// Collapsing resets the configuration's scroll window to zeros and returns
					// without raising a change; only expanding notifies the view.
					if (!_isExpanded)
					{
						_configVM.ScrollChangedHandler(0, 0, 0, 0);
						return;
					}

					RaisePropertyChanged("IsExpanded");
				}
			}
		}

		public ObservableCollection<UIElement> SelectedPropertiesUC
		{
			get { return _selectedPropertiesUC; }
			set
			{
				_selectedPropertiesUC = value;
				RaisePropertyChanged("SelectedPropertiesUC");
			}
		}

		///Say if Configuration is Audio (VS Press Mode)
		public bool IsAudioConfigMode
		{
			// True for the two audio configuration constructors. The preset constructor, and
			// UpdateTarget called with a preset, set _preset and make this false.
			get { return _preset == null; }
				
		}
		
		public Visibility ClearAllCrosspointsEnabled
		{
			get
			{
				return Visibility.Visible;
			}
		}

		public Visibility MiniMatrixMode
		{
			// The view uses Collapsed in mini-matrix mode and Visible otherwise.
			get { return _miniMatrixMode == true ? Visibility.Collapsed : Visibility.Visible; }
		}

		//Show and enabled binding
		public Visibility ScrollViewerVisibility
		{
			get
			{
				// Follows HaveAMatrix: hidden while either label list is empty or missing.
				return HaveAMatrix == true ? Visibility.Visible : Visibility.Hidden;
			}
		}

		/// <summary>
		/// Filled only by the first constructor; the other constructors leave it null.
		/// </summary>
		public List<String> PaintCBItems { get;}
        
		public bool SelectionPaintMode
		{
			get { return _selectionPaintMode; }
			set {
				// Only a true value is written, as PaintMode.SelectionMode. RestorePaintMode reads
				// it back when a view is next constructed.
				_selectionPaintMode = value;
				if (_selectionPaintMode)
				{
					_kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.SelectionMode);
					
				}
			}
		}

		public bool TogglePaintMode
		{
			get { return _togglePaintMode; }
			set
			{
				_togglePaintMode = value;
				if (_togglePaintMode)
				{
					_kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.ToggleMode);
					
				}
			}
		}

		public bool CopyPaintMode
		{
			get { return _copyPaintMode; }
			set
			{
				_copyPaintMode = value;
				if (_copyPaintMode)
				{
					_kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.CopyMode);
					
				}
			}
		}

 
		/// <summary>
		/// Values match the stored size state: None (0) when nothing is stored, then Small, Medium
		/// and Large as zoom index + 1.
		/// </summary>
		private enum MatrixSizeMode
		{
			None,
			Small,
			Medium,
			Large
		}
		/// <summary>
		/// Stored directly as its integer. RestorePaintMode treats None like SelectionMode.
		/// </summary>
		private enum PaintMode
		{
			None,
			SelectionMode,
			ToggleMode,
			CopyMode
		}

		private ICommand initNameEditCommand;
		public ICommand InitNameCommand
		{
			get
			{
				if (initNameEditCommand == null)
				{
					// Created on first use and cached. CanExecute rules out parameters that are
					// not labels, and renaming in control mode and macro record mode.
					initNameEditCommand = new RelayCommand(param => this.ExecuteInitNameCommand(param), param => this.CanExecuteInitName(param));
				}
				return initNameEditCommand;
			}
		}
		
		private void ExecuteInitNameCommand(object param)
		{
			var clickedLabel = param as MatrixLabelVM;
			// Hands off to the clicked label's own edit command with the same parameter.
			clickedLabel.NameEditCommand.Execute(param);
		}

		private bool CanExecuteInitName(object param)
		{
			return (param is MatrixLabelVM) && IsControlMode == false && _isMacroRecordMode == false;
		}

		private ICommand _ExitNameEditCommand;
		public ICommand ExitNameEditCommand
		{
			get
			{
				if (_ExitNameEditCommand == null)
				{
					_ExitNameEditCommand = new RelayCommand(param => this.ExecuteExitNameEditCommand(param), param => this.CanExecuteExitNameEditCommand(param));
				}
				return _ExitNameEditCommand;
			}
		}

		private bool CanExecuteExitNameEditCommand(object param)
		{
			return (param is MatrixLabelVM);
		}

		private void ExecuteExitNameEditCommand(object param)
		{
			// Tells the configuration view model that label editing ended. The label parameter is
			// used only to enable the command.
			this._configVM.AnnounceEditRelease();
		}

		//Commands for menu
		public ICommand ClearMatrixCommand
		{
			get
			{
				if (_clearMatrixCommand == null)
				{
					// Enabled only while the configuration has crosspoints and no macro is being
					// recorded. ClearMatrix still asks the user to confirm.
					_clearMatrixCommand =
						new RelayCommand(param => this.ClearMatrix(), param => _configVM.HasCrosspoints() && _isMacroRecordMode == false);
				}

				return _clearMatrixCommand;
			}
		}

		public ICommand ShowLegendCommand
		{
			get
			{
				if (_showLegendCommand == null)
				{
					_showLegendCommand = new RelayCommand(param => this.ShowLegend(), param => true);
				}
				return _showLegendCommand;
			}
		}

		public ICommand ShowFiltersCommand
		{
			get
			{
				if (_showFiltersCommand == null)
				{
					_showFiltersCommand = new RelayCommand(param => this.ShowFilters(), param => true);
				}
				return _showFiltersCommand;
			}
		}


		public ICommand ClearAllFiltersCommand
		{
			get
			{
				if (_clearAllFiltersCommand == null)
				{
					// Enabled while the active filter hides something, which is the same test
					// MatrixIsFiltered uses.
					_clearAllFiltersCommand =
						new RelayCommand(param => this.ClearAllFilters(), param => _configVM.ActiveViewFilter.NoItemsFiltered() == false);
				}
				return _clearAllFiltersCommand;
			}
		}


		#endregion

		#region Methods

		public MatrixUCVM(ICommunicationManager commMgr,IKernelManager kernelMgr, Model.Kernel kernel, IKernelWrapper kernelWrapper, PhysicalRoom physRoom,
			UInt32 subroomID, UInt32 audioConfigID, PCViewFilter viewFilter,List<uint> inputIDs = null, List<uint> outputIDs = null,
			List<uint> devResourceIDs = null, List<MixBlockEntry> mixBlockEntries = null, Boolean includeDevResourcesAsOutputs = true,
			List<uint> inputGroupIds = null, List<uint> OutputGroupIds = null, Boolean isMacroRecordMode = false, bool isControlMode = false)
		{
			// Mini-matrix mode depends only on input or device-resource ID lists; every ID list is
			// still handed to TNConfigVM below.
			_miniMatrixMode = inputIDs != null || devResourceIDs != null;
			_miniMatrixInputChannelIDs = inputIDs;
			_miniMatrixOutputChannelIDs = outputIDs;

			_miniMatrixInputGroupIds = inputGroupIds;
			_miniMatrixOutputGroupIds = OutputGroupIds;

			_miniMatrixDeviceResourceIDs = devResourceIDs;
			_mixBlockEntries = mixBlockEntries;
			_includeDevResourcesAsOutputs = includeDevResourcesAsOutputs;

			//setting matrix mode for audio config...show the intersection of the audio config as the destinations
			//the audio configuration provide the devices (dires) sound source and dest inputs and outputs that may be routed together
			_matrixMode = MatrixMode.AudioConfiguration;


			_commMgr = commMgr;
			_kernelMgr = kernelMgr;
			_kernel = kernel;
			_kernelWrapper = kernelWrapper;

			//Needed to ensure that channel names reflect any dante name changes.
			_kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;

			_isMacroRecordMode = isMacroRecordMode;

			_physRoom = physRoom;
			_subroom = _physRoom.GetSubroom(subroomID);
			_audioConfig = _subroom.GetAudioConfiguration(audioConfigID);

			//get the current matrix sort order
			_sortSelectedIndex = _kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_CHANNEL_SORT_ORDER);
			//adjust from 1 based to 0 based  (1-alphabetical, 2-custom)
			if (_sortSelectedIndex == 0)
			{
				// The stored value is 1-based, and 0 means nothing was saved. With nothing saved,
				// a non-zero DefaultChannelSortOrder setting selects index 1 and zero selects
				// index 0.
				_sortSelectedIndex = (int)ConsolePreferences.Properties.Settings.Default.DefaultChannelSortOrder != 0 ? 1 : 0;
			}
			else
			{
				// For example, a stored 2 becomes index 1, which is Device_ConnectorIndex.
				_sortSelectedIndex--;
			}

			//Paint Mode Items Of ComboBox
			this.PaintCBItems = new List<string> { Resources.PaintModeAdd, Resources.PaintModeIncrement, Resources.PaintModeDelete };
			this.RaisePropertyChanged("SelctedPaintModeIndex");
			this.RaisePropertyChanged("PaintCBItems");

            // Must run before TNConfigVM is built, because it sets the _viewFilter that TNConfigVM
            // receives. It reads _audioConfig, _physRoom, _subroom and _kernelWrapper, which are
            // all assigned above.
            InitFilterDictionary();

			// Receives the mini-matrix ID lists and mix block entries. The object initializer sets
			// MatrixSortOrder before Init loads the configuration.
			_configVM = new TNConfigVM(kernel, _kernelWrapper, _viewFilter,
				_physRoom, _subroom.ID, _audioConfig, isControlMode, inputIDs, outputIDs, devResourceIDs,
				 inputGroupIds, OutputGroupIds, mixBlockEntries, _includeDevResourcesAsOutputs)
				{
					//set the current sort order
					MatrixSortOrder = _sortSelectedIndex == 0 ? EChannelSortBy.Alphanumeric : EChannelSortBy.Device_ConnectorIndex
				};
			// Init loads the configuration and hooks SelectedItemChanged and VisibleCellsAdded.
			// RefreshMatrix calls it again on every reload.
			Init();

			//if have filtered groups and showgroups is not checked then do not show groups 
			if (_viewFilter.HasBeenUnCheckedShowGroups && _configVM.HasGroups())
			{
				// Applies to the current filter the Show Groups rule that InitFilterDictionary
				// applies to every stored filter, but judges groups by the configuration view
				// model's HasGroups. With no groups, the unchecked flag is cleared and groups are
				// shown.
				_viewFilter.ShowGroups = false;
			}
			else
			{
				if (!_configVM.HasGroups())
				{
					_viewFilter.HasBeenUnCheckedShowGroups = false;
				}
				_viewFilter.ShowGroups = true;
			}
            // PAINT selector

            RestorePaintMode();

			_preset = null;
			IsControlMode = isControlMode;

			// Read without a default, so an unsaved value (0, None) is handled like Small. For
			// example, a stored 3 gives zoom index 2 and a 27-unit cell.
			switch ((MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE))
			{
				case MatrixSizeMode.None:
				case MatrixSizeMode.Small:
					_zoomSelectedIndex = 0;
					_crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
					break;
				case MatrixSizeMode.Medium:
					_zoomSelectedIndex = 1;
					_crosspointHeightWidth = MEDIUM_CROSSPOINT_HEIGHTWIDTH;
					break;
				case MatrixSizeMode.Large:
					_zoomSelectedIndex = 2;
					_crosspointHeightWidth = LARGE_CROSSPOINT_HEIGHTWIDTH;
					break;
			}


			// No row or column is selected until the user clicks.
			_selectedInputIndex = -1;
			_selectedOutputIndex = -1;

			_configGroupingMode = EConfigGroupingMode.BySubrooms;

			// Only plan kernel wrappers are subscribed to SyncCompletedEvt, and Dispose checks the
			// same condition before unsubscribing.
			if (_kernelWrapper.KernelWrapperType == EKernelWrapperType.Plan)
			{
				_kernelWrapper.SyncCompletedEvt += PlanKernelWrapper_SyncCompletedEvt;
			}

			// Device and Plink device deletions refresh the matrix; the handlers ignore additions.
			_kernel.DeviceAddDeleteEvt += Kernel_DeviceAddDeleteEvt;
			_kernel.PlinkDeviceAddDeleteEvt += Kernel_PlinkDeviceAddDeleteEvt;
		}

		public MatrixUCVM(IKernelManager kernelMgr, UInt32 physRoomID, UInt32 subroomID, UInt32 audioConfigID, UInt32 editMode)
		{
			_kernelMgr = kernelMgr;

            //setting matrix mode for audio config...show the intersection of the audio config as the destinations
            //the audio configuration provide the devices (dires) sound source and dest inputs and outputs that may be routed together
            _matrixMode = MatrixMode.AudioConfiguration;

			// The raw edit mode value is cast to the protocol enum. Normal uses the active kernel
			// wrapper, and every other mode uses the running-values wrapper.
			RmrProtocol_V10.EEditMode localEditMode = (RmrProtocol_V10.EEditMode) editMode;

			switch (localEditMode)
			{
				case RmrProtocol_V10.EEditMode.Normal:
					_kernelWrapper = kernelMgr.ActiveKernelWrapper;
					break;

				default:
					_kernelWrapper = kernelMgr.RunningValuesWrapper;
					break;
			}

			// The kernel comes from the chosen wrapper, so the room lookup below uses running
			// values unless the mode is Normal.
			_kernel = _kernelWrapper.TheKernel;

			//Needed to ensure that channel names reflect any dante name changes.
			_kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;

			// MacroRecord sets the macro flag here and Runtime sets control mode below. This
			// constructor does not assign _commMgr or the sort index.
			_isMacroRecordMode = localEditMode == RmrProtocol_V10.EEditMode.MacroRecord;

			_physRoom = _kernel.GetPhysicalRoom(physRoomID);
			_subroom = _physRoom.GetSubroom(subroomID);
			_audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
			
			IsControlMode = localEditMode == RmrProtocol_V10.EEditMode.Runtime;

			// As in the first constructor, the filter must exist before TNConfigVM is built.
			InitFilterDictionary();

			// Built without mini-matrix ID lists or mix block entries.
			_configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter,
				_physRoom,  _subroom.ID, _audioConfig, IsControlMode);

            Init();
			_preset = null;

			// The size is read with Small as the default, then mapped to zoom index and cell size
			// the same way as in the first constructor.
			switch ((MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateIntDef(MATRIX_SIZE_STATE, (int)MatrixSizeMode.Small))
			{
				case MatrixSizeMode.None:
				case MatrixSizeMode.Small:
					_zoomSelectedIndex = 0;
					_crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
					break;
				case MatrixSizeMode.Medium:
					_zoomSelectedIndex = 1;
					_crosspointHeightWidth = MEDIUM_CROSSPOINT_HEIGHTWIDTH;
					break;
				case MatrixSizeMode.Large:
					_zoomSelectedIndex = 2;
					_crosspointHeightWidth = LARGE_CROSSPOINT_HEIGHTWIDTH;
					break;
			}
			

            // PAINT selector

            RestorePaintMode();

            _selectedInputIndex = -1;
			_selectedOutputIndex = -1;

			_configGroupingMode = EConfigGroupingMode.BySubrooms;

			if (_kernelWrapper.KernelWrapperType == EKernelWrapperType.Plan)
			{
				_kernelWrapper.SyncCompletedEvt += PlanKernelWrapper_SyncCompletedEvt;
			}

			_kernel.DeviceAddDeleteEvt += Kernel_DeviceAddDeleteEvt;
			_kernel.PlinkDeviceAddDeleteEvt += Kernel_PlinkDeviceAddDeleteEvt;
		}
        
		public MatrixUCVM(Model.Kernel kernel, IKernelWrapper kernelWrapper, PhysicalRoom physRoom,
                UInt32 subroomID, UInt32 backgroundAudioConfigID, PCViewFilter viewFilter, UInt32 presetID, bool aecRefMode = false)
		{
			//this would be for a press instance Use the passed in physroom with flow definition and matrix definitions
			_matrixMode = MatrixMode.Preset;			
			_kernel = kernel;
			_kernelWrapper = kernelWrapper;
			_physRoom = physRoom;
			_subroom = _physRoom.GetSubroom(subroomID);
			_audioConfig = null;
			// With no background configuration ID, _audioConfig stays null, and
			// InitFilterDictionary files the filter under the matching key.
			if (backgroundAudioConfigID != 0)
			{
				_audioConfig = _subroom.GetAudioConfiguration(backgroundAudioConfigID);
			}

			InitFilterDictionary();
			IsControlMode = false;
			// Resolved before the configuration view model so it can be passed in. Preset mode
			// also makes UpdateTarget rebuild with it.
			_preset = _subroom.GetPreset(presetID);

			// Every ID list is null, control mode is false, and the preset goes last. UpdateTarget
			// repeats this argument list in Preset mode.
			_configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter,
				_physRoom, _subroom.ID, _audioConfig, false, null, null, null, null, null, null, true, _preset);

			Init();


			switch ((MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateIntDef(MATRIX_SIZE_STATE, (int)MatrixSizeMode.Small))
			{
				case MatrixSizeMode.None:
				case MatrixSizeMode.Small:
					_zoomSelectedIndex = 0;
					_crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
					break;
				case MatrixSizeMode.Medium:
					_zoomSelectedIndex = 1;
					_crosspointHeightWidth = MEDIUM_CROSSPOINT_HEIGHTWIDTH;
					break;
				case MatrixSizeMode.Large:
					_zoomSelectedIndex = 2;
					_crosspointHeightWidth = LARGE_CROSSPOINT_HEIGHTWIDTH;
					break;
			}

            // PAINT selector

            RestorePaintMode();

            _selectedInputIndex = -1;
			_selectedOutputIndex = -1;

			_configGroupingMode = EConfigGroupingMode.BySubrooms;

			if (_kernelWrapper.KernelWrapperType == EKernelWrapperType.Plan)
			{
				_kernelWrapper.SyncCompletedEvt += PlanKernelWrapper_SyncCompletedEvt;
			}

			_kernel.DeviceAddDeleteEvt += Kernel_DeviceAddDeleteEvt;
			_kernel.PlinkDeviceAddDeleteEvt += Kernel_PlinkDeviceAddDeleteEvt;
		}

		/// <summary>
		/// Loads the shared filter dictionary from view state and picks or creates the filter for
		/// the current configuration. It gives that filter the current device list, writes the
		/// entry back, reapplies the Show Groups rule to every stored filter, and saves the
		/// dictionary again.
		/// </summary>
		private void InitFilterDictionary()
        {
			// A preset without a background configuration has no audio configuration and uses ID 0.
			UInt32 configID = _audioConfig != null ? _audioConfig.ID : 0;
			_configFilterVMDictionary = (Dictionary<UInt32, PCViewFilter>)_kernelWrapper.ViewStateMgr.GetStateObjectDef(MATRIX_VIEW_FILTER_DICTIONARY, _viewFilter);
			// Nothing stored yet, so a new dictionary is started with a fresh filter.
			if (_configFilterVMDictionary == null)
			{
				_configFilterVMDictionary = new Dictionary<uint, PCViewFilter>();
				_viewFilter = new PCViewFilter();
				_viewFilter.InitializeDevices(_kernel.GetAllDevicesByStackOrder());
			}
			else
			{
				// A configuration with no saved entry gets a new filter. In both branches the
				// filter is given the kernel's devices in stack order.
				_configFilterVMDictionary.TryGetValue(configID, out _viewFilter);
				if (_viewFilter == null)
				{
					_viewFilter = new PCViewFilter();
				}
				_viewFilter.InitializeDevices(_kernel.GetAllDevicesByStackOrder());
			}
			// Remove followed by Add replaces the entry, because Dictionary.Add throws on an
			// existing key.
			if(_configFilterVMDictionary.ContainsKey(configID))
				_configFilterVMDictionary.Remove(configID);
			
			_configFilterVMDictionary.Add(configID, _viewFilter);

			// If we're resetting the filter then show the groups...
            bool hasGroups = _physRoom.GetSubroomGroups(_subroom.ID, true).Count > 0;
            // Covers every stored filter, not just the current one. For example, a filter whose
            // Show Groups was unchecked stays hidden while this subroom has groups; when the
            // subroom has none, its flag is cleared and ShowGroups becomes true.
            foreach (KeyValuePair<uint, PCViewFilter> keyValuePair in _configFilterVMDictionary)
            {
	            if (keyValuePair.Value.HasBeenUnCheckedShowGroups && hasGroups == true)
	            {
		            keyValuePair.Value.ShowGroups = false;
	            }
	            else
	            {
		            if (!hasGroups)
		            {
			            keyValuePair.Value.HasBeenUnCheckedShowGroups = false;
		            }
		            keyValuePair.Value.ShowGroups = true;
	            }
            }

			// Saves the dictionary again so the current entry and the updated group flags are
			// kept.
			_kernelWrapper.ViewStateMgr.SetStateObject(MATRIX_VIEW_FILTER_DICTIONARY, _configFilterVMDictionary);
		}
        

        /// <summary>
        /// Sets the backing fields directly, so the setters do not write the mode back. Flags are
        /// only ever set here, never cleared.
        /// </summary>
        private void RestorePaintMode()
        {
            // Nothing stored means SelectionMode, the same as an explicit None.
            PaintMode mode = (PaintMode)_kernelWrapper.ViewStateMgr.GetStateIntDef(MATRIX_PAINT_MODE, (int)PaintMode.SelectionMode);
            switch (mode)
            {
                case PaintMode.None:
                case PaintMode.SelectionMode:
                    _selectionPaintMode = true;
                    break;
                    
                case PaintMode.ToggleMode:
                    _togglePaintMode = true;
                    break;

                case PaintMode.CopyMode:
                    _copyPaintMode = true;
                    break;
            }
        }

		#region Dispose
		/// <summary>
		/// Clears the pane first, then removes every subscription made by the constructors and
		/// Init, disposes the configuration view model, and calls the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Errors while disposing the editor are swallowed so that the unsubscriptions
				// below still run.
				try
				{
					ClearPropertyViewObject();
				}
				catch
				{
				}


				if (_kernelWrapper.KernelWrapperType == EKernelWrapperType.Plan)
				{
					_kernelWrapper.SyncCompletedEvt -= PlanKernelWrapper_SyncCompletedEvt;
				}
				_kernelWrapper.DanteChannelNamesConsumedEvt -= DanteChannelNamesConsumedEvtHandler;
				_kernel.DeviceAddDeleteEvt -= Kernel_DeviceAddDeleteEvt;
				_kernel.PlinkDeviceAddDeleteEvt -= Kernel_PlinkDeviceAddDeleteEvt;

				_configVM.SelectedItemChanged -= SelectedItemChanged;
				_configVM.VisibleCellsAdded -= VisibleCellsAddedHandler;

				_configVM.Dispose();

				base.Dispose(disposing);

				GC.SuppressFinalize(this);
			}


		}
		#endregion

		#region Some Callback event handler
		/// <summary>
		/// A routine to update the matrix view, default reloadVM is true.
		/// </summary>
		/// <param name="groupsUpdated"></param>
		/// <param name="physRoom"></param>
		/// <param name="subroomID"></param>
		/// <param name="audioConfig"></param>
		/// <param name="viewFilter"></param>
		/// <param name="preset"></param>
		public void UpdateTarget(bool groupsUpdated, PhysicalRoom physRoom, UInt32 subroomID, AudioConfiguration audioConfig,
			PCViewFilter viewFilter, Preset preset = null)
		{
			// Resolved before the comparison so the subroom is compared by reference.
			Subroom newSubroom = physRoom.GetSubroom(subroomID);

			// A non-null preset is kept even when nothing else changed. It reaches the matrix only
			// when the rebuild below happens.
			if (preset != null)
			{
				_preset = preset;
			}

			// Rebuilds only when groups changed or the room, subroom or configuration reference
			// differs. The passed filter is adopted only in that case.
			if (groupsUpdated || _physRoom != physRoom || _subroom != newSubroom || _audioConfig != audioConfig)
			{

				_physRoom = physRoom;
				_subroom = newSubroom;
				_audioConfig = audioConfig;
				_viewFilter = viewFilter;

				switch (_matrixMode)
				{
					case MatrixMode.AudioConfiguration:
						// The rebuilt audio configuration view model gets no mini-matrix ID lists
						// and control mode false, whatever the constructor was given.
						_configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig,false);
						break;

					case MatrixMode.Preset:
						_configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig,
							false,null, null, null, null, null, null, true, _preset);
						break;
				}

				// Runs Init on the new object, which loads it and hooks its events.
				RefreshMatrix();
			}

		}
		
		/// <summary>
		/// reloads VM when expand collapse button changes.
		/// The Default/Optional parameter is ReloadVM = true.
		/// </summary>
		/// <param name="reloadVM"></param>
		public void RefreshMatrix(bool reloadVM = true)
		{
			// Set before the reload, which can take a while on large matrices.
			UIServices.SetBusyState();

			// Passing false skips reinitialization; the view is then only asked to redraw and to
			// rebind the labels.
			if (reloadVM)
			{
				Init();
				this.RaisePropertyChanged("Cells");
			}

			// Raised on every refresh, whether or not a reload happened.
			if (RefreshMatrixRequest != null)
				RefreshMatrixRequest();

			RaisePropertyChanged("InputLabels");
			RaisePropertyChanged("OutputLabels");
		}
		private void Init()
		{
			_configVM.InitConfiguration();

			// Removing before adding keeps exactly one subscription each, even though Init runs
			// again on every reload of the same object.
			_configVM.SelectedItemChanged -= SelectedItemChanged;
			_configVM.SelectedItemChanged += SelectedItemChanged;

			_configVM.VisibleCellsAdded -= VisibleCellsAddedHandler;
			_configVM.VisibleCellsAdded += VisibleCellsAddedHandler;
		}

		public void ClearMatrix()
		{
			// Every crosspoint is deleted only after the user confirms with OK; Cancel leaves the
			// matrix untouched.
			if (MessageBoxResult.OK == C1MessageBox.Show(Resources.ClearMatrixDlgOKClearAllStr,
				Resources.ClearMatrixDlgClearMatrixStr, MessageBoxButton.OKCancel))
			{
				_configVM.DeleteAllCrosspoints();
				RefreshMatrix();
			}
		}

		public void ShowFilters()
		{
			PCViewFilterDlg vfView = new PCViewFilterDlg();

			// The dialog view model receives _viewFilter by reference, together with whether the
			// configuration has groups.
			PCViewFilterVM vfVM = new PCViewFilterVM(ref _viewFilter,
				_configVM.HasGroups(), true, true, true, true, true, true, true,
				true, true, true, true, true);

			vfView.DataContext = vfVM;
			

			// The close handler removes itself and the filter handler before closing, so the
			// closed dialog's view model stays subscribed to nothing on this instance.
			EventHandler requestCloseHandler = null;
			requestCloseHandler = (sender, e) =>
			{
				vfVM.RequestClose -= requestCloseHandler;
				vfVM.FilterChanged -= FilterChangedEventHandler;
				vfView.Close();
			};
			vfVM.RequestClose += requestCloseHandler;

			vfVM.FilterChanged += FilterChangedEventHandler;

			vfView.Owner = Application.Current.MainWindow;
			// Modal: FilterChangedEventHandler can run several times while the dialog is open, and
			// this call returns once it closes.
			vfView.ShowDialog();
		}

		public void ClearAllFilters()
		{
			UIServices.SetBusyState();

			// Work happens only when ClearViewFilter reports a change. The cleared filter then
			// replaces the stored entry, the state object is removed and rewritten, and the
			// configuration view model is pointed at the filter before the reload.
			if (_viewFilter.ClearViewFilter())
			{	
				_configFilterVMDictionary.Remove(_audioConfig.ID);
				_configFilterVMDictionary.Add(_audioConfig.ID, _viewFilter);
				_kernelWrapper.ViewStateMgr.RemoveStateObject(MATRIX_VIEW_FILTER_DICTIONARY);
				_kernelWrapper.ViewStateMgr.SetStateObject(MATRIX_VIEW_FILTER_DICTIONARY, _configFilterVMDictionary);
				_configVM.ActiveViewFilter = _viewFilter;


				RefreshMatrix();

				RaisePropertyChanged("MatrixIsFiltered");
			}


		}
		public void ShowLegend()
		{
			// Passes true in audio configuration mode and false in preset mode.
			TNMatrix.View.MatrixLegendDlg2 legendPopup = new TNMatrix.View.MatrixLegendDlg2(_matrixMode == MatrixMode.AudioConfiguration);

			legendPopup.Owner = Application.Current.MainWindow;

			legendPopup.ShowDialog();
		}

		public void FilterChangedEventHandler()
		{
			// Runs on each filter change from the dialog. It applies the filter, saves it under
			// the current configuration ID, reloads the matrix, and updates MatrixIsFiltered.
			_configVM.ActiveViewFilter = _viewFilter;

			_configFilterVMDictionary.Remove(_audioConfig.ID);
			_configFilterVMDictionary.Add(_audioConfig.ID, _viewFilter);
			_kernelWrapper.ViewStateMgr.RemoveStateObject(MATRIX_VIEW_FILTER_DICTIONARY);
			_kernelWrapper.ViewStateMgr.SetStateObject(MATRIX_VIEW_FILTER_DICTIONARY, _configFilterVMDictionary);
			this.RefreshMatrix();
			
			RaisePropertyChanged("MatrixIsFiltered");
		}

		private void Kernel_DeviceAddDeleteEvt(bool isAdd, uint ID)
		{
			// Additions are ignored; only a deletion reloads the matrix.
			if (isAdd == false)
			{
				RefreshMatrix();
			}
		}

		private void Kernel_PlinkDeviceAddDeleteEvt(bool isAdd, uint ID)
		{
			if (isAdd == false)
			{
				RefreshMatrix();
			}
		}

		#endregion

		#region Group Separation Lines

		public List<int> GetVerticalSectionSeparators()
		{
			return _configVM.GetVerticalSectionSeparators();
		}

		public List<int> GetHorizontalSectionSeparators()
		{
			return _configVM.GetHorizontalSectionSeparators();
		}
		#endregion

		public delegate void RefreshMatrixDelegate();

		/// <summary>
		/// Raised by RefreshMatrix with no arguments, after any reload.
		/// </summary>
		public event RefreshMatrixDelegate RefreshMatrixRequest;  // To be called when State changed

		#region Private Methods

		//For property Pane
		private void InitRunningValuesVM()
		{

		}

		/// <summary>
		/// Creates Fader user control view
		/// </summary>
		/// <param name="isChannel"></param>
		/// <param name="selectedItemID"></param>
		/// <param name="flowChannelVMType"></param>
		/// <returns></returns>
		private UIElement GetPropertyControl(bool isChannel, UInt32 selectedItemID, Type flowChannelVMType)
		{
			//Handle Channels or Groups Here
			if (_currentPropertyListGroupVM != null)
			{
				// Before a new editor is built, the previous group's first channel or previous
				// channel is unhooked, so only the shown editor can reach ValidateMatrix.
				if (_currentPropertyListGroupVM.Channels.Count > 0)
				{
					_currentPropertyListGroupVM.Channels[0].PropertyChanged -= PropertyChannelVM_PropertyChanged;
				}
				this._currentPropertyListGroupVM = null;
			}

			if (_currentPropChannel != null)
			{
				_currentPropChannel.PropertyChanged -= PropertyChannelVM_PropertyChanged;
				_currentPropChannel = null;
			}
			// Control mode takes precedence over macro record; when neither is set the editor
			// opens in Normal mode.
			RoomRWrappers.Interfaces.EEditMode theEditMode = RoomRWrappers.Interfaces.EEditMode.Normal;
			if (IsControlMode)
			{
				theEditMode = RoomRWrappers.Interfaces.EEditMode.Runtime;
			}
			else if (_isMacroRecordMode)
			{
				theEditMode = RoomRWrappers.Interfaces.EEditMode.MacroRecord;
			}

			if (isChannel == false) //just show the pink group name edit view
			{

				PropertyListGroupVM listGroupVM = null;
				PropertyBaseVM pbVM = null;
				// The group editor is chosen by the group's routable type. Each case builds a
				// group list view model and an editor bound to its first channel, so the group is
				// expected to hold at least one channel.
				ERoutableType routableType = _physRoom.GetComponentGroupByID(selectedItemID).RoutableType;

				switch (routableType)
				{

					case ERoutableType.MicLineInputXLR:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new MicLineInputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.StandardMicrophoneInput1:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new StandardMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.ModularMicPod:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new DialogMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.BfmInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new BeamFormingMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.CTBfmInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new CTBeamFormingMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;
					case ERoutableType.CT2BfmInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new CT2BeamFormingMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;
					case ERoutableType.SoundReinf:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new SoundReinforcementVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.LoudspeakerOutput1:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new OutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.SpeakerOutput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new SpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.CeilingSpeakerOut:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new CTSpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;
					case ERoutableType.CT2SpeakerOut:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new CT2SpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.DanteMixTransmit:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new OutputGRVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.TelcoOutput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new TelcoRxVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.TelcoInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new TelcoTxVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.VoIPInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new VoipReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.VoIPOutput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new VoipTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.SkypeInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new SkypeReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.SkypeOutput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new SkypeTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.UsbInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new UsbReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.UsbOutput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new UsbTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.ExpansionUSBInput1:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new UsbReceiveExpVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.ExpansionUSBOutput1:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new UsbTransmitExpVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.VirtualProcBlock:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new ProcBlockVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.Fader:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new FaderVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.BluetoothInput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new BluetoothReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					case ERoutableType.BluetoothOutput:
						listGroupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), routableType);
						pbVM = new BluetoothTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, listGroupVM, listGroupVM.Channels[0], EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false);
						break;

					// Group types with no editor return null, and no handler is hooked.
					default:
						return null;

				}



				// For groups, only the first channel's changes are watched.
				listGroupVM.Channels[0].PropertyChanged += PropertyChannelVM_PropertyChanged;

				_currentPropertyListGroupVM = listGroupVM;
				return pbVM.ViewChannel;  // return userControl for crosspoint property pane, overridding virtuals with non-virtuals.

			}

			//get channel specific property editor...
			PropertyListChannelVM pvM = new PropertyListChannelVM(_physRoom, _audioConfig, selectedItemID,
				_physRoom.GetIRoutableObject(selectedItemID).RoutableType);
			// Created by reflection from the type GetPropertyType chose. Every type listed there
			// therefore needs a public constructor taking exactly these twelve arguments in this
			// order.
			PropertyBaseVM ur = (Activator.CreateInstance(flowChannelVMType, _commMgr, _kernelMgr, _kernel, _physRoom, _subroom,
				 _audioConfig, pvM, pvM.Channel,
				EExtendedPropertiesLayoutType.EditTemplate, theEditMode, true, false)) as PropertyBaseVM;
			// Watched so that a source or delivery change reloads the matrix through
			// ValidateMatrix.
			pvM.Channel.PropertyChanged += PropertyChannelVM_PropertyChanged;

			_currentPropChannel = pvM.Channel;

			return ur.ViewChannel;  // return userControl for crosspoint property pane, overridding virtuals with non-virtuals.
		}

		private void PropertyChannelVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Channel changes may arrive off the UI thread. They are queued to the dispatcher
			// because ValidateMatrix reloads bound UI state.
			if (UIServices.IsCurrentThreadLegalForUI() == false)
			{
				UIServices.DispatcherExecute(
					() => { ValidateMatrix(e); }
					, System.Windows.Threading.DispatcherPriority.Normal);
			}
			else
			{
				ValidateMatrix(e);
			}
		}

		private void ValidateMatrix(PropertyChangedEventArgs e)
		{
			// A changed delivery or source reloads the matrix, and the saved index is then
			// assigned back through its setter. The setter only re-raises the change when the
			// index matches the remembered one, and otherwise rebuilds the pane.
			if (e.PropertyName == "ChannelDeliveryID")
			{
				int indx = _selectedOutputIndex;
				this.RefreshMatrix();
				this.SelectedOutputIndex = indx;
			}
			else if (e.PropertyName == "ChannelSourceID")
			{
				int indx = _selectedInputIndex;
				this.RefreshMatrix();
				this.SelectedInputIndex = indx;
			}
		}

		private UIElement GetRoutePropertyControl(string inputChannelName, string outputChannelName, ERoutableType inputRoutableType, decimal attenuation, PropertyChannels.ViewModel.CrosspointType cptType, bool isMuted)
		{
			FlowRoutesPropsVM frpVM = new FlowRoutesPropsVM();

			// Attenuation, type and mute edits made in this editor come back through
			// UpdateCrosspointProperties, which applies them to the selected cell.
			frpVM.UpdateRoutePropertiesEvent += UpdateCrosspointProperties;

			frpVM._flowRoutesProps.NewAttenuation = attenuation;
			frpVM._flowRoutesProps.IsMute = isMuted;

			frpVM.SourceChannels = new ObservableCollection<string> { inputChannelName };
			frpVM.DesChannels = new ObservableCollection<string> { outputChannelName };

			if (inputRoutableType == ERoutableType.MicLineInputXLR)
			{
				//Allow Gated/Non-Gated/Raw for input mics
				frpVM.EnableGated = true;
				frpVM.EnableNonGated = true;
				frpVM.EnablePreAEC = true;
			}
			else if (inputRoutableType == ERoutableType.DanteAudioReceive)
			{
				//Allow Gated/Non-Gated Dante
				frpVM.EnableGated = true;
				frpVM.EnableNonGated = true;
			}

			frpVM._flowRoutesProps.EnumProperty = cptType;

			return frpVM.GetRoutePropertiesView();
		}

		public void UpdateCrosspointProperties(string newAttenuation, Common.Utahsystem.CrosspointType crosspointType, bool? isMuted)
		{
			// Needs both a row and a column; with either at -1, nothing is changed.
			if (_selectedInputIndex == -1 || _selectedOutputIndex == -1)
			{
				return;
			}

			// A crosspoint type change takes precedence, and attenuation and mute are ignored in
			// that call.
			if (crosspointType != Common.Utahsystem.CrosspointType.None)
			{
				this._configVM.UpdateCompositeCrosspointType(_selectedInputIndex, _selectedOutputIndex, crosspointType);
			}
			else
			{
				// The literal "-21.000" is not applied as an attenuation; the mute value, if
				// given, is applied instead. For example, ("-6.000", None, true) changes only the
				// attenuation, while ("-21.000", None, true) only mutes.
				if (newAttenuation != "-21.000")
				{
					this._configVM.UpdateCompositeCrosspointAttenuation(_selectedInputIndex, _selectedOutputIndex, newAttenuation);
				}
				else if (isMuted != null)
				{
					this._configVM.UpdateCompositeCrosspointIsMuted(_selectedInputIndex, _selectedOutputIndex, isMuted.Value);
				}
			}
		}

		private Type GetPropertyType(IRoutable routableObject)
		{
			// Maps a channel's routable type to the type of its editor view model. It returns null
			// for types without a channel editor, leaving the pane empty. AnalogInput1 has a
			// channel editor here but no group case in GetPropertyControl.
			switch (routableObject.RoutableType)
			{
				case ERoutableType.AnalogInput1:
					return typeof(BasicMicLineInputVM);

				case ERoutableType.MicLineInputXLR:
					return typeof(MicLineInputVM);

				case ERoutableType.BfmInput:
					return typeof(BeamFormingMicrophoneVM);

				case ERoutableType.CTBfmInput:
					return typeof(CTBeamFormingMicrophoneVM);
				case ERoutableType.CT2BfmInput:
					return typeof(CT2BeamFormingMicrophoneVM);
				case ERoutableType.SoundReinf:
					return typeof(SoundReinforcementVM);

				case ERoutableType.StandardMicrophoneInput1:
					return typeof(StandardMicrophoneVM);

				case ERoutableType.Fader:
					return typeof(FaderVM);

				case ERoutableType.VirtualProcBlock:
					return typeof(ProcBlockVM);
					
				case ERoutableType.SpeakerOutput:
					return typeof(SpeakerOutputVM);

				case ERoutableType.CeilingSpeakerOut:
					return typeof(CTSpeakerOutputVM);

				case ERoutableType.CT2SpeakerOut:
					return typeof(CT2SpeakerOutputVM);
					
				case ERoutableType.LoudspeakerOutput1:
					return typeof(OutputVM);

				case ERoutableType.DanteMixTransmit:
					return typeof(OutputGRVM);

				case ERoutableType.TelcoOutput:
					return typeof(TelcoRxVM);

				case ERoutableType.TelcoInput:
					return typeof(TelcoTxVM);

				case ERoutableType.VoIPInput:
					return typeof(VoipReceiveVM);

				case ERoutableType.VoIPOutput:
					return typeof(VoipTransmitVM);

				case ERoutableType.SkypeInput:
					return typeof(SkypeReceiveVM);

				case ERoutableType.SkypeOutput:
					return typeof(SkypeTransmitVM);

				case ERoutableType.UsbInput:
					return typeof(UsbReceiveVM);

				case ERoutableType.UsbOutput:
					return typeof(UsbTransmitVM);

				case ERoutableType.ExpansionUSBInput1:
					return typeof(UsbReceiveExpVM);

				case ERoutableType.ExpansionUSBOutput1:
					return typeof(UsbTransmitExpVM);

				case ERoutableType.ModularMicPod:
					return typeof(DialogMicrophoneVM);

				case ERoutableType.BluetoothInput:
					return typeof(BluetoothReceiveVM);

				case ERoutableType.BluetoothOutput:
					return typeof(BluetoothTransmitVM);

				default:
					return null;
			}
		}

		private void ClearPropertyViewObject()
		{
			// Disposes the data context of the first pane element, expected to be the editor view
			// model, before clearing. Elements that are not FrameworkElements are dropped without
			// disposal.
			if (_selectedPropertiesUC.Count > 0)
			{
				FrameworkElement ufe = _selectedPropertiesUC[0] as FrameworkElement;
				if (ufe != null)
				{
					IDisposable id = ufe.DataContext as IDisposable;
					id.Dispose();
					ufe = null;
				}
			}
			_selectedPropertiesUC.Clear();
			RaisePropertyChanged("SelectedPropertiesUC");
		}

		/// <summary>
		/// Line Item Row or Column Item Click Event Handler - Column Click have blank output 
		/// </summary>
		/// <param name="inputChannelName"></param>
		/// <param name="outputChannelName"></param>
		/// <param name="inputRoutableType"></param>
		/// <param name="selectedInputItemIndex"></param>
		/// <param name="selectedOutputItemIndex"></param>
		public void SelectedItemChanged(string inputChannelName, string outputChannelName, ERoutableType inputRoutableType, int selectedInputItemIndex, int selectedOutputItemIndex)
		{
			// Called by the configuration view model when a cell is selected. It sets the backing
			// fields directly, bypassing the index setters and their pane logic.
			_selectedInputIndex = selectedInputItemIndex;
			_selectedOutputIndex = selectedOutputItemIndex;

			ClearPropertyViewObject();

			// Resetting both memories means the next label selection on either side rebuilds the
			// pane.
			_lastSelectedInputChannelIndex = -1;
			_lastSelectedOutputChannelIndex = -1;

			_selectedPropertiesUC.Clear();
			RaisePropertyChanged("SelectedPropertiesUC");

			// The lookup takes (output, input), the reverse of this method's own parameter order.
			CompositeCrosspointVM compositeCpVM = _configVM.GetCompositeCrosspoint(selectedOutputItemIndex, selectedInputItemIndex);

			if (compositeCpVM == null)
			{
				return;  // this case only hit for Editing Templates, where crosspoints can be disabled
			}

			// Only routed cell types get a route editor. Other cells leave the pane empty but
			// still raise the selection event below.
			if (compositeCpVM.UnselVCType == EViewableCrosspointType.Gated ||
				compositeCpVM.UnselVCType == EViewableCrosspointType.NonGated ||
				compositeCpVM.UnselVCType == EViewableCrosspointType.Crosspoint ||
					compositeCpVM.UnselVCType == EViewableCrosspointType.PreAEC)
			{
				decimal attenuation;
				try
				{
					// An attenuation that cannot be converted is logged and shown as 0.
					attenuation = Convert.ToDecimal(compositeCpVM.Attenuation);
				}
				catch (Exception le)
				{
					LoggerService.GetLogger().Error("[matrixUCVM][electedItemChanged] Error {0} ", le.ToString());
					attenuation = 0;
				}

				PropertyChannels.ViewModel.CrosspointType cptType;
				switch (compositeCpVM.UnselVCType)
				{
					case EViewableCrosspointType.PreAEC:
						cptType = PropertyChannels.ViewModel.CrosspointType.PreAEC;
						break;
					case EViewableCrosspointType.Gated:
						cptType = PropertyChannels.ViewModel.CrosspointType.Gated;
						break;
					case EViewableCrosspointType.NonGated:
						cptType = PropertyChannels.ViewModel.CrosspointType.NonGated;
						break;
					case EViewableCrosspointType.Crosspoint:
						cptType = PropertyChannels.ViewModel.CrosspointType.Crosspoint;
						break;
					default:
						return;
				}

				UIElement pControl = GetRoutePropertyControl(inputChannelName, outputChannelName, inputRoutableType,
					attenuation, cptType, compositeCpVM.IsMuted);

				_selectedPropertiesUC.Add(pControl);
			}

			// Handlers receive the input index first and the output index second.
			if (SelectedCrosspointChangedEvt != null)
			{
				SelectedCrosspointChangedEvt(selectedInputItemIndex, selectedOutputItemIndex);
			}
			
			// Raised only when either index is above 0, so selecting the cell at row 0, column 0
			// does not re-raise IsExpanded.
			if ((SelectedInputIndex > 0) || (SelectedOutputIndex > 0))
			{
				RaisePropertyChanged("IsExpanded");
			}
				
			RaisePropertyChanged("SelectedInputIndex");
			RaisePropertyChanged("SelectedOutputIndex");
		}
		#endregion

		/// <summary>
		/// Matrix Mouse Up Callback
		/// </summary>
		/// <param name="isLeftButton"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="shiftPressed"></param>
		/// <param name="ctrlPressed"></param>
		/// <param name="altPressed"></param>
		public void MouseUpHandler(bool isLeftButton, int x, int y, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false)
		{
			// reset the object so we don't get a jumpy painting move
			_lastPaintInput = -1;
			_lastPaintOutput = -1;

			// Any paint or paste still in progress ends on mouse up.
			_configVM.ExitPaintPasteMode();

			// A plain click goes to HandleCellClick, and the selection code below is skipped.
			if (shiftPressed == false && ctrlPressed == false)
			{
				_configVM.HandleCellClick(isLeftButton, x, y);
				return;
			}
			else
			{
				if (shiftPressed == true)
				{
					// Shift-click spans from the current selection to the clicked cell, each axis
					// ordered low to high. For example, with input 5 and output 2 selected, a
					// click at y=3, x=7 covers inputs 3 to 5 and outputs 2 to 7.
					if (_selectedInputIndex != y || _selectedOutputIndex != x)
					{
						int a1, a2;
						if (y > _selectedInputIndex)
						{
							a1 = _selectedInputIndex;
							a2 = y;
						}
						else
						{
							a1 = y;
							a2 = _selectedInputIndex;
						}
						int b1, b2;
						if (x > _selectedOutputIndex)
						{
							b1 = _selectedOutputIndex;
							b2 = x;
						}
						else
						{
							b1 = x;
							b2 = _selectedOutputIndex;
						}
						// With Ctrl also held, the range change is skipped and only the selection
						// below moves.
						if (ctrlPressed == false)
						{
							this._configVM.HandleMultiChangeRequest(a1, a2, b1, b2);
						}
					}
				}

			}
			// y is the input row and x the output column. Input is set before output, so when both
			// differ from the remembered indices the pane ends up showing the output label's
			// editor, if its type has one.
			SelectedInputIndex = y;
			SelectedOutputIndex = x;
			if (SelectedCrosspointChangedEvt != null)
			{
				SelectedCrosspointChangedEvt(y, x);
			}
			RaisePropertyChanged("SelectedInputIndex");
			RaisePropertyChanged("SelectedOutputIndex");
		}

		/// <summary>
		/// Although the parameters are named xIndex and yIndex, this class passes the input index
		/// first and the output index second.
		/// </summary>
		public delegate void SelectedCrosspointChangedDelegate(int xIndex, int yIndex);

		public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

		public void MultiselectHandler(int x1,int x2,int y1,int y2,bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false)
		{
			// The axes are swapped: y1 to y2 is passed as the input range and x1 to x2 as the
			// output range, matching MouseUpHandler, where y is the input.
			this._configVM.HandleMultiChangeRequest(y1, y2, x1, x2);
		}
		/// <summary>
		/// Matrix Mouse Down Callback
		/// </summary>
		/// <param name="isLeftButton"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void MouseDownHandler(bool isLeftButton, int x, int y)
		{
			// reset the object so we don't get a jumpy painting move
			_lastPaintInput = -1;
			_lastPaintOutput = -1;
			
			// Ends any paint or paste left over from an earlier gesture.
			_configVM.ExitPaintPasteMode();
		}

		/// <summary>
		/// exit paint mode when mouse leaves the cell grid
		/// </summary>
		public void MouseEnterLeaveMatrix()
		{
			_configVM.ExitPaintPasteMode();
		}

		/// <summary>
		/// ScrollChanged Callback
		/// </summary>
		/// <param name="leftX"></param>
		/// <param name="topY"></param>
		/// <param name="rightX"></param>
		/// <param name="bottomY"></param>
		public void ScrollChangedHandler(int leftX, int topY, int rightX, int bottomY)
		{
			// IsExpanded also calls the configuration's handler directly with zeros when the pane
			// collapses.
			_configVM.ScrollChangedHandler(leftX, topY, rightX, bottomY);
		}

		/// <summary>
		/// MouseKeyUp Callback
		/// </summary>
		/// <param name="keyPressed"></param>
		/// <param name="modKey"></param>
		public void KeyUpEvtHandler(System.Windows.Input.Key keyPressed, EModifierKeyType modKey)
		{
			// Key handling, including any selection or edits it causes, lives entirely in the
			// configuration view model.
			_configVM.HandleKeyUp(keyPressed, modKey);
		}

		/// <summary>
		/// MouseKeyDown Callback
		/// </summary>
		/// <param name="keyPressed"></param>
		/// <param name="modKeyType"></param>
		public void KeyDownEvtHandler(System.Windows.Input.Key keyPressed, EModifierKeyType modKeyType)
		{
			_configVM.HandleKeyDown(keyPressed, modKeyType);
		}



		/// <summary>
		/// update the cell collection when items are retreived from cache
		/// </summary>
		private void VisibleCellsAddedHandler()
		{
			// The configuration's visible collection grew, so "Cells" is re-raised for the view to
			// pick up the new cells.
			this.RaisePropertyChanged("Cells");
		}

		/// <summary>
		/// Kernel Sync Completed event callback.  This can be triggered nm multiple kernel sync operations occur, e.g.
		/// loading 5 drivers could trigger 5 of these events, so throttle it.
		/// </summary>
		private void PlanKernelWrapper_SyncCompletedEvt()
		{
			// Each sync event reloads the whole matrix.
			UIServices.SetBusyState();

			RefreshMatrix();
		}

		/// <summary>
		///  We need to ensure that channels names in the Matrix UI reflect any Dante name changes - i.e. when we change a single network
		///  channel name, all other channels on the same device will be updated.
		/// </summary>
		private void DanteChannelNamesConsumedEvtHandler()
		{
			RefreshMatrix();
		}

		public void OutputLabelListEvtHandler()
		{
			// Assigning the current index runs the setter. It only re-raises the change when the
			// index is the remembered one; otherwise it may dispose and rebuild the pane.
			this.SelectedOutputIndex = this.SelectedOutputIndex;
		}

		public void InputLabelListEvtHandler()
		{
			this.SelectedInputIndex = this.SelectedInputIndex;
		}


		/// <summary>
		/// Drag event handler - used when click and dragging a mouse across the crosspoint grid
		/// </summary>
		/// <param name="outputIndex"></param>
		/// <param name="inputIndex"></param>
		/// <param name="ctrlButtonDown"></param>
		public void MouseDragEvent(int outputIndex, int inputIndex, bool ctrlButtonUp = true, bool altButtonUp = true)
		{
			//dragging off the mostly illegal... clear the cell selction and return.
			if (outputIndex == -1 || inputIndex == -1)
			{
				_configVM.ClearCellSelection();
				return;
			}

			// Drag events repeat for the same cell, so each cell is painted only once until the
			// pointer moves to another cell.
			if (_lastPaintInput == inputIndex && _lastPaintOutput == outputIndex)
			{
				return;
			}

			_lastPaintInput = inputIndex;
			_lastPaintOutput = outputIndex;

			// With Ctrl and Alt released the mode is AddIncrement, with Ctrl released and Alt held
			// it is Paste, and with Ctrl held it is Delete regardless of Alt.
			TNConfigVM.PaintMode pm = TNConfigVM.PaintMode.None;
			if (ctrlButtonUp)
			{
				if (altButtonUp)
				{
					pm = TNConfigVM.PaintMode.AddIncrement;
				}
				else
				{
					pm = TNConfigVM.PaintMode.Paste;
				}
				this._configVM.HandlePaintDrag(pm, inputIndex, outputIndex);
			}
			else
			{
				pm = TNConfigVM.PaintMode.Delete;
				this._configVM.HandlePaintDrag(pm, inputIndex, outputIndex);
			}
		}

		public void MouseRightDragEvent(int outputIndex, int inputIndex, bool ctrlButtonUp = true, bool altButtonUp = true)
		{

			// Right drag always paints with PaintPaste and uses the same per-cell check as the
			// left drag.
			if (_lastPaintInput == inputIndex && _lastPaintOutput == outputIndex)
			{
				return;
			}

			_lastPaintInput = inputIndex;
			_lastPaintOutput = outputIndex;

			TNConfigVM.PaintMode pm = TNConfigVM.PaintMode.PaintPaste;
			this._configVM.HandlePaintDrag(pm, inputIndex, outputIndex);
		}
		#endregion
	}
}
