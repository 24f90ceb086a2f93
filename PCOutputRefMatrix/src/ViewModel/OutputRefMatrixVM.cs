using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using ViewModelSupport;

namespace PCOutputRefMatrix.ViewModel
{
	/// <summary>
	/// The output-reference grid of one audio configuration: a column for each of its output
	/// references, a row for each microphone of the subroom that the configuration holds. A cell is
	/// on while its microphone is in that reference's microphone references; a left click, or Space
	/// on the selected cell, puts it in or takes it out, which the reference sends on as it sends
	/// its own changes.
	/// </summary>
	public class OutputRefMatrixVM : ViewModelBase
	{
		#region Class Data

		public delegate void SelectedCrosspointChangedDelegate(int yIndex, int xIndex);

		public delegate void RefreshMatrixDelegate();

		/// <summary>
		/// Raised with the selected cell's row (component) and column (output reference).
		/// </summary>
		public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

		/// <summary>
		/// Raised when the grid is to be drawn again.
		/// </summary>
		public event RefreshMatrixDelegate RefreshMatrixRequest;

		private readonly PhysicalRoom _physRoom;
		private readonly Subroom _subroom;
		private readonly AudioConfiguration _audioConfig;
		private List<OutputReferenceProps> _outputRefs;
		private List<LogicalComponent> _components;
		private int _selectedX;
		private int _selectedY;

		#endregion

		#region Constructors

		public OutputRefMatrixVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom,
			AudioConfiguration audioConfig, IKernelWrapper kernelWrapper, bool isMacroRecordMode, bool isControlMode, UInt32 selectedOutputRefID = 0)
		{
			_physRoom = physRoom;
			_subroom = subroom;
			_audioConfig = audioConfig;
			IsMacroRecordMode = isMacroRecordMode;
			IsControlMode = isControlMode;
			LoadMatrix();
			_selectedX = Math.Max(0, _outputRefs.FindIndex(outputRef => outputRef.OutputRefID == selectedOutputRefID));
		}

		public OutputRefMatrixVM(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, IKernelWrapper kernelWrapper,
			bool isMacroRecordMode, bool isControlMode)
			: this(null, null, kernel, physRoom, subroom, audioConfig, kernelWrapper, isMacroRecordMode, isControlMode)
		{
		}

		protected override void Dispose(bool disposing)
		{
			UnsubscribeOutputRefs();
			base.Dispose(disposing);
		}

		#endregion

		#region Properties

		public bool IsMacroRecordMode { get; }

		public bool IsControlMode { get; }

		public int OutputRefCount => _outputRefs.Count;

		public int ComponentCount => _components.Count;

		/// <summary>
		/// The column labels: the output references' names.
		/// </summary>
		public List<string> OutputRefNames => _outputRefs.Select(outputRef => outputRef.Name).ToList();

		/// <summary>
		/// The row labels: the microphones' names.
		/// </summary>
		public List<string> ComponentNames => _components.Select(component => component.Name).ToList();

		/// <summary>
		/// Every cell, row by row.
		/// </summary>
		public ObservableCollection<OutputRefCrosspointVM> Crosspoints { get; } = new ObservableCollection<OutputRefCrosspointVM>();

		public int SelectedOutputRefIndex => _selectedX;

		public int SelectedComponentIndex => _selectedY;

		#endregion

		#region Public Methods

		/// <summary>
		/// Whether the row's microphone is in the column's output reference.
		/// </summary>
		public bool IsReferenced(int x, int y)
		{
			return _outputRefs[x].MicRefList.Any(crosspoint => crosspoint.InputID == _components[y].ID);
		}

		/// <summary>
		/// The grid's left clicks toggle the cell, a right click only selects it.
		/// </summary>
		public void MouseUpHandler(bool isLeftButton, int x, int y)
		{
			if (!IsCell(x, y))
			{
				return;
			}
			SelectCell(x, y);
			if (isLeftButton)
			{
				ToggleCell(x, y);
			}
		}

		/// <summary>
		/// Every cell is drawn, so the visible range changes nothing.
		/// </summary>
		public void ScrollChangedHandler(int leftX, int topY, int rightX, int bottomY)
		{
		}

		/// <summary>
		/// A drag over the grid moves the selection with it.
		/// </summary>
		public void MouseMoveHandler(int x, int y, bool isCtrlButtonPressed)
		{
			if (IsCell(x, y))
			{
				SelectCell(x, y);
			}
		}

		/// <summary>
		/// Space toggles the selected cell.
		/// </summary>
		public void KeyUpEvtHandler(Key keyPressed, bool shiftKeyDown)
		{
			if (keyPressed == Key.Space && IsCell(_selectedX, _selectedY))
			{
				ToggleCell(_selectedX, _selectedY);
			}
		}

		/// <summary>
		/// The arrow keys move the selection.
		/// </summary>
		public void KeyDownEvtHandler(Key keyPressed, bool shiftKeyDown)
		{
			int x = _selectedX;
			int y = _selectedY;
			switch (keyPressed)
			{
				case Key.Left: x--; break;
				case Key.Right: x++; break;
				case Key.Up: y--; break;
				case Key.Down: y++; break;
				default: return;
			}
			if (IsCell(x, y))
			{
				SelectCell(x, y);
			}
		}

		#endregion

		#region Private Methods

		private void LoadMatrix()
		{
			UnsubscribeOutputRefs();
			_outputRefs = _audioConfig.GetAllOutputRefPropObjs().OrderBy(outputRef => outputRef.OutputRefID).ToList();
			_components = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID)
				.Where(component => component.RoutableType == ERoutableType.Microphone && _audioConfig.GetPropertyObject(component.ID) != null)
				.OrderBy(component => component.Name)
				.ToList();
			foreach (OutputReferenceProps outputRef in _outputRefs)
			{
				outputRef.MicRefList.CollectionChanged += MicRefList_CollectionChanged;
			}

			Crosspoints.Clear();
			for (int y = 0; y < _components.Count; y++)
			{
				for (int x = 0; x < _outputRefs.Count; x++)
				{
					Crosspoints.Add(new OutputRefCrosspointVM(x, y, IsReferenced(x, y)));
				}
			}
		}

		private void UnsubscribeOutputRefs()
		{
			if (_outputRefs != null)
			{
				foreach (OutputReferenceProps outputRef in _outputRefs)
				{
					outputRef.MicRefList.CollectionChanged -= MicRefList_CollectionChanged;
				}
			}
		}

		/// <summary>
		/// A reference changed here or elsewhere (another view, the running system): the cells
		/// follow it.
		/// </summary>
		private void MicRefList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			foreach (OutputRefCrosspointVM crosspoint in Crosspoints)
			{
				crosspoint.IsReferenced = IsReferenced(crosspoint.GridX, crosspoint.GridY);
			}
			RefreshMatrixRequest?.Invoke();
		}

		private bool IsCell(int x, int y)
		{
			return x >= 0 && y >= 0 && x < _outputRefs.Count && y < _components.Count;
		}

		private void SelectCell(int x, int y)
		{
			_selectedX = x;
			_selectedY = y;
			SelectedCrosspointChangedEvt?.Invoke(y, x);
			RaisePropertyChanged("SelectedOutputRefIndex");
			RaisePropertyChanged("SelectedComponentIndex");
		}

		private void ToggleCell(int x, int y)
		{
			OutputReferenceProps outputRef = _outputRefs[x];
			LogicalComponent component = _components[y];
			if (IsReferenced(x, y))
			{
				outputRef.DeleteMicrophoneRef(component.ID);
			}
			else
			{
				outputRef.AddMicrophoneRef(component.ID, (Common.Utahsystem.RoutableType)component.RoutableType);
			}
		}

		#endregion
	}

	/// <summary>
	/// One cell of the output-reference grid: its column (output reference), row (component) and
	/// whether the component is in the reference.
	/// </summary>
	public class OutputRefCrosspointVM : ViewModelBase
	{
		private bool _isReferenced;

		public OutputRefCrosspointVM(int gridX, int gridY, bool isReferenced)
		{
			GridX = gridX;
			GridY = gridY;
			_isReferenced = isReferenced;
		}

		public int GridX { get; }

		public int GridY { get; }

		public bool IsReferenced
		{
			get { return _isReferenced; }
			set
			{
				if (_isReferenced != value)
				{
					_isReferenced = value;
					RaisePropertyChanged("IsReferenced");
				}
			}
		}
	}
}
