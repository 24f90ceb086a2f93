/*
 * View model behind the audit dialog, normally shared through a single static instance. Starting
 * an audit creates a fresh AuditFactory and passes it the kernel and its wrapper as payloads. It
 * also starts a 500 ms DispatcherTimer. Issues raised on worker threads are checked against a list
 * of seen issues and placed on a concurrent queue. Each timer tick moves a batch from that queue
 * into the per-group lists and recounts errors and warnings. Once the factory reports it has
 * finished, a tick that finds the queue empty re-enables the audit button and stops the timer.
 * Every tick after the finish also writes a pass, warning or error status to the kernel. Closing
 * the dialog stops the audit and throws away whatever is still queued.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;

using FileAudit.Factory;
using FileAudit.Helper;
using FileAudit.Interfaces;
using FileAudit.Model;
using FileAudit.Rules;

using Model;
using Model.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using ViewModelSupport;
using RES = CommonResources.Properties.Resources;


namespace FileAudit.ViewModel
{
    public class AuditDialogVM : ViewModelBase
    {
        /// <summary>
        /// The drain loop runs while j &lt;= 150, so one tick can move up to 151 issues, about 302
        /// per second at the 500 ms interval.
        /// </summary>
        private const int MAX_ISSUE_PER_TICK = 150;
        private AuditDialog _view;
        private Kernel _kernel;
        private int _totalWarningCount;
        private int _totalErrorCount;
        private string _auditLastRan = RES.AuditLastRanNA;
        private AuditFactory _audit;
        private CustomObservableCollection<Group> _groupList;
        private INavigate _navigator;
        private bool _pushingDataToGUI;
        /// <summary>
        /// Set true once an audit has been started, and false by Audit_OnAuditFinished. While it is
        /// true, ticks keep draining and never stop the timer or save the result.
        /// </summary>
        private bool _executingAudit;
        private IKernelWrapper _kernelWrapper;
        private bool _isAuditButtonAvailable = true;
        private DispatcherTimer _dispatcherTimer = new DispatcherTimer();
        /// <summary>
        /// Guards the seen-issue check with its enqueue in Audit_OnIssueFound against the queue
        /// swap in ForceToCloseAudit.
        /// </summary>
        private object _obj = new object();
        private ConcurrentQueue<Issue> _queueIssueFound = new ConcurrentQueue<Issue>();
        /// <summary>
        /// Every issue accepted in the current run. It is cleared when a run starts and when the
        /// dialog is force-closed.
        /// </summary>
        private List<Issue> _antiDuplicateIssueFound = new List<Issue>();

        static private AuditDialogVM _instance;

        /// <summary>
        /// The first call constructs the instance. Later calls rebind the same instance to the new
        /// view, kernel and navigator, so groups, counts and the timestamp carry over.
        /// CloseAndClearAuditData resets the instance to null, so the next call builds a new one.
        /// </summary>
        public static AuditDialogVM GetInstance(AuditDialog view, Kernel kernel, IKernelWrapper kernelWrapper, INavigate navigator)
        {
            if (_instance == null)
            {
                _instance = new AuditDialogVM(view, kernel, kernelWrapper, navigator);
            }
            else
            {
                // The closing handler is attached to each new view, so closing any of them stops
                // the audit.
                _instance.UpdateViewAndKernel(view, kernel, kernelWrapper, navigator);
            }

            return _instance;
        }

        public static AuditDialogVM GetSimpleInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Public, so instances can also be created outside GetInstance; those are not stored in
        /// _instance.
        /// </summary>
        public AuditDialogVM(AuditDialog view, Kernel kernel, IKernelWrapper kernelWrapper, INavigate navigator, Boolean isInPureAuditMode = false)
        {
            _view = view;
            _kernel = kernel;
            _navigator = navigator;
            _kernelWrapper = kernelWrapper;
            IsPureAuditMode = isInPureAuditMode;
            // Closing the window by any route stops the running audit through ForceToCloseAudit.
            _view.Closing += Dialog_Closing;
            _dispatcherTimer.Tick += new EventHandler(DispatcherTimer_Tick);
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            // Groups exist from construction on, because issues whose group is missing are
            // dropped.
            InitGroupList();
        }

        private void Dialog_Closing(object sender, CancelEventArgs e)
        {
            this.ForceToCloseAudit();
        }

        public Boolean IsAuditButtonAvailable
        {
            get { return _isAuditButtonAvailable; }
            set { _isAuditButtonAvailable = value; RaisePropertyChanged("IsAuditButtonAvailable"); }
        }

        public CustomObservableCollection<Group> GroupList
        {
            get
            {
                // Created on first read, so InitGroupList can add to it from the constructor.
                return _groupList ?? (_groupList = new CustomObservableCollection<Group>());
            }
            set
            {
                _groupList = value;
                RaisePropertyChanged("GroupList");
            }
        }
        /// <summary>
        /// Total number of audit warning count
        /// </summary>

        public int TotalWarningCount
        {
            get { return _totalWarningCount; }
            set { _totalWarningCount = value; RaisePropertyChanged("TotalWarningCount"); }
        }
        /// <summary>
        /// Total number of audit error count
        /// </summary>
        public int TotalErrorCount
        {
            get { return _totalErrorCount; }
            set { _totalErrorCount = value; RaisePropertyChanged("TotalErrorCount"); }
        }

        private int _maxValueProgressBar;
        /// <summary>
        /// Max value of progress bar
        /// </summary>
        public int MaxValueProgressBar
        {
            get { return _maxValueProgressBar; }
            set { _maxValueProgressBar = value; RaisePropertyChanged("MaxValueProgressBar"); }
        }

        private int _currentValueProgressBar;
        /// <summary>
        /// Data value used to update progress bar
        /// </summary>
        public int CurrentValueProgressBar
        {
            get { return _currentValueProgressBar; }
            set { _currentValueProgressBar = value; RaisePropertyChanged("CurrentValueProgressBar"); }
        }

        public String AuditLastRan
        {
            get
            {
                // ClearOldAuditData(all: true) stores an empty string, which this getter shows as
                // N/A.
                if (string.IsNullOrEmpty(_auditLastRan))
                {
                    return "N/A";
                }
                else
                {
                    return _auditLastRan;
                }
            }
            set
            {
                _auditLastRan = value; RaisePropertyChanged("AuditLastRan");
            }
        }

        public Boolean IsPureAuditMode { get; set; }

        /// <summary>
        /// Stops the audit, clears the issues, counts and timestamp, and closes the view. Closing
        /// raises Closing, which runs ForceToCloseAudit as well. Nulling _instance makes the next
        /// GetInstance build a fresh view model. It does nothing when no view is attached.
        /// </summary>
        public void CloseAndClearAuditData()
        {
            if (this._view != null)
            {
                if (this._audit != null)
                {
                    this._audit.Stop();
                }

                ClearOldAuditData(all: true);

                _view.Close();
                _view = null;
                _instance = null;
            }
        }

        /// <summary>
        /// Unlike Audit_OnIssueFound, this adds the issue to its group immediately and also queues
        /// it; when the timer drains the queue, the group drops it as a duplicate.
        /// </summary>
        public void AddIssue(Issue e)
        {
            Issue detectedIssue = e;
            var aGroup = GroupList.FirstOrDefault(g => g.GroupType == detectedIssue.Group);
            if (aGroup != null && !IsExistingIssue(_antiDuplicateIssueFound, e))
            {
                _antiDuplicateIssueFound.Add(e);
                _queueIssueFound.Enqueue(e);
                aGroup.AddNewIssue(detectedIssue);
            }
        }

        public void UpdateErrorAndWarningCount()
        {
            ErrorAndWarningCount();
        }

        private void UpdateLastRanTimeStamp()
        {
            this.AuditLastRan = DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt");
        }

        /// <summary>
        /// The order matters: the seen list and the queue are reset before StartAudit, so the first
        /// issues of the new run are not taken as duplicates of the last run. The old timestamp is
        /// kept until UpdateLastRanTimeStamp replaces it.
        /// </summary>
        private void ExecuteAudit()
        {
            ClearOldAuditData(all: false);
            IsAuditButtonAvailable = false;

            // Each run gets a new factory with newly created rule instances, and the handlers are
            // attached only to it.
            _audit = AuditFactory.Default;
            _audit.OnAuditFinished += Audit_OnAuditFinished;
            _audit.OnIssueFound += Audit_OnIssueFound;
            _audit.OnProgressChangedHandler += Audit_OnProgressChangedHandler;
            _antiDuplicateIssueFound.Clear();
            _queueIssueFound = new ConcurrentQueue<Issue>();
            // The kernel and wrapper are the payloads the factory hands to its executor.
            _audit.StartAudit(_kernel, _kernelWrapper);
            _dispatcherTimer.Start();
            _executingAudit = true;
            UpdateLastRanTimeStamp();
        }

        /// <summary>
        /// With all false, only the issue lists and counts are reset. With all true, the timestamp
        /// is also blanked, so it reads N/A.
        /// </summary>
        private void ClearOldAuditData(Boolean all = false)
        {
            foreach (var group in GroupList)
            {
                group.IssueList.Clear();
            }
            ResetErrorWarningCount();

            if (all)
                AuditLastRan = String.Empty;
        }

        void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Skips a tick while a batch is still being pushed.
            if (!_pushingDataToGUI)
            {
                AddNewIssueToList(_queueIssueFound);
            }
        }

        private void ResetErrorWarningCount()
        {
            this.TotalErrorCount = 0;
            this.TotalWarningCount = 0;
        }

        /// <summary>
        /// Only Error and Warning issues are counted. For example, groups holding two errors with
        /// one warning and one error alone give TotalErrorCount 3 and TotalWarningCount 1. Each
        /// group is also marked so it can show its indicator.
        /// </summary>
        private void ErrorAndWarningCount()
        {
            int totalErrorIssues = 0;
            int totalWarningIssues = 0;

            foreach (var group in GroupList)
            {
                // ToList takes a snapshot of the collection before it is filtered.
                totalErrorIssues += group.IssueList.ToList().Where(i => i.Type == EIssueType.Error).Count();
                totalWarningIssues += group.IssueList.ToList().Where(i => i.Type == EIssueType.Warning).Count();

                group.CanDisplayIndicator = true;
            }
            this.TotalErrorCount = totalErrorIssues;
            this.TotalWarningCount = totalWarningIssues;
        }

        /// <summary>
        /// Raised by the factory from Job_Done. With 10 rules loaded, the fourth completion sets
        /// the bar to 4 out of 10.
        /// </summary>
        private void Audit_OnProgressChangedHandler(IRule sender, int current, int total)
        {
            this.MaxValueProgressBar = total;
            this.CurrentValueProgressBar = current;
        }

        /// <summary>
        /// Called on worker threads. The duplicate check on the plain List is done under a lock,
        /// and the queue handles concurrent access.
        /// </summary>
        private void Audit_OnIssueFound(object sender, Issue e)
        {
            Issue detectedIssue = e;
            // The group is looked up outside the lock. An issue whose group has no entry is
            // neither recorded nor queued.
            var aGroup = this.GroupList.FirstOrDefault(g => g.GroupType == detectedIssue.Group);
            lock (_obj)
            {
                if (aGroup != null && !IsExistingIssue(_antiDuplicateIssueFound, e))
                {
                    _antiDuplicateIssueFound.Add(e);
                    _queueIssueFound.Enqueue(e);
                }
            }
        }

        /// <summary>
        /// A linear scan using Issue.IsEqual, skipping null entries, so each check costs more as
        /// the run finds more issues.
        /// </summary>
        private Boolean IsExistingIssue(List<Issue> listIssues, Issue issue)
        {
            if (listIssues.Exists(existing => existing != null && existing.IsEqual(issue)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The queue passed in is whichever one the field holds at tick time. After
        /// ForceToCloseAudit swaps it, ticks read the new, empty queue.
        /// </summary>
        private void AddNewIssueToList(ConcurrentQueue<Issue> queueIssues)
        {
            int j = 0;

            _pushingDataToGUI = true;
            if (queueIssues.Any())
            {
                // Each pass tries to dequeue once, and a pass that finds the queue empty moves
                // nothing.
                for (; j <= MAX_ISSUE_PER_TICK; j++)
                {
                    Issue newIssue = null;
                    if (queueIssues.TryDequeue(out newIssue))
                    {
                        var aGroup = this.GroupList.ToList().FirstOrDefault(g => g.GroupType == newIssue.Group);
                        aGroup?.AddNewIssue(newIssue);
                    }
                }
            }
            else
            {
                // The timer stops only when the queue is empty and the audit has finished. A
                // finished audit with issues still queued keeps ticking until they are drained.
                if (!_executingAudit)
                {
                    IsAuditButtonAvailable = true;
                    _dispatcherTimer.Stop();
                }
            }
            _pushingDataToGUI = false;
            // The counts are recomputed from the group lists on every tick, including ticks that
            // moved nothing.
            ErrorAndWarningCount();
            // This runs on each tick after the finish, so the kernel status always matches the
            // latest counts.
            if (!_executingAudit)
            {
                SaveAuditResult();
            }
        }

        /// <summary>
        /// Raised by the factory from the thread that completed the last rule. The timestamp is
        /// taken again here so it shows when the run ended.
        /// </summary>
        private void Audit_OnAuditFinished(object sender, EventArgs e)
        {
            _executingAudit = false;
            this.UpdateLastRanTimeStamp();
        }

        /// <summary>
        /// Errors take precedence over warnings. Zero errors with three warnings gives Warning, and
        /// zero of both gives Pass.
        /// </summary>
        private void SaveAuditResult()
        {
            if (this.TotalErrorCount > 0)
            {
                this._kernel.AuditRan = (Byte)EAuditRanStatus.Error;
            }
            else if (this.TotalWarningCount > 0)
            {
                this._kernel.AuditRan = (Byte)EAuditRanStatus.Warning;
            }
            else
            {
                this._kernel.AuditRan = (Byte)EAuditRanStatus.Pass;
            }
        }

        /// <summary>
        /// One Group for each AuditGroup value, in the enum's order.
        /// </summary>
        private void InitGroupList()
        {
            foreach (AuditGroup groupType in Enum.GetValues(typeof(AuditGroup)))
            {
                Group group = new Group(groupType);
                this.GroupList.Add(group);
            }
        }

        /// <summary>
        /// Unlike CloseAndClearAuditData, this keeps the issues and _instance, so GetInstance can
        /// reuse them. Close raises Closing, which runs ForceToCloseAudit once more.
        /// </summary>
        private void CloseAuditDialog()
        {
            if (this._view != null)
            {
                this.ForceToCloseAudit();
                _view.Close();
            }
        }

        /// <summary>
        /// Issues already in the groups stay and are recounted. The factory, once stopped, drops
        /// any further issues, and the new queue discards those still waiting. _executingAudit is
        /// left as it was.
        /// </summary>
        private void ForceToCloseAudit()
        {
            if (this._audit != null)
            {
                this._audit.Stop();
            }
            _dispatcherTimer.Stop();

            // Clearing the seen list here means a later run does not treat old issues as
            // duplicates.
            _antiDuplicateIssueFound.Clear();

            // Swapping queue instead of modifying dequeueing
            lock (_obj)
            {
                // A new queue is swapped in so that anything still queued from the stopped audit
                // is discarded. The lock keeps this assignment apart from Audit_OnIssueFound's
                // check and enqueue; readers do not take it.
                _queueIssueFound = new ConcurrentQueue<Issue>();
            }
            // Recounts from what the groups already hold, since the timer no longer runs.
            ErrorAndWarningCount();
            IsAuditButtonAvailable = true;
        }

        /// <summary>
        /// Navigates only while no audit is running, that is, while the audit button is available.
        /// The parameter is read as an IAuditIssue for its target view type.
        /// </summary>
        private void Navigate(object issue)
        {
            if (IsAuditButtonAvailable)
            {
                _navigator.NavigateTo((issue as IAuditIssue).NavigateViewType,  issue);
            }
        }

        /// <summary>
        /// Shows the issue's FullDescription in a message box owned by the dialog view.
        /// </summary>
        private void ShowFullDescription(Object issue)
        {
            Issue currentIssue = issue as Issue;
            C1MessageBox.Show(this._view, currentIssue.FullDescription, "Description", MessageBoxButton.OK);
        }

        #region public method to update View, Kernel, etc...

        /// <summary>
        /// Does not detach the closing handler from the previous view. The group data and audit
        /// state stay as they were.
        /// </summary>
        private void UpdateViewAndKernel(AuditDialog auditDialog, Kernel kernel, IKernelWrapper kernelWrapper, INavigate navigator)
        {
            this._view = auditDialog;
            this._view.Closing += Dialog_Closing;
            this._kernel = kernel;
            this._navigator = navigator;
            this._kernelWrapper = kernelWrapper;
        }

        


        #endregion

        #region ICommand
        private ICommand _closeAuditDialogCommand;
        public ICommand CloseAuditDialogCommand
        {
            get
            {
                if (this._closeAuditDialogCommand == null)
                {
                    // Each command is created on first read and reused after that. CanExecute
                    // always returns true, so these commands do not check IsAuditButtonAvailable
                    // themselves.
                    this._closeAuditDialogCommand = new RelayCommand(
                        param => this.CloseAuditDialog(), param => true);
                }

                return this._closeAuditDialogCommand;
            }
        }

        private ICommand _startAuditCommand;
        public ICommand StartAuditCommand
        {
            get
            {
                if (this._startAuditCommand == null)
                {
                    // Runs ExecuteAudit, which replaces the factory even if an earlier run has not
                    // finished.
                    this._startAuditCommand = new RelayCommand(
                        param => this.ExecuteAudit(), param => true);
                }

                return this._startAuditCommand;
            }
        }

        private ICommand _navigateToIssueLocationCommand;
        public ICommand NavigateToIssueLocationCommand
        {
            get
            {
                if (this._navigateToIssueLocationCommand == null)
                {
                    this._navigateToIssueLocationCommand = new RelayCommand(
                        param => this.Navigate(param), param => true);
                }

                return this._navigateToIssueLocationCommand;
            }
        }

        private ICommand _showFullDescriptionCommand;
        public ICommand ShowFullDescriptionCommand
        {
            get
            {
                if (this._showFullDescriptionCommand == null)
                {
                    this._showFullDescriptionCommand = new RelayCommand(
                        param => this.ShowFullDescription(param), param => true);
                }

                return this._showFullDescriptionCommand;
            }
        }

        
        
        #endregion
    }

}
