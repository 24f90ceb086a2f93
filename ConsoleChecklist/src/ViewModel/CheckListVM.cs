using Common;
using Common.Enumerations;
using Common.Interfaces;
using ConsoleChecklist.Utils;
using FileAudit;
using FileAudit.Factory;
using Model;
using Model.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ViewModelSupport;

namespace ConsoleChecklist.ViewModel
{
    public class CheckListVM : ViewModelBase
    {
        private IList<CheckListObjectFlyWeight> checkListObjectFlies;
        AuditFactory AuditFactoryInstance = new AuditFactory();
        private INavigate navigator;
        private Boolean oneSectionExpandedMode;
        private ConcurrentBag<IAuditIssue> auditIssues = new ConcurrentBag<IAuditIssue>();
        private CheckList checkList;
        private IList<CheckListGroupVM> checkListGroups;
        private Kernel kernel;
        private IKernelWrapper kernelWrapper;
        private ICommand runAuditCommand;
        private bool isLongRunningOpInProgress = false;
        private int lastAuditStage = -1;
        private Window auditContextWindow;
        private ICommand collapseAllCommand;
        private const int auditFullDepth = 5;

        /// <summary>
        /// Constructir for CheckListVM which has the primary collection of CheckListObjects
        /// represented by CheckListObjectFlyWeight. (FlyWeight maintains additional state
        /// that is special to its corresponding CheckListObject)
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="navigator">navigator to navigate out of check list</param>
        public CheckListVM(INavigate navigator, Kernel kernel, IKernelWrapper kernelWrapper) 
        {
            // Assigned again below; starts false while the flyweights are being built.
            oneSectionExpandedMode = false;
            this.checkListObjectFlies = new List<CheckListObjectFlyWeight>();

            this.checkList = kernel.GetProjectCheckList();
            foreach (var clo in checkList.CheckListObjects)
            {
                var clovm = new CheckListObjectFlyWeight(clo, this);
                checkListObjectFlies.Add(clovm);
            }

            this.navigator = navigator;
            this.kernel = kernel;
            this.kernelWrapper = kernelWrapper;
            // One-section mode is switched on only after the flyweights exist, so the initial
            // expansion below is handled by the one-section rule.
            this.oneSectionExpandedMode = true;
            // CheckListGroups is built lazily on first access here, so each group gets its
            // IsExpanded listener now. Throws if the checklist has no object with children,
            // because index 0 would not exist.
            this.CheckListGroups[0].IsExpanded = true;
        }

        public Kernel Kernel { get { return kernel; } }
        public IKernelWrapper KernelWrapper { get { return kernelWrapper; } }

        //Shows "Expand" when no group is expanded, otherwise "Collapse".
         public String CollapseExpandToggleText
        {
            get
            {
                // Reads the groups' live state, so the text is right only when
                // CollapseExpandToggleText is raised; HandleGroupExpansion does that after every
                // expand or collapse.
                if (ExpandedGroupFirstItem == null)
                {
                    return Properties.Resource.ExpandSections;
                }
                else
                {
                    return Properties.Resource.CollapseSections;
                }
            }
        }

        /// <summary>
        /// One View is open at any given time.
        /// </summary>
        public Boolean OneSectionExpandedMode
        {
            get
            {
                return oneSectionExpandedMode;
            }

            set
            {
                // Turning the mode on does not collapse the other groups here. Re-setting
                // IsExpanded on the first expanded group fires its listener, and that listener
                // collapses the others.
                this.oneSectionExpandedMode = value;
                RaisePropertyChanged("OneSectionExpandedMode");

                //!!! Keep the first expanded group open.
                if (ExpandedGroupFirstItem != null)
                {
                    ExpandedGroupFirstItem.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Collapse all is available only when one section mode is off and a group is expanded.
        /// </summary>
        public Boolean IsCollapseAllEnabled
        {
            get
            {
                // With one-section mode on, collapsing everything would go against the rule that
                // one section stays open, so the command is offered only when the mode is off.
                if (!OneSectionExpandedMode && ExpandedGroupFirstItem != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Return Expanded group that was is first in logical order.
        /// </summary>
        public CheckListGroupVM ExpandedGroupFirstItem
        {
            get
            {
                // Groups are kept in flyweight order, so "first" means the earliest expanded
                // section in checklist order.
                var expandedGroups = CheckListGroups.Where(groups => groups.IsExpanded);
                if (expandedGroups.Any())
                {
                    return expandedGroups.First();
                }
                return null;
            }
        }
        /// <summary>
        /// Collection of GUI ViewModel representations of CheckListObjects.
        /// </summary>
        public IList<CheckListObjectFlyWeight> CheckListObjectFlies
        {
            get
            {
                return checkListObjectFlies;
            }
        }

        /// <summary>
        /// This collection creates GUI ViewModel representations of CheckListObjects.
        /// </summary>
        public IList<CheckListGroupVM> CheckListGroups
        {
            get
            {
                
                // Built once and cached. Flyweights with no children never become groups, so
                // indexes here need not match CheckListObjectFlies.
                if (this.checkListGroups == null)
                {
                    checkListGroups = new List<CheckListGroupVM>();
                    foreach (var groupFly in this.CheckListObjectFlies)
                    {
                        if (groupFly.Children.Count != 0)
                        {
                            //!!! BINDING -keep listener
                            var newGroup = new CheckListGroupVM(groupFly);
                            // The closure captures newGroup, so each listener knows which group
                            // changed. Setting IsExpanded on other groups inside the handler fires
                            // their listeners in turn.
                            newGroup.Register("IsExpanded", () =>
                            {
                                HandleGroupExpansion(newGroup);
                            });
                            checkListGroups.Add(newGroup);
                        }
                    }
                }

                return checkListGroups;
            }
        }

        #region /************** Bind Commands ******************************/
        public ICommand RunAuditCommand
        {
            get
            {
                if (runAuditCommand == null)
                {
                    runAuditCommand = new RelayCommand(param => this.ExecuteRunAuditCommand(param));
                }
                return runAuditCommand;
            }
        }

        private void ExecuteRunAuditCommand(object param)
        {
            // A parameter that is not a Window leaves this null; the dialog opened after a
            // full-depth audit then has no parent to disable.
            auditContextWindow = param as Window;
            // auditFullDepth is 5. No stage table has that number, so the rule lookup picks the
            // highest table at or below it, stage 4, and the finished handler opens the dialog.
            RunAudit(auditFullDepth);
        }

        public ICommand CollapseAllCommand
        {
            get
            {
                if (collapseAllCommand == null)
                {
                    collapseAllCommand = new RelayCommand(param => ExecuteCollapseAllCommand(param));
                }
                return collapseAllCommand;
            }
        }

        public INavigate Navigator
        {
            get
            {
                return navigator;
            }
        }

        private void ExecuteCollapseAllCommand(object param)
        {
            //!!!BINDING - could be also done with more extensible Behaviors in XAML
            if (ExpandedGroupFirstItem == null)
            {
                foreach (var group in CheckListGroups)
                {
                    group.IsExpanded = true;
                }
            }
            else
            {
                foreach (var group in CheckListGroups)
                {
                    group.IsExpanded = false;
                }
            }
        }
        #endregion

        #region /******************* Intraneslf ***************************************/

        /// <summary>
        /// Collapse all other groups if OneSectionMode is on.
        /// </summary>
        /// <param name="group"></param>
        private void HandleGroupExpansion(CheckListGroupVM group)
        {
            // Collapsing a group never touches the others, so the loop below cannot bounce back
            // into a cascade of expansions.
            if (OneSectionExpandedMode  //!!! Collapse all groups if "one view" mode is on.
                    && group.IsExpanded)  //!!! Ignore collapse request.
            {
                foreach (var otherGroup in CheckListGroups)
                {
                    if (otherGroup != group)
                    {
                        // The other groups are already collapsed or are being collapsed here, so
                        // their own handlers skip the loop and only raise the toggle text.
                        otherGroup.IsExpanded = false;
                    }
                }
            }
            RaisePropertyChanged("CollapseExpandToggleText");
        }

        internal Boolean IsAuditRan
        {
            get
            {
                // True once the factory has recorded any run. It stays true while a later audit is
                // still running.
                return (AuditFactoryInstance.AuditLastRan != null);
            }
        }
        #endregion

        #region /***************** Layer2 Audit ***********************************************/

        /// <summary>
        /// Binding for progress bar
        /// </summary>
        public Boolean IsLongRunningOpInProgress
        {
            get
            {
                return isLongRunningOpInProgress;
            }

            set
            {
                if (isLongRunningOpInProgress != value)
                {
                    isLongRunningOpInProgress = value;
                    RaisePropertyChanged("IsLongRunningOpInProgress");
                }
            }
        }

        public int LastAuditStage
        {
            get
            {
                return lastAuditStage;
            }
        }



        /// <summary>
        /// Distinct issues found by the audit whose error code is known to the audit tables.
        /// </summary>
        public IEnumerable<IAuditIssue> UniqueAuditIssues
        {
            get
            {
                // Codes from every stage table. A code listed under several tables appears more
                // than once, which only costs lookup time in Contains.
                List<EFileAuditErrorCode> allErrorCodes = AuditTable.GetAllErrorCodes().ToList();

                // Runs lazily on each enumeration. Issues are counted at that moment, and the bag
                // may still be filling while an audit runs.
                foreach (IAuditIssue issue in auditIssues.Distinct(new FileAudit.Model.IAuditComparer()))
                {
                    if (allErrorCodes.Contains(issue.Code))
                    {
                        yield return issue;
                    }
                }
            }
        }

        /// <summary>
        /// All unique issues found by the audit.
        /// </summary>
        internal IEnumerable<IAuditIssue> GetAllIssuesAvailable()
        {
            return UniqueAuditIssues;
        }

        /// <summary>
        /// Run an audit on the WAHOLE project.
        /// </summary>
        /// <param name="stage">audit stage that selects the rules to run</param>
        internal void RunAudit(int stage)
        {
            lastAuditStage = stage;
            IsLongRunningOpInProgress = true;
            // A fresh bag is used for each run, so issues from earlier runs are never shown again.
            auditIssues = new ConcurrentBag<IAuditIssue>();
            RefreshAuditData();

            //!!! Add event handlers to events of the facade class and instantiate the auditJob
            AuditFactoryInstance.OnIssueFound += new EventHandler<FileAudit.Model.Issue>(AuditFactoryInstance_OnIssueFound);
            AuditFactoryInstance.OnAuditFinished += new EventHandler(AuditFactoryInstance_OnAuditFinished);
            AuditFactoryInstance.OnProgressChangedHandler += new AuditFactory.OnProgressChanged(AuditFactoryInstance_OnProgressChangedHandler);

            var rules = AuditTable.GetAuditRulesBasedOnStage(stage);
            AuditFactoryInstance.LoadAuditJob(rules.ToList());

            // Issues and completion may be reported on another thread. That is why the dialog is
            // opened through the Dispatcher, and why issues go into a ConcurrentBag.
            AuditFactoryInstance.StartAudit(new object[] { kernel, KernelWrapper });
        }

        /// <summary>
        /// Progress notifications are not displayed.
        /// </summary>
        /// <param name="current"></param>
        /// <param name="total"></param>
        void AuditFactoryInstance_OnProgressChangedHandler(FileAudit.Interfaces.IRule sender, int current, int total)
        {
        }

        void AuditFactoryInstance_OnAuditFinished(object sender, EventArgs e)
        {
            // A new delegate built from the same method matches the one subscribed earlier, so -=
            // removes it.
            AuditFactoryInstance.OnIssueFound -= new EventHandler<FileAudit.Model.Issue>(AuditFactoryInstance_OnIssueFound);
            AuditFactoryInstance.OnAuditFinished -= new EventHandler(AuditFactoryInstance_OnAuditFinished);
            AuditFactoryInstance.OnProgressChangedHandler -= new AuditFactory.OnProgressChanged(AuditFactoryInstance_OnProgressChangedHandler);

            IsLongRunningOpInProgress = false;
            RefreshAuditData();

            //!!! Last stage: generate modal diag window
            if (lastAuditStage >= auditFullDepth)
            {
                //!!! Open the dialog on the UI thread.
                System.Windows.Application.Current.Dispatcher.Invoke( () =>
                {
                    LoadAuditDiag(UniqueAuditIssues, auditContextWindow);
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        private void RefreshAuditData()
        {
            //!!! bubble up to top audit state data after audit is done
            foreach (var group in CheckListGroups)
            {
                group.RaiseAllUIUpdates();
            }
        }

        /// <summary>
        /// Collect discovered issues.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AuditFactoryInstance_OnIssueFound(object sender, FileAudit.Model.Issue e)
        {
            auditIssues.Add(e);
        }
        #endregion

        #region /*****************Layer3 Audit *********************************************/
        internal void LoadAuditDiag(System.Collections.IEnumerable issueList, Window parent)
        {
            var diag = new FileAudit.AuditDialog();
            var viewModel = new FileAudit.ViewModel.AuditDialogVM(diag, Kernel, KernelWrapper, Navigator, true);
            foreach (var value in issueList)
            {
                // Items that are not an Issue are passed on as null.
                viewModel.AddIssue(value as FileAudit.Model.Issue);
            }
            viewModel.UpdateErrorAndWarningCount();

            diag.DataContext = viewModel;
            diag.Owner = parent;
            // Owner plus a disabled parent makes Show behave like a modal dialog while the caller
            // carries on. AuditDiag_Closing enables the parent again.
            parent.IsEnabled = false; 
            diag.Closing += new System.ComponentModel.CancelEventHandler(AuditDiag_Closing);
            diag.Show();
        }

        void AuditDiag_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            (sender as Window).Owner.IsEnabled = true;
            (sender as Window).Owner.Activate();
        }
        #endregion
    }
}
