namespace ConsoleChecklist.ViewModel
{
    using Common;
    using Common.Enumerations;
    using Common.Interfaces;
    using Model;
    using Properties;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Utils;
    using ViewModelSupport;


    /// <summary>
    /// Represents the Audit Indicator View model.
    /// </summary>
    public class AuditIndicatorVM: ViewModelBase
    {
        /// <summary>
        /// Backing store for base collection.
        /// </summary>
        private CheckListVM checkListVM;

        /// <summary>
        /// Check List Item fly weigth object V.M.
        /// </summary>
        private CheckListObjectFlyWeight checkListObjFlyWeight;

        /// <summary>
        /// Represents a <see cref="AuditIndicatorVM"/>command.
        /// </summary>
        private ICommand issueCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditIndicatorVM"/> class.
        /// </summary>
        /// <param name="objectFlyWeight">Check list flyweight object</param>
        public AuditIndicatorVM(CheckListObjectFlyWeight objectFlyWeight)
        {
            // The base view model is taken from the flyweight so audit state is shared by every
            // item of one checklist.
            this.checkListObjFlyWeight = objectFlyWeight;
            this.checkListVM = objectFlyWeight.BaseVM;
        }

        /// <summary>
        /// Gets a value indicating whether the 
        /// audit feedback is to be visible or not.
        /// </summary>
	    public bool IsAuditVisible
	    {
	        get
	        {
	            // Feedback shows only once an audit has reached this item's stage; save items
	            // never show it, as they trigger the audit rather than being checked by it.
	            return this.checkListVM.IsAuditRan &&
                       this.checkListVM.LastAuditStage >= this.checkListObjFlyWeight.ItemStage &&
                       this.checkListObjFlyWeight.ViewType != ViewType.Save &&
                       this.checkListObjFlyWeight.ViewType != ViewType.SaveAndCommit;
	        }
	    }

        /// <summary>
        /// Gets a value indicating whether the error text
        /// is to be visible or not.
        /// </summary>
        public bool IsErrorTextVisible 
        {
            get
            {
                // Counts errors and warnings from this item and all its descendants, so a group
                // shows text when any child has issues.
                return this.NoOfIssues > 0;
            }
        }

        /// <summary>
        /// Gets a value indicating the total no of issues
        /// present for the item in context.
        /// </summary>
        public int NoOfIssues
	    {
		    get
		    {
		        // Each call walks the whole subtree and filters the full issue list again; nothing
		        // is cached.
		        return this.NoOfWarnings + this.NoOfErrors;
		    }
	    }

        /// <summary>
        /// Gets the handle to <see cref="issueCommand"/>.
        /// </summary>
        public ICommand IssueCommand {
            get 
            {
                if (this.issueCommand == null)
                {
                    // Created once on first read so bindings always see the same command instance.
                    this.issueCommand = new RelayCommand(
                        param => this.ExecuteIssueCommand(param),
                        param => this.CanExecuteIssueCommand(param));
                }

                return this.issueCommand;
            }
        }

        /// <summary>
        /// Rules to determine whether the issue show command
        /// can be executed.
        /// </summary>
        /// <param name="param">Comamnd parameter.</param>
        /// <returns>True - if issue show can be executed; else False.</returns>
        private bool CanExecuteIssueCommand(object param)
        {
            return true;
        }

        /// <summary>
        /// Executes the logic to show all the issues.
        /// </summary>
        /// <param name="param">Command param.</param>
        private void ExecuteIssueCommand(object param)
        {
            // With no issues there is nothing to list, so no window opens.
            if (this.NoOfIssues <= 0) return;
                
            // The parameter is expected to be the owning window; anything else becomes null.
            this.checkListVM.LoadAuditDiag(this.AuditIssues, param as Window);
        }
        
        /// <summary>
        /// Gets a value representing the audit result
        /// for the item in context.
        /// </summary>
	    public AuditResult AuditResult
	    {
	        get
	        {
                // Item context toggled out, no upkeep needed
	            if (!checkListVM.IsAuditRan || 
                    (this.checkListObjFlyWeight.ItemState == ItemState.Ignore &&
                    this.checkListObjFlyWeight.IsTogglebale))
	            {
	                return AuditResult.NotRun;
	            }

	            if (this.NoOfIssues == 0)
	            {
	                return AuditResult.AllGood;
	            }

	            // Errors outrank warnings: one error and five warnings give Errors.
	            if (this.NoOfErrors > 0)
	            {
	                return AuditResult.Errors;
	            }

	            if(this.NoOfWarnings > 0)
	            {
	                return AuditResult.WarningsOnly;
	            }

	            // Reached only if the counts change between reads, since the issue total is above
	            // zero here.
	            return AuditResult.AllGood;
	        }
	    }

        /// <summary>
        /// Gets the warning count from the current
        /// audit issue list for the item in context.
        /// </summary>
        public int NoOfWarnings
        {
            get
            {
                return this.Warnings.Count();
            }
        }

        /// <summary>
        /// Gets the error count from the current
        /// audit issue list for the item in context.
        /// </summary>
        public int NoOfErrors
        {
            get
            {
                return this.Errors.Count();
            }
        }

        /// <summary>
        /// Gets the list of errors pertaining to 
        /// the item in context.
        /// </summary>
        public IEnumerable<IAuditIssue> Errors
        {
            get
            {
                // if the item in context is toggled out,
                /***
                 * don't grab own command issues, because
                 * no initial installation marker is made
                 * by now.
                 */
                if (!this.checkListObjFlyWeight.IsItemIgnored)
                {
                    // Any direct issue added to the current item
                    var me = this.GetAllIssuesAssociated();

                    foreach(var error in me.Where(x => x.Type == EIssueType.Error))
                    {
                        yield return error;
                    }
                }

                // look for errors in nested item issues too
                /***
                 * for exmample, consider the main item "Set Up Nodes",
                 * it's children are snode, pnode and enode. Suppose a 
                 * error happens between snode and pnode, which is basically
                 * a issue of "Set Up Nodes" level only, then the above condition
                 * gets handles it. if the issues spreads across the children or
                 * individual node(an exclusive issue) then children's flyweight
                 * will handle it.
                 */ 
                foreach (var child in this.checkListObjFlyWeight.Children)
                {
                    // Recursion through each child's own audit view model, so a child that is
                    // ignored still passes on its descendants' issues.
                    foreach (var error in child.AuditVM.Errors)
                    {
                        yield return error;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the audit issue list pertaining to the item in context.
        /// </summary>
        public IEnumerable<IAuditIssue> AuditIssues
        {
            get
            {
                // Errors come first, then warnings, each sorted by code, so the window always
                // lists the more serious issues on top.
                var errors = this.Errors.OrderBy(x => x.Code);
                var warnings = this.Warnings.OrderBy(x => x.Code);

                return errors.Concat(warnings);
            }
        }

        /// <summary>
        /// Gets the warning list pertaining to the item in context.
        /// </summary>
        public IEnumerable<IAuditIssue> Warnings
        {
            get
            {
                // if the item in context is toggled out,
                // don't grab own command issues, because
                // no initial installation marker is made
                // by now.
                if (!this.checkListObjFlyWeight.IsItemIgnored)
                {
                    // Any direct issue added to the current item
                    var me = this.GetAllIssuesAssociated();

                    foreach (var warning in me.Where(x => x.Type == EIssueType.Warning))
                    {
                        yield return warning;
                    }
                }

                // look for Warnings in nested item issues too
                foreach (var child in this.checkListObjFlyWeight.Children)
                {
                    foreach (var warning in child.AuditVM.Warnings)
                    {
                        yield return warning;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the handle to error codes associated with the current
        /// item in context.
        /// </summary>
        public IList<EFileAuditErrorCode> ErrorCodes
        {
            get
            {
                // The code list comes from the audit table keyed by item id; it is looked up again
                // on every read.
                return AuditTable.GetErrorCodes(this.ItemId);
            }
        }

        /// <summary>
        /// Gets the view model's item id.
        /// </summary>
        public string ItemId
        {
            get
            {
                return this.checkListObjFlyWeight.ItemID;
            }
        }

        /// <summary>
        /// Gets all the associated issues pertaining to the item alone.
        /// </summary>
        /// <returns>The list of anticipated issues for the item in context.</returns>
        private IList<IAuditIssue> GetAllIssuesAssociated()
        {
            IList<IAuditIssue> filteredIssues = new List<IAuditIssue>();

            // Items with no mapped codes never match an issue, so the full issue list is not read.
            if (this.ErrorCodes.Count == 0)
            {
                // no error codes mapping found. it is
                // a design time for new items.
                return filteredIssues;
            }

            var allAuditResults = this.checkListVM.GetAllIssuesAvailable().ToList();
            foreach(var vmError in allAuditResults)
            {
                // Null entries in the audit results are skipped rather than failing the filter.
                if (vmError != null)
                {
                    var error = vmError.Code;
                    // An issue whose code maps to several items is reported by each of them, and
                    // so can appear more than once in a parent's list.
                    if (this.ErrorCodes.Contains(error))
                    {
                        filteredIssues.Add(vmError);
                    }
                }
            }
            return filteredIssues;
        }

	    /// <summary>
	    /// To Raise the UI Updates for View Model
	    /// </summary> 
	    internal void RaiseAllUIUpdates()
	    {
	        // An empty property name tells WPF that every property changed, so all counts and
	        // visibility bindings are read again.
	        this.RaisePropertyChanged(string.Empty);
	    }
	}
}
