/*
 * Runs one batch of audit rules in parallel and reports the results through its events. A rule
 * list is loaded first, either given directly or picked by ID from a freshly built AuditRegister.
 * Loading also moves the factory's handlers from the previous rules to the new ones. StartAudit
 * then passes the rules and the payloads to a TaskPool. Each rule's events come back through the
 * Job_ handlers, possibly on several worker threads, and are forwarded as issue, progress and
 * finished events. The shared CancellationTokenSource tells whether an audit is running: it is
 * null when idle, live while running and cancelled after Stop.
 */
using FileAudit.Interfaces;
using FileAudit.Model;
using FileAudit.Multithreading;
using Common.Enumerations;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace FileAudit.Factory
{
    public class AuditFactory : IDisposable
    {
        /// <summary>
        /// current is the number of rules finished so far in this run, and total is the number of
        /// rules loaded.
        /// </summary>
        public delegate void OnProgressChanged(IRule sender, int current, int total);
        public event OnProgressChanged OnProgressChangedHandler;
        public event EventHandler<Issue> OnIssueFound;
        public event EventHandler OnAuditFinished;


        /// <summary>
        /// Null means no audit is running, and a cancelled source means the audit was stopped.
        /// StartAudit treats both as free to start, and every Job_ handler drops its event in both
        /// cases.
        /// </summary>
        private CancellationTokenSource _tokenSource { get; set; }
        /// <summary>
        /// Given to the TaskPool constructor as its size.
        /// </summary>
        private readonly int MaxThread = 10;
        private readonly TaskPool _executor;
        private List<IRule> _auditJobs = new List<IRule>();
        private int _total;
        private int _completed;
        /// <summary>
        /// Rule ID mapped to the status the rule had when its Done event fired. Every loaded rule
        /// starts at Initiation.
        /// </summary>
        private Dictionary<int, RuleCheckStatus> _trackedRules;
        public string AuditLastRan { get; set; }

        public AuditFactory()
        {
            _executor = new TaskPool(this.MaxThread);
        }

        /// <summary>
        /// Every access builds a new factory, and with it a new AuditRegister. The factory
        /// therefore holds newly created rule instances.
        /// </summary>
        public static AuditFactory Default
        {
            get
            {
                var factory = new AuditFactory();
                factory.LoadAuditJob(AuditRegister.Default.RegisteredJobs);
                return factory;
            }
        }

        /// <summary>
        /// Unsubscribing before the list is replaced matters: otherwise rules from an earlier load
        /// would keep feeding this factory's events.
        /// </summary>
        public void LoadAuditJob(List<IRule> rules)
        {
            this.UnsubscribeEvent();
            _auditJobs = rules;
            // List.Sort uses the default comparer for the rule type, so the run order comes from
            // the rules' own comparison.
            _auditJobs.Sort();
            // ToDictionary throws ArgumentException if two loaded rules share an ID.
            this._trackedRules = _auditJobs.ToDictionary(x => x.ID, x => RuleCheckStatus.Initiation);
            _total = _auditJobs.Count;
            this.SubscribeEvent();
        }

        public int TotalJobLoaded()
        {
            return _total;
        }

        /// <summary>
        /// IDs that no registered rule has are skipped without notice. Selecting 3 IDs of which one
        /// is unknown loads 2 rules.
        /// </summary>
        public void LoadAuditJob(List<int> ruleIDs)
        {

            List<IRule> rulesToLoad =  AuditRegister.Default.RegisteredJobs
                .Where(r => ruleIDs.Contains(r.ID))
                .ToList();

            LoadAuditJob(rulesToLoad);
        }

        /// <summary>
        /// Each rule's integer ID is cast to the enum before the membership test, so a rule matches
        /// only when its ID equals a listed enum value.
        /// </summary>
        public void LoadAuditJob(List<EFileAuditRule> ruleIDs)
        {
            List<IRule> rulesToLoad =  AuditRegister.Default.RegisteredJobs
                .Where(r => ruleIDs.Contains((EFileAuditRule)r.ID))
                .ToList();

            LoadAuditJob(rulesToLoad);
        }

        /// <summary>
        /// Returns false without doing anything when an audit is already running. The payloads go
        /// to the executor unchanged.
        /// </summary>
        public bool StartAudit(params object[] payloads)
        {
            Console.WriteLine($"Start audit jobs, count: {_total}");
            // The live source is cleared by Job_Done after the last rule completes, or made
            // cancelled by Stop. Either one allows a new start.
            if (_tokenSource == null || _tokenSource.IsCancellationRequested)
            {
                _tokenSource = new CancellationTokenSource();
            }
            else
            {
                Console.WriteLine("Job is running, stop it first");
                return false;
            }

            // Reset before Execute so the first Done of this run counts as 1.
            _completed = 0;
            // Cast throws InvalidCastException if a loaded rule does not implement IRunable.
            _executor.Execute(_auditJobs.Cast<IRunable>().ToList(), _tokenSource.Token, payloads);

            return true;
        }

        /// <summary>
        /// Only cancels the token. _tokenSource stays cancelled until the next StartAudit replaces
        /// it. Returns false when no audit was ever started.
        /// </summary>
        public bool Stop()
        {
            if (_tokenSource != null)
            {
                _tokenSource?.Cancel();
                return true;
            }
            Console.WriteLine("Cancel requested");
            return false;
        }

        /// <summary>
        /// true makes StartAudit report a running audit and return false; false lets the next
        /// StartAudit proceed.
        /// </summary>
        public void ForceAssignTokenSourceForTesting(bool markAuditAsRunning)
        {
            if(markAuditAsRunning)
                _tokenSource = new CancellationTokenSource();
            else 
                _tokenSource = null;
        }

        #region Subscribe & Unsubscribe
        /// <summary>
        /// A job list assigned as null leaves nothing subscribed.
        /// </summary>
        private void SubscribeEvent()
        {
            if (this._auditJobs == null)
            {
                return;
            }
            foreach (var job in this._auditJobs)
            {
                job.OnIssueFound += this.Job_OnIssueFound;
                job.OnStart += this.Job_OnStart;
                job.OnError += this.Job_OnError;
                job.Done += this.Job_Done;
            }
        }

        private void UnsubscribeEvent()
        {
            if (this._auditJobs == null)
            {
                return;
            }
            foreach (var job in this._auditJobs)
            {
                job.OnIssueFound -= this.Job_OnIssueFound;
                job.OnStart -= this.Job_OnStart;
                job.OnError -= this.Job_OnError;
                job.Done -= this.Job_Done;
            }
        }
        #endregion

        #region Event handler

        /// <summary>
        /// Issues that arrive after Stop or after the audit finished are not passed on.
        /// </summary>
        private void Job_OnIssueFound(object sender, Issue e)
        {
            if (_tokenSource == null || _tokenSource.IsCancellationRequested)
                return;

            OnIssueFound?.Invoke(sender, e);
        }
        /// <summary>
        /// May run on several worker threads at once. Each Done reads the count its own increment
        /// gave, so only the last one ends the audit.
        /// </summary>
        private void Job_Done(object sender, EventArgs e)
        {
            // After Stop, any Done that fires later returns here. The count then never reaches
            // _total, and OnAuditFinished is not raised for a stopped run.
            if (_tokenSource == null || _tokenSource.IsCancellationRequested)
                return;

            int completed = Interlocked.Increment(ref _completed);

            // Senders that are not IRule still count toward progress but leave _trackedRules
            // unchanged.
            if (sender is IRule rule)
                this._trackedRules[rule.ID] = rule.Status;

            this.OnProgressChangedHandler?.Invoke(sender as IRule, completed, this._total);

            // With 3 rules loaded, the Done events get counts 1, 2 and 3, and only the one that
            // got 3 enters this branch.
            if (completed == this._total)
            {
                // Clearing the source marks the factory idle, so StartAudit accepts a new run and
                // later events from this run are dropped.
                this._tokenSource = null;
                UpdateAuditLastRanTimeStamp();
                this.OnAuditFinished?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Month/day/year with a 12-hour clock and AM/PM. The separator and designator come from
        /// the current culture.
        /// </summary>
        private void UpdateAuditLastRanTimeStamp()
        {
            this.AuditLastRan = DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt");
        }

        /// <summary>
        /// Errors are not forwarded. When the audit is running this handler does nothing.
        /// </summary>
        private void Job_OnError(object sender, Exception e)
        {
            if (_tokenSource == null || _tokenSource.IsCancellationRequested)
            {
                Console.WriteLine("audit job is cancelled");
                return;
            }
        }

        private void Job_OnStart(object sender, EventArgs e)
        {
            if (_tokenSource == null || _tokenSource.IsCancellationRequested)
            {
                Console.WriteLine("audit job is cancelled");
                return;
            }
        }
        #endregion

        /// <summary>
        /// Disposal only detaches the handlers from the loaded rules.
        /// </summary>
        public void Dispose()
        {
            this.UnsubscribeEvent();
        }
    }
}
