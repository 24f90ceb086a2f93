namespace ModelDialogs.ViewModel
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;
	using Common;
	using Common.Dialogs;
	using Common.Enumerations;
	using Model;
	using ModelDialogs.Interfaces;
	using ModelDialogs.View;
	using RmrProtocol_V10;
	using ViewModelSupport;
	using Properties = Common.Properties.Resources;
	using EEditMode = RoomRWrappers.Interfaces.EEditMode;

	#endregion

	/// <summary>
	/// <para>Tree structure for controllers[rows] and camera button resp[columns]</para>
	/// <para>The tree structure stars from <seealso cref="MatrixGridProjection"/> as root and moves to each TruthConfigVM.</para>
	/// <para>EXpand collapse of projection structure is managed by <seealso cref="MatrixGridProjection.AddRange()"/> and <seealso cref="MatrixGridProjection.RemoveRange()"/></para>
	/// </summary>
	public class TruthMatrixVM : ViewModelSupport.ViewModelBase
	{
		#region Initialise
		/// <summary>
		/// Creates an instance of TruthMatrixVM
		/// </summary>
		/// <param name="config"></param>
		/// <param name="physicalRoom"></param>
		/// <param name="kernel"></param>
		/// <param name="gatingGroupsPropsVM"></param>
		/// <returns></returns>
		public TruthMatrixVM( Config config, PhysicalRoom physicalRoom, Kernel kernel, GatingGroupsPropsVM gatingGroupsPropsVM )
		{
			// ActivePropObject is read once here, so GatingGroupID and everything derived from it
			// stay fixed to the group active at construction.
			GatingGroupsPropsVM = gatingGroupsPropsVM;
			GatingGroupProps = GatingGroupsPropsVM.ActivePropObject;
			Config = config;
			PhysicalRoom = physicalRoom;
			// GatingGroupID reads GatingGroupProps, so that assignment must come before this line;
			// the name is null when the room has no such group.
			GatingGroupName = physicalRoom.GetGatingGroup( GatingGroupID )?.Name;
			Header = Properties.CameraPresetMatrix ?? "";
			Kernel = kernel;
			ViewPortVM = new ViewPortVM( this );
			// The subscription is conditional on the edit mode and Dispose checks the same mode,
			// so the mode must not change over the object's life or the handler is left attached.
			if( GatingGroupsPropsVM.EditMode == EEditMode.Runtime )
				Config.TruthConfigChanged += Config_TruthConfigChanged;
		}
		#endregion

		#region Private declarations
		/// <summary>
		/// User last selected cell
		/// </summary>
		private TruthConfigVM lastSelectedCell;
		/// <summary>
		/// List of truth tables used
		/// </summary>
		private IList<TruthTableVM> truthTableCollection;
		private ICommand clearCommand;
		#endregion

		#region Protected Members
		/// <summary>
		/// Physical room instance
		/// </summary>
		private PhysicalRoom PhysicalRoom { get; }
		/// <summary>
		/// Gating group id
		/// </summary>
		private uint GatingGroupID { get => GatingGroupProps.GatingGroupID; }
		/// <summary>
		/// Room config
		/// </summary>
		private Config Config { get; }
		/// <summary>
		/// Kernel
		/// </summary>
		private Kernel Kernel { get; }
		#endregion

		#region Public Members
		/// <summary>
		/// Projection data for ui
		/// </summary>
		public MatrixGridProjection ProjectionList { get; protected set; }
		/// <summary>
		/// Name of the selected gating group
		/// </summary>
		public string GatingGroupName
		{
			get;
		}
		/// <summary>
		/// Tab Header
		/// </summary>
		public string Header
		{
			get;
		}
		/// <summary>
		/// Proxy contollers
		/// </summary>
		public IList<CameraPropsVM> CameraPropsVM { get; private set; }
		/// <summary>
		/// Command to  reset
		/// </summary>
		public ICommand ClearCommand
		{
			get
			{
				if( clearCommand == null )
				{
					clearCommand = new RelayCommand( param =>
					{
						ClearTruthTable( param );
					},
					param => CanExecuteClearCommand( param ) );
				}
				return clearCommand;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Triggered when user changes config using preferences
		/// </summary>
		/// <param name="isAdd">States whether it is add or remove</param>
		/// <param name="truthConfig">Added or removed truthconfig object</param>
		private void Config_TruthConfigChanged( bool isAdd, TruthConfig truthConfig )
		{
			// Matches on the controller and camera preset location pair; a change for a cell not
			// in this grid is ignored.
			if( ProjectionList.FirstOrDefault( x => x.Controller.LocationID.Equals( truthConfig.ControllerLocationID ) && x.Header.LocationID.Equals( truthConfig.CameraPresetLocationID ) ) is TruthConfigVM truthConfigVM )
			{
				// The model ID is switched before the state is copied so the state lands on the
				// object with the matching ID.
				if( truthConfigVM.ModelID != truthConfig.ModelID )
					truthConfigVM.SwitchModelID( truthConfig.ModelID );
				truthConfigVM.TruthConfig.TruthConfigState = truthConfig.TruthConfigState;
			}
		}
		#endregion

		#region Private Helpers

		/// <summary>
		/// Cross point selection mode properties
		/// </summary>
		public ViewPortVM ViewPortVM { get; }
		/// <summary>
		/// Group properties 
		/// </summary>
		private GatingGroupProps GatingGroupProps { get; }
		/// <summary>
		/// List of existing tructh table
		/// </summary>
		public List<TruthConfig> ExistingTruthConfig { get => Config.GetAllTruthConfigObj(); }
		/// <summary>
		/// List of Truth Table
		/// </summary>
		public IList<TruthTableVM> TruthTableCollection
		{

			get
			{
				if( truthTableCollection is null )
				{
					// Cameras are ordered by name here, which fixes the column order of the grid.
					var cameraPropsVM = Kernel.GetAllCameraPropObj().Where( x => x.GatingGroupID == GatingGroupID ).OrderBy( x => x.Camera.Name );
					var gatingGroupObj = PhysicalRoom.GetGatingGroup( GatingGroupID );
					// Only cameras with at least one enabled preset get a table, so a group with
					// none yields an empty collection and Init builds nothing.
					CameraPropsVM = cameraPropsVM.Where( x => x.CameraPreset.Any( a => a.IsEnabled ) )
						.Select( x => new CameraPropsVM( PhysicalRoom, gatingGroupObj.SubroomID, Config, x, Kernel, GatingGroupsPropsVM.EditMode, GatingGroupsPropsVM.CommandConsumer, GatingGroupsPropsVM.KernelManager ) ).ToList();
					truthTableCollection = CameraPropsVM?.Select( x => new TruthTableVM( Config, PhysicalRoom, Kernel, x ) ).ToList();
				}
				return truthTableCollection;
			}
		}

		/// <summary>
		/// GatingGroupsPropsVM
		/// </summary>
		private GatingGroupsPropsVM GatingGroupsPropsVM
		{
			get;
		}

		/// <summary>
		/// Load the projection tree from truth config command
		/// </summary>
		internal void Init()
		{
			ProjectionList = new MatrixGridProjection( this );
			if( TruthTableCollection.Any() )
			{
				// Every table is assumed to share the first table's controller list, which is used
				// as the row set for all of them.
				var controllers = TruthTableCollection.First().Controllers;
				var primaryControllerTable = controllers.ToDictionary( x => x, x => x.SpecificControllers );
				foreach( var truthTable in TruthTableCollection )
				{
					foreach( var controller in controllers )
					{
						// A header entry is added before the cells of each controller row;
						// AddTruthConfig appends the cells after it.
						ProjectionList.Add( new MatrixContent( default( uint ), truthTable.CameraProps, controller ) );
						var primaryTTConfig = new Dictionary<CameraPresetVM, TruthConfigVM>();
						foreach( var camConfig in truthTable.CameraPresets )
						{
							AddTruthConfig( ExistingTruthConfig, camConfig, controller );
							// AddTruthConfig always appends exactly one TruthConfigVM, so the last
							// entry is the cell just created.
							var truthConfigVM = ProjectionList.Last() as TruthConfigVM;
							primaryTTConfig.Add( camConfig, truthConfigVM );
						}
						foreach( var item in primaryControllerTable[ controller ] )
						{
							ProjectionList.Add( new MatrixContent( default( uint ), truthTable.CameraProps, item ) );
							foreach( var camConfig in truthTable.CameraPresets )
							{
								AddTruthConfig( ExistingTruthConfig, camConfig, item );
								( ProjectionList.Last() as TruthConfigVM ).Register( "TruthConfigState", () =>
								{
									primaryTTConfig[ camConfig ].RaiseBeamsProgrammed();
								} );
							}
						}
					}
				}
				foreach( var gg in ProjectionList )
				{
					// Removing before adding keeps one handler per source even when Init runs
					// again or a controller or header is shared by several entries.
					gg.Controller.ExpansionToggleEvent -= ExpansionToggleEvent;
					gg.Header.ExpansionToggleEvent -= ExpansionToggleEvent;
					gg.Controller.ExpansionToggleEvent += ExpansionToggleEvent;
					gg.Header.ExpansionToggleEvent += ExpansionToggleEvent;
				}
				// Only the first camera starts expanded.
				TruthTableCollection.First().CameraProps.IsExpanded = true;
				RaiseCellProjection();
			}
		}

		/// <summary>
		/// Triggers event which recompiles <seealso cref="MatrixGridProjection.GridProjection"/> treestructure
		/// </summary>
		private void RaiseCellProjection()
		{
			if( ProjectionList != null )
			{
				ProjectionList.ReCompileGrouping = true;
				ProjectionList.ReloadEntries = true;
				RaisePropertyChanged( nameof( ProjectionList ) );
			}
		}

		/// <summary>
		/// Handler for the expansion event sent by <see cref="MatrixGridProjection"/> or <seealso cref="ICameraController"/>
		/// </summary>
		private void ExpansionToggleEvent( object sender, EventArgs e )
		{
			// Skipped while a reload is already pending, so several toggles in a row raise one
			// change notification.
			if( !ProjectionList.ReloadEntries )
			{
				ProjectionList.ReloadEntries = true;
				RaisePropertyChanged( nameof( ProjectionList ) );
			}
		}

		/// <summary>
		/// Command to multi crosspoint manipulation from ui
		/// </summary>
		/// <param name="truthConfigVM"></param>
		private void ExecuteToggleTruthConfigState( object truthConfigVM )
		{
			if( truthConfigVM is TruthConfigVM configVM )
				SetTruthConfigState( configVM.GetNextTruthConfigState(), configVM );
		}

		/// <summary>
		/// Sets the truth config state
		/// </summary>
		/// <param name="state"></param>
		/// <param name="item"></param>
		private void SetTruthConfigState( ETruthConfigState state, TruthConfigVM item )
		{
			if( item.TruthConfigState == state )
				return;
			// A cell with no stored config is added first; if its model ID is already used by a
			// stored config, it takes the lowest ID not used by the grid or the config.
			if( Config.GetTruthConfigObj( item.CameraPresetLocationID, item.ControllerLocationID ) is null )
			{
				if( ExistingTruthConfig.Any( x => x.ModelID == item.ModelID ) )
				{
					var id = ProjectionList.Select( x => x.ModelID ).Concat( ExistingTruthConfig.Select( y => y.ModelID ) ).Distinct().FirstMissing();
					item.SwitchModelID( id.Value );
				}

				Config.AddTruthPropObj( item.TruthConfig );
			}
			// The state is stored before the command is sent so the device gets the updated
			// config.
			Config.UpdateTruthConfig( item.TruthConfig.ModelID, ( short )state );
			GatingGroupsPropsVM.SendTruthTableCmd( item.TruthConfig );
		}


		/// <summary>
		/// Sets the multiple select cell data
		/// </summary>
		/// <param name="selectedCells"></param>
		internal void HandleMultiCrosspointManipulation( List<TruthConfigVM> selectedCells )
		{
			// Null cells are dropped; an empty selection does nothing.
			var cellsFilledList = selectedCells.Where( x => x != null ).ToList();
			if( cellsFilledList != null && cellsFilledList.Any() )
			{
				var firstItem = cellsFilledList.First();
				if( cellsFilledList.Count == 1 )
				{
					// A single click on an already selected cell, or any click in Rotate mode,
					// advances the state; otherwise it only moves the selection.
					if( firstItem.IsSelected || ViewPortVM.CellSelectionMode == ECrosspointSelectionMode.Rotate )
					{
						ExecuteToggleTruthConfigState( firstItem );
						lastSelectedCell = firstItem;
					}
					else
					{
						if( lastSelectedCell != null && lastSelectedCell != firstItem )
							lastSelectedCell.IsSelected = false;

						lastSelectedCell = firstItem;
						lastSelectedCell.IsSelected = true;
					}
				}
				else if( ViewPortVM.CellSelectionMode == ECrosspointSelectionMode.Exclude )
				{
					var dialog = new SetMultipleTruthConfigDlg( firstItem.TruthConfigState ) { Owner = Utahsystem.GetWindow( typeof( TruthTableDlg ) ) };
					dialog.ShowDialog();
					if( dialog.DialogResult.GetValueOrDefault() )
					{
						// If parsing fails, result stays the enum default and that value is
						// applied to every cell.
						System.Enum.TryParse( dialog.TruthConfigState, out ETruthConfigState result );
						foreach( var item in cellsFilledList )
							SetTruthConfigState( result, item );
					}
					if( lastSelectedCell != null )
						lastSelectedCell.IsSelected = false;
				}
			}
		}

		/// <summary>
		/// Paste value into multiple select cell from <paramref name="copyBaseCell"/>
		/// </summary>
		/// <param name="value"></param>
		internal void PasteCells( TruthConfigVM copyBaseCell, List<TruthConfigVM> value )
		{
			foreach( var item in value )
				SetTruthConfigState( copyBaseCell.TruthConfigState, item );
		}

		/// <summary>
		/// Command ment to reset(clear all the cell settings) the camera preset
		/// </summary>
		/// <param name="obj"></param>
		private void ClearTruthTable( object obj )
		{
			var camerasWithConfigs = TruthTableCollection.Select( x => x.CameraProps ).Where( x => x.HasTruthConfigs() ).ToList();
			// With more than one camera holding configs the user picks which ones to clear; with
			// one or none all are listed in the warning.
			if( camerasWithConfigs.Count > 1 )
			{
				var vm = new CameraPairCollection( camerasWithConfigs );
				var dialog = new CameraSelectionDlg { DataContext = vm, Owner = obj as Window };
				if( dialog.ShowDialog().GetValueOrDefault() )
				{
					if( C1MessageBox.Show( obj as Window, string.Format( Properties.ClearTruthConfigWarning, string.Join( ",", vm.SelectedCameraPairs.Select( x => x.Name ) ) ), Properties.Warning, MessageBoxButton.YesNo, MessageBoxImage.Warning ) == MessageBoxResult.Yes )
						foreach( var item in vm.SelectedCameraPairs )
							item.CameraPropsVM.ClearAllTruthConfigs();
				}
			}
			else
			
				if( C1MessageBox.Show( obj as Window, string.Format( Properties.ClearTruthConfigWarning, string.Join( ",", camerasWithConfigs.Select( x => x.Name ) ) ), Properties.Warning, MessageBoxButton.YesNo, MessageBoxImage.Warning ) == MessageBoxResult.Yes )
					foreach( var item in camerasWithConfigs )
						item.ClearAllTruthConfigs();
		}

		private bool CanExecuteClearCommand( object obj )
		{
			var result = false;
			try
			{
				// Any exception while the collection is built makes the command unavailable
				// instead of reaching the UI.
				result = TruthTableCollection.Any( x => x.CameraProps.HasTruthConfigs() );
			}
			catch( Exception )
			{

			}
			return result;
		}

		/// <summary>
		/// Handling the event from up and down arrow buttons in the <seealso cref="ITruthConfigVM"/>
		/// Select current and make the last selected cell as unselected
		/// </summary>
		/// <param name="nudgedItem"></param>
		internal void HandleAttenuationChanges( TruthConfigVM nudgedItem )
		{
			if( lastSelectedCell != null && lastSelectedCell != nudgedItem )
				lastSelectedCell.IsSelected = false;

			// After the previous cell is deselected, the nudged cell is selected; if it was
			// already the selected cell, it stays selected.
			if( lastSelectedCell is null || !lastSelectedCell.IsSelected )
			{
				lastSelectedCell = nudgedItem;
				lastSelectedCell.IsSelected = true;
			}
		}

		/// <summary>
		/// Add an entry into projection gridwith <paramref name="camConfig"/> and <paramref name="item"/> 
		/// </summary>
		/// <param name="camConfig"></param>
		/// <param name="item"></param>
		private void AddTruthConfig( List<TruthConfig> existingTruthConfig, CameraPresetVM camConfig, ICameraController item )
		{
			// An existing stored config is reused; otherwise a new one gets the lowest model ID
			// not used in the grid or the config. For example, with IDs 1, 2 and 4 in use, the new
			// one gets 3.
			var truthConfig = existingTruthConfig.FirstOrDefault( x => x.CameraPresetLocationID.Equals( camConfig.LocationID ) && x.ControllerLocationID.Equals( item.LocationID ) );
			if( truthConfig != null )
				ProjectionList.Add( new TruthConfigVM( Config, truthConfig, item, camConfig ) );
			else
			{
				var id = ProjectionList.Select( x => x.ModelID ).Concat( existingTruthConfig.Select( y => y.ModelID ) ).Distinct().FirstMissing();
				var cTruthConfig = new CTruthConfig
				{
					CameraPresetLocationID = camConfig.LocationID,
					ControllerLocationID = item.LocationID
				};
				ProjectionList.Add( new TruthConfigVM( Config, new TruthConfig( id.Value, cTruthConfig ), item, camConfig ) );
			}
		}
		#endregion
		#region Dispose

		/// <summary>
		/// Dispose all the screen input and resource elements
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Handlers are removed in parallel over the projection list.
			ProjectionList?.AsParallel().ForAll( x => x.Controller.ExpansionToggleEvent -= ExpansionToggleEvent );
			ProjectionList?.AsParallel().ForAll( x => x.Header.ExpansionToggleEvent -= ExpansionToggleEvent );
			// Mirrors the conditional subscription in the constructor.
			if( GatingGroupsPropsVM.EditMode == EEditMode.Runtime )
				Config.TruthConfigChanged -= Config_TruthConfigChanged;
			base.Dispose( disposing );
		}
		#endregion
	}
}
