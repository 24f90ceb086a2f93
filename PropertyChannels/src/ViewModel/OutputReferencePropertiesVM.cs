/*
 * Shows a modal dialog for editing the custom output references of one output location, and lets
 * the user choose which input resources each reference excludes. The outer view model takes the
 * location's references from the config. A ReferenceBased one becomes the default reference, and
 * each Custom one gets an OutputReferenceVM. Each OutputReferenceVM builds one ExcludeResourceVM
 * per exclusion candidate of the subroom and marks it Excluded when that candidate's ID is among
 * the reference's crosspoint InputIDs. It then listens to those checkboxes and writes every toggle
 * straight back to the model through AddExclusionListItem or DeleteExclusionListItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using ViewModelSupport;
using Common;
using Common.Interfaces;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using Model;
using PropertyChannels.View;
using RmrProtocol_V10;
using OutRefCrosspoint = RoomRWrappers.OutRefCrosspoint;

#region Implementation Notes

/*
Excluded Ref List is handled a very specific and convoluted way to accomodate the
DataGrid and its limitations.  We use the following process:

1.	Build a list of all OutputReferenceProps with the OutputRefType Custom 
2.	Build a list of the actual OutputReferenceProps with the matching OutputRefType as the 
	parameter i.e. "OutputRef".
2.	Create a UI Class that accommodates the OutputRefProps ("OutputReferenceVM")
3.	Create a UI Class for the included list ("ExcludedResourceVM")
4.	For each custom OutputReferenceVM create an inclusion list
5.	Include in the inclusion list all objects from the exclusion candidate list gathered from
	the OutputRefDriver i.e. "ExclusionListCandidates"
6.	If the OutputReferenceVM's OutputRefProps ExclustionList contains an ExclusionResourceVM
	mark the ExclusionResourceVM as "Excluded"
7.	Listen for UI changes in ExclusionResourceVM and update the corresponding
	OutputReferenceVM's ExcludedResourceProps ExclusionList.
*/

#endregion

namespace PropertyChannels.ViewModel
{
	/// <summary>
	/// Binding source for the OutputReferenceProperties view; all work, including the modal dialog,
	/// happens inside the constructor.
	/// </summary>
	public class OutputReferencePropertiesVM : ViewModelBase
	{		
		#region Member Variables

		private ObservableCollection<OutputReferenceVM> _uiOutputRefCollection;
		private OutputReferenceProps _defaultReference;
		private readonly PropertyChannels.View.OutputReferenceProperties _userControl;

		#endregion

		#region Properties

		public ObservableCollection<OutputReferenceVM> UIOutputRefCollection
		{
			get { return _uiOutputRefCollection; }
		}

		public OutputReferenceProps DefaultReference 
		{ 
			get {return _defaultReference; } 
		}

		public bool HasDefaultReference
		{
			get { return DefaultReference != null; }
		}

		public bool IsDefaultReferenceHidden
		{
			get { return !HasDefaultReference; }
		}

		public PropertyChannels.View.OutputReferenceProperties UserControl 
		{
			get { return _userControl; }
		}

		public bool AreReferencesVisible
		{
			get { return UIOutputRefCollection.Count > 0; }
		}

		public bool AreReferencesHidden
		{
			get { return !AreReferencesVisible;}
		}

		public bool IsReadOnly { get; }

        public bool ShowCustomReferences { get; }

        #endregion

        #region CTOR and DTOR

		/// <summary>
		/// Builds the collections first and only then creates the view and sets its DataContext, so
		/// bindings see populated data; the call returns only after the dialog closes.
		/// </summary>
		public OutputReferencePropertiesVM(PhysicalRoom physicalRoom, Subroom subroom, Config config, IWPropertyChannel reference, bool isReadOnly, bool showCustomReferences)
		{
			this.IsReadOnly = isReadOnly;
            this.ShowCustomReferences = showCustomReferences;

            // Must run before any binding reads AreReferencesVisible, which dereferences
            // _uiOutputRefCollection and would throw while it is still null.
            CreateUIExclusionCollection(
				config.GetOutputRefPropObjsByOutputLocationID(reference.LocationID), 						
				physicalRoom.GetOutputRefExclusionListCandidates(subroom.ID));

			_userControl = new PropertyChannels.View.OutputReferenceProperties();

			PropertyChannels.View.PropertyDialog dlg = new PropertyChannels.View.PropertyDialog();
			dlg.presenter.Content = this.UserControl;

			// Bindings in the view resolve against this object's properties, such as
			// UIOutputRefCollection and DefaultReference.
			this.UserControl.DataContext = this;

			dlg.Title = String.Format("{0} {1}", PropertyChannels.Properties.Resources.OutputRefsDlgTitle, reference.Name);

			// Blocks until the user closes the dialog; exclusion edits have already been applied
			// to the model by then.
			dlg.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// Each child unhooks its checkbox handlers and disposes its resource view models.
			foreach (OutputReferenceVM vm in UIOutputRefCollection) vm.Dispose();

            base.Dispose(disposing);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Splits the location's references by type; types other than ReferenceBased and Custom are
		/// ignored.
		/// </summary>
		private void CreateUIExclusionCollection(List<OutputReferenceProps> wOutputRefs, List<IRoutable> exclusionListCandidates)
		{
			List<OutputReferenceVM> tempRefsVMs = new List<OutputReferenceVM>();

			foreach (OutputReferenceProps item in wOutputRefs)
			{
				// Set the Default Reference
				if (item.OutputRefType == Utahsystem.OutputRefType.OutputRefType_ReferenceBased)
				{
					// If several references are ReferenceBased, the last one in the list wins.
					_defaultReference = item;
				}

				// Set the Bulid List of Custom ReferenceProps to create VM
				if (item.OutputRefType == Utahsystem.OutputRefType.OutputRefType_Custom)
				{
					tempRefsVMs.Add(new OutputReferenceVM(item, exclusionListCandidates, this.IsReadOnly));
				}
			}

			// Only Custom view models reach this sort, so in practice they are ordered by Name.
			tempRefsVMs.Sort(new OutputReferenceVMComparer());


			// Flags only the final entry, so it alone gets a zero right margin; see Margin.
			if(tempRefsVMs.Count > 0)
				tempRefsVMs[tempRefsVMs.Count-1].LastRef = true;

			_uiOutputRefCollection = new ObservableCollection<OutputReferenceVM>(tempRefsVMs);
		}

		#endregion
	}

	/// <summary>
	/// Wraps one Custom output reference and keeps its exclusion list in step with a checkbox per
	/// candidate resource.
	/// </summary>
	public class OutputReferenceVM : ViewModelBase
	{
		#region ViewModel Member Variables

		
		private readonly List<IRoutable> _exclusonListCandidates;
		private ObservableCollection<ExcludeResourceVM> _resourceList;
		private bool _lastRef;
        private readonly bool _isReadOnly;
        #endregion

        #region Properties

        public OutputReferenceProps WOutputRef { get; private set; }

		public string Name
		{
			get { return WOutputRef.Name; }
		}

		public ObservableCollection<ExcludeResourceVM> ResourceList
		{
			get { return _resourceList; }
		}

        public Utahsystem.OutputRefType OutputRefType
        {
            get { return WOutputRef.OutputRefType; }
        }

        public bool LastRef
		{
			get { return _lastRef; }
			set { _lastRef = value; }
		}

		/// <summary>
		/// Spacing between adjacent reference columns: for three sorted references, the first two
		/// get a right margin of 20 and the last gets 0.
		/// </summary>
		public Thickness Margin
		{
			get 
			{
				if (_lastRef) return new Thickness(0.0, 0.0, 0.0, 0.0);
				else return new Thickness(0.0, 0.0, 20.0, 0.0);
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return this._isReadOnly;
			}
		}
		#endregion

		#region CTOR and DTOR
		public OutputReferenceVM(OutputReferenceProps wOutputRef, List<IRoutable> exclusonListCandidates, bool isReadOnly)
		{
			// Initialize Member Variables
			WOutputRef = wOutputRef;
			_exclusonListCandidates = exclusonListCandidates;
            _resourceList = new ObservableCollection<ExcludeResourceVM>();
			this._isReadOnly = isReadOnly;
		    // For any non-Custom reference, ResourceList stays empty and no handlers are attached.
		    if (WOutputRef.OutputRefType == Utahsystem.OutputRefType.OutputRefType_Custom)
		    {
		        // Flattens the crosspoints to their InputIDs so each candidate can be tested by
		        // ID.
		        List<uint> ExclusionList = new List<uint>();

		        foreach (OutRefCrosspoint item in WOutputRef.ExclusionList)
		        {
		            ExclusionList.Add(item.InputID);
		        }

		        foreach (IRoutable item in exclusonListCandidates)
		        {
		            ExcludeResourceVM vm = new ExcludeResourceVM(item);

		            // Set before the handlers are attached at the loop below, so this initial
		            // state is not written back to the model.
		            vm.Excluded = ExclusionList.Contains(item.ID);

		            ResourceList.Add(vm);
		        }
            }

			// Attaching the handlers only after all initial Excluded values are set keeps
			// construction from adding duplicate exclusion items.
			foreach (ExcludeResourceVM item in _resourceList)
			{
				item.PropertyChanged += new PropertyChangedEventHandler(IncludResource_PropertyChanged);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (WOutputRef.OutputRefType == Utahsystem.OutputRefType.OutputRefType_Custom) WOutputRef.ExclusionList.CollectionChanged -= new NotifyCollectionChangedEventHandler(ExclusionList_CollectionChanged);

			foreach (ExcludeResourceVM item in _resourceList) 
			{
				item.PropertyChanged -= new PropertyChangedEventHandler(IncludResource_PropertyChanged);

				item.Dispose();
			}
				
			base.Dispose(disposing);
		}
		#endregion

		#region OutputRefProps.ExclusionList CollectionChanged
		private void ExclusionList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				// Update UI vm processing new items.
				foreach(uint id in e.NewItems)
				{
					IRoutable iroutable = IRoutableByID(id);

					if (iroutable != null)
					{
						ExcludeResourceVM vm = FindExcludeResourceVMByIRoutable(iroutable);

						if (vm != null)
						{
							vm.Excluded = true;
						}
					}
				}
			}

			if (e.OldItems != null)
			{
				// Update UI vm processing removed items.
				foreach(uint id in e.OldItems)
				{
					IRoutable iroutable = IRoutableByID(id);

					if (iroutable != null)
					{
						ExcludeResourceVM vm = FindExcludeResourceVMByIRoutable(iroutable);

						if (vm != null)
						{
							vm.Excluded = false;
						}
					}
				}
			}
		}
		#endregion

		#region UI IncludeResourceVM Excluded Member Changed
		/// <summary>
		/// Rebuilds the ID list from the model on each change, because the model may have changed
		/// since construction.
		/// </summary>
		private void IncludResource_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Excluded")
			{
				ExcludeResourceVM vm = sender as ExcludeResourceVM;

				// A null exclusion list or a sender of another type makes the toggle a no-op for
				// the model.
				if (WOutputRef.ExclusionList != null && vm != null)
				{
					List<uint> ExclusionList = new List<uint>();

					foreach (OutRefCrosspoint item in WOutputRef.ExclusionList)
					{
						ExclusionList.Add(item.InputID);
					}

					if (vm.Excluded)
					{
						// Excluded raises a change even when reassigned the same value, so this
						// check stops a second add of the same ID. For example, checking a
						// candidate with ID 5 adds it once, and checking it again changes nothing.
						if (!ExclusionList.Contains(vm.RoutableResource.ID))
						{
							WOutputRef.AddExclusionListItem(vm.RoutableResource.ID, (Utahsystem.RoutableType)vm.RoutableResource.RoutableType);
						}
					}
					else
					{
						// Called without a presence check; unchecking ID 5 asks the model to
						// delete 5 whether or not it is listed.
						WOutputRef.DeleteExclusionListItem(vm.RoutableResource.ID);
					}
				}
			}
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Linear scan of the resource list by ID; returns the first match, or null for a null
		/// argument or no match.
		/// </summary>
		private ExcludeResourceVM FindExcludeResourceVMByIRoutable(IRoutable routable)
		{
			if (routable == null) return null;

			foreach (ExcludeResourceVM vm in _resourceList)
			{
                if (vm.RoutableResource.ID == routable.ID) return vm;
			}

			return null;
		}

		/// <summary>
		/// Linear scan of the candidates passed to the constructor; returns the first with a
		/// matching ID, or null.
		/// </summary>
		private IRoutable IRoutableByID(uint id)
		{
			foreach (IRoutable item in _exclusonListCandidates)
			{
				if (item.ID == id) return item;
			}

			return null;
		}

		#endregion
	}

	/// <summary>
	/// One checkbox row: a routable resource and whether the owning reference excludes it.
	/// </summary>
	public class ExcludeResourceVM : ViewModelBase
	{
		#region Member Variables

		private bool _excluded;

		#endregion

		#region Properties

		public IRoutable RoutableResource { get; private set; }

		public bool Excluded
		{
			get { return _excluded; }
			set
			{
				_excluded = value;
				// Raised on every assignment, not only on actual changes; the owning
				// OutputReferenceVM relies on this event to update the model.
				RaisePropertyChanged("Excluded");
			}
		}

		public string Name
		{
			get { return RoutableResource.Name; }
		}

		#endregion

		#region CTOR and DTOR

		public ExcludeResourceVM(IRoutable routableResource)
		{
			RoutableResource = routableResource;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

        #endregion
    }

    /// <summary>
    /// Orders references for display: ReferenceBased first, then by Name using culture-sensitive
    /// String.Compare.
    /// </summary>
    public class OutputReferenceVMComparer : IComparer<OutputReferenceVM>
    {
        #region IComparer<OutputReferenceVM> Members

        public int Compare(OutputReferenceVM x, OutputReferenceVM y)
        {
            if (x.OutputRefType == Utahsystem.OutputRefType.OutputRefType_ReferenceBased)
                return -1;
            else if (y.OutputRefType == Utahsystem.OutputRefType.OutputRefType_ReferenceBased)
                return 1;
            return String.Compare(x.Name, y.Name);
        }

        #endregion
    }
}
