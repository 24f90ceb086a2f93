namespace ConsoleChecklist.ViewModel
{
    using Common.Enumerations;
    using Common.Interfaces;
    using Common;
    using Model;
    using Properties;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using View;
    using ViewModelSupport;

    /// <summary>
    /// Represents Check List Item View Model.
    /// </summary>
    public class CheckListObjectFlyWeight : ViewModelBase
    {
        /// <summary>
        /// Backing store for check list object.
        /// </summary>
        private CheckListItem checkListObject;

        /// <summary>
        /// Backing store for children.
        /// </summary>
        private IList<CheckListObjectFlyWeight> children;

        /// <summary>
        /// Backing store for base Collection.
        /// </summary>
        private CheckListVM baseVM;

        /// <summary>
        /// Backing store to hold audit visual indicator VM.
        /// </summary>
        private AuditIndicatorVM auditVM;

        /// <summary>
        /// Represents a <see cref="CheckListObjectFlyWeight"/> command.
        /// </summary>
        private ICommand infoCommand;                

        /// <summary>
        /// Represents a <see cref="CheckListObjectFlyWeight"/> command.
        /// </summary>
        private ICommand executionLink;
                
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckListObjectFlyWeight"/> class.
        /// </summary>
        /// <param name="checkListObject">Incoming checklist object.</param>
        /// <param name="baseVM">Basc collection V.M.</param>
        public CheckListObjectFlyWeight(CheckListItem checkListObject, CheckListVM baseVM)
        {
            this.checkListObject = checkListObject;

            // The object is stored before this check, but the throw stops the instance from being
            // used.
            if (checkListObject == null)
            {
                // this is an random invariant, just for safety.
                throw new System.NullReferenceException("Incoming object null");
            }

            this.baseVM = baseVM;            

            // Every handler runs after ItemState changes, so flags that depend on it refresh
            // together.
            this.Register("ItemState", () => this.RaisePropertyChanged("IsItemIgnored"));
            this.Register("ItemState", () => this.RaisePropertyChanged("IsNavigationApplicable"));
            // The audit view model may still be null when the handler runs, hence the null check.
            this.Register("ItemState", () => this.AuditVM?.RaiseAllUIUpdates());
        }
               
        /// <summary>
        /// Gets the handle to <see cref="INavigate"/> interface.
        /// </summary>
        public INavigate Navigate
        {
            get
            {
                return this.baseVM.Navigator;
            }
        }

        /// <summary>
        /// Gets the Name of the Onboarding item.
        /// </summary>
	    public string Name
	    {
	        get
	        {
                // The item name is used as a resource key; an unknown key gives null rather than
                // text.
                return ConsoleChecklist.Properties.Resource.ResourceManager.GetString(this.checkListObject.Name);
            }
        }

        /// <summary>
        /// Gets a tooltip message corresponding to each item.
        /// </summary>
        public string ToolTip
        {
            get
            {
                // The tooltip uses the name key with "_hover" added, for example "Setup" gives
                // "Setup_hover".
                return ConsoleChecklist.Properties.Resource.ResourceManager.GetString(this.checkListObject.Name + "_hover");
               
            }
        }        

        /// <summary>
        /// Gets the description of the onboarding item.
        /// </summary>
        public string Description
	    {
	        get
	        {
	            return this.checkListObject.Description;
	        }
	    }

        /// <summary>
        /// Gets a value indicating whether the object in the context
        /// is togglable or not.
        /// </summary>
        public bool IsTogglebale
	    {
	        get
	        {
                return this.checkListObject.IsToggleable;
	        }
	    }

        /// <summary>
        /// Gets the navigation view Id, that can 
        /// be used to navigate to own check list view.
        /// </summary>
        internal int NavTag
        {
            get 
            {
                return this.checkListObject.NavId;
            }
        }

        /// <summary>
        /// Gets the parent checklist flyweight 
        /// element for the current object.
        /// </summary>
        internal CheckListObjectFlyWeight ParentCheckListFlyweight
        {
            get
            {
                if (this.checkListObject.Parent != null)
                {
                    // A new wrapper is made on each read, so it is not the parent's own instance
                    // and does not share its children or audit view model.
                    return new CheckListObjectFlyWeight(this.checkListObject.Parent, this.baseVM);
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the view type associated with the item in context.
        /// </summary>
        internal ViewType ViewType
        {
            // The navigation id is cast straight to the view type, so the two numbering schemes
            // must match.
            get { return (ViewType)this.NavTag; }
        }

        /// <summary>
        /// Gets the child item check list object wrapped in flyweight.
        /// </summary>
        public IList<CheckListObjectFlyWeight> Children
        {
            get
            {
                // Children are wrapped once and cached; later changes to the underlying children
                // are not picked up.
                if (children == null)
                {
                    children = new List<CheckListObjectFlyWeight>();

                    foreach (var item in this.checkListObject.Children)
                    {
                        var checkList = new CheckListObjectFlyWeight(item, this.baseVM);
                        // A child's state change refreshes this parent's audit indicator, because
                        // the parent's counts include the child.
                        checkList.Register("ItemState", () => this.AuditVM?.RaiseAllUIUpdates());
                        children.Add(checkList);
                    }
                }

                return children;
            }
        }

        /// <summary>
        /// Gets the tool tip message for navigation.
        /// </summary>
        public string NavigationToolTip
        {
            get
            {
                if (this.ViewType == ViewType.Save)
                {
                    return Resource.SaveProject;
                }

                if (this.ViewType == ViewType.SaveAndCommit)
                {
                    return Resource.SaveProjectAndCommit;
                }
                    
                return Resource.NavigateToView;
            }
        }

        /// <summary>
        /// Gets the item stage.
        /// </summary>
	    internal int ItemStage
	    {
	        get
	        {
	            return this.checkListObject.Stage;
	        }
        }

        /// <summary>
        /// Gets or sets the item's current state.
        /// </summary>
	    public ItemState ItemState
	    {
	        get
	        {
	            return this.checkListObject.ItemState;
	        }

	        set
	        {
	            // Only a real change writes through and notifies, so handlers registered on
	            // ItemState do not run for repeated values.
	            if (this.checkListObject.ItemState != value)
	            {
	                this.checkListObject.ItemState = value;
	                this.RaisePropertyChanged("ItemState");
	            }
	        }
	    }

        /// <summary>
        /// Gets the item's Id.
        /// </summary>
	    internal string ItemID
	    {
	        get
	        {
	            return this.checkListObject.ItemId;
	        }
	    }

        /// <summary>
        /// Gets or sets the Three State representation of the Item Checked Property.
        /// True - Done, False - To Be Done, Null - Ignore.
        /// </summary>
        public bool? ItemStateThreeState
        {
            get
            {
                // Done maps to true, to do to false, and ignore to null, matching a three-state
                // check box.
                if (this.ItemState == ItemState.Done)
                    return true;
                else if (this.ItemState == ItemState.New)
                    return false;

                return null;
            }

            set
            {
                // Null means ignore, false means to do, anything else means done.
                if (value == null)
                    this.ItemState = ItemState.Ignore;
                else if (value == false)
                    this.ItemState = ItemState.New;
                else
                    this.ItemState = ItemState.Done;

                // Raised even when ItemState did not change.
                this.RaisePropertyChanged("ItemStateThreeState");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current item is
        /// being ignored from deployment preview.
        /// </summary>
        public bool IsItemIgnored
        {
            get
            {
                // An item that cannot be toggled is never treated as ignored, whatever its stored
                // state.
                return this.ItemState == ItemState.Ignore && this.IsTogglebale;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the navigation execution
        /// button is to made visible or not.
        /// </summary>
        public bool IsNavigationApplicable
        {
            get
            {
                // Items that cannot be toggled never show the navigation button.
                if (!this.IsTogglebale)
                {
                    return false;
                }

                return !IsItemIgnored;
            }
        }

        /// <summary>
        /// Gets a list of the item states.
        /// </summary>
        public IEnumerable<ItemState> ItemStates
        {
            get
            {
                // Lists every value of ItemState in declaration order, for the state picker.
                return System.Enum.GetValues(typeof(ItemState)).Cast<ItemState>();
            }
        }

        /// <summary>
        /// Gets a handle to <see cref="infoCommand"/>.
        /// </summary>
        public ICommand InfoCommand
        {
            get
            {
                if (this.infoCommand == null)
                {
                    this.infoCommand = new RelayCommand(
                        param => this.ExecuteInfoCommand(param),
                        param => this.CanExecuteInfoCommand(param));
                }

                return this.infoCommand;
            }
        }

        /// <summary>
        /// Gets a handle to <see cref="executionLink"/>.
        /// </summary>
        public ICommand ExecutionLinkCommand
        {
            get
            {
                if (this.executionLink == null)
                {
                    this.executionLink = new RelayCommand(
                        param => this.ExecuteLink(param),
                        param => this.CanExecuteLink(param));
                }

                return this.executionLink;
            }
        }

        /// <summary>
        /// Gets the var base collection V.M.
        /// </summary>
        public CheckListVM BaseVM
        {
            get
            {
                return this.baseVM;
            }
        }

        /// <summary>
        /// Gets the handle to <see cref="AuditIndicatorVM"/>.
        /// </summary>
        public AuditIndicatorVM AuditVM
        {
            get
            {
                // Created lazily so each flyweight owns exactly one audit view model, made on
                // first use.
                if (this.auditVM == null)
                {
                    this.auditVM = new AuditIndicatorVM(this);
                }

                return this.auditVM;
            }
        }

        /// <summary>
        /// Rules to check whether the Item's link command
        /// can be executed or not.
        /// </summary>
        /// <param name="param">execution param.</param>
        /// <returns>true - can execute; false - cannot execute.</returns>
        private bool CanExecuteLink(object param)
        {
            return true;
        }

        /// <summary>
        /// Executes the Item's link command which aims to navigate to
        /// relevant view.
        /// </summary>
        /// <param name="param">Execution param.</param>
        private void ExecuteLink(object param)
        {
            if (this.ViewType == ViewType.Save)
            {
                // Only a plain save marks a long-running operation; save and commit does not set
                // the flag here.
                this.BaseVM.IsLongRunningOpInProgress = true;
            }

            // Queued at background priority so the flag change can render before navigation and
            // the audit run.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                this.Navigate.NavigateTo(this.ViewType);

                // run the item specific audit if it is a save or Save and Commit
                if (this.ViewType == ViewType.Save || this.ViewType == ViewType.SaveAndCommit)
                {
                    // The audit is run up to this item's stage, which sets the stage that
                    // IsAuditVisible compares against.
                    this.BaseVM.RunAudit(this.ItemStage);
                }
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Rules to tell whether the description view window is to be opened.
        /// </summary>
        /// <param name="param">Description command param.</param>
        /// <returns>True - if it can be opened; else false.</returns>
        private bool CanExecuteInfoCommand(object param)
        {
            return true;
        }

        /// <summary>
        /// Opens the description view window.
        /// </summary>
        /// <param name="param">Description command param.</param>
        private void ExecuteInfoCommand(object param)
        {
            // The parameter is expected to be the owning window; otherwise the dialog has no
            // owner.
            var parentWindow = param as Window;
            DescriptionVM descriptionVM = new DescriptionVM(this.Name, this.Description);
            var descWindow = new DescriptionWindow() { DataContext = descriptionVM };
            descWindow.Owner = parentWindow;
            descWindow.ShowInTaskbar = false;
            // Modal, so the call returns only when the description window closes.
            descWindow.ShowDialog();
        }        
    }
}
