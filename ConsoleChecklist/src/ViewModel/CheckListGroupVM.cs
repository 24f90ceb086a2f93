namespace ConsoleChecklist.ViewModel
{
    using System.Collections;
    using System.Collections.Generic;
    using ViewModelSupport;

    /// <summary>
    /// Represents the line item in the checklist.
    /// </summary>
    public class CheckListGroupVM : ViewModelBase
    {
        /// <summary>
        /// BAcking store for view model's expand status.
        /// </summary>
        private bool isExpanded;

        /// <summary>
        /// Check List Item fly weight object.
        /// </summary>
        private CheckListObjectFlyWeight checkListObjWeight;


        /// <summary>
        /// Initializes a new instance of the <see cref="CheckListGroupVM"/> class.
        /// </summary>
	    public CheckListGroupVM()
	    {
		    // Only this constructor sets the flag; the other leaves it at its default of false,
		    // with the same result.
		    this.isExpanded = false;
	    }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckListGroupVM"/> class.
        /// </summary>
        /// <param name="checkListObjectFlyWeight">Check list flyweight object</param>
        public CheckListGroupVM(CheckListObjectFlyWeight checkListObjectFlyWeight)
        {
            // The group is a flyweight whose children make up the group's rows.
            this.checkListObjWeight = checkListObjectFlyWeight;
        }
			
        /// <summary>
        /// Gets or sets a value indicating whether the group
        /// details are at expand or collapse.
        /// </summary>
	    public bool IsExpanded
	    {
	        get
	        {
	            return this.isExpanded;
	        }

	        set
	        {
	            this.isExpanded = value;

                // Raised even when the value is unchanged.
                this.RaisePropertyChanged("IsExpanded");
	        }
	    }

        /// <summary>
        /// Gets the list of check list objects available in 
        /// the group.
        /// </summary>
	    public IList<CheckListObjectFlyWeight> CheckListObjectFlyWeights 
		{ 
			get 
			{ 
				return this.checkListObjWeight.Children;
			} 	
		}

        /// <summary>
        /// Gets the list of check list objects available for
        /// the selected group.
        /// </summary>
        public CheckListObjectFlyWeight GroupFlyWeight
        {
            get
            {
                return this.checkListObjWeight;
            }
        }

	    /// <summary>
	    /// To Raise the UI Updates for GroupVM
	    /// </summary> 
	    internal void RaiseAllUIUpdates()
	    {
	        // Children are refreshed before the group so the group's totals, which read the
	        // children, are shown after them.
	        this.RaisePropertyChanged("GroupFlyWeight");
	        foreach (var item in this.CheckListObjectFlyWeights)
	        {
	            item.AuditVM.RaiseAllUIUpdates();
	        }

	        // The group's own indicator is refreshed last because its counts include every child.
	        this.GroupFlyWeight.AuditVM.RaiseAllUIUpdates();
	    }
    }
}
