using FileAudit.Model;
using System;

namespace FileAudit.Interfaces
{
    /// <summary>
    /// IComparable lets rules be sorted, for example by Priority, before they run. Start comes from
    /// IRunable, and the events report its progress.
    /// </summary>
    public interface IRule : IRunable, IComparable
    {
        #region Events

        /// <summary>
        /// Called when the <see cref="Start"/> method is invoked.
        /// </summary>
        event EventHandler OnStart;

        /// <summary>
        /// Called when a new Issue is found.
        /// </summary>
        event EventHandler<Issue> OnIssueFound;

        /// <summary>
        /// when an error is Got in rule
        /// </summary>
        event EventHandler<Exception> OnError;

        /// <summary>
        /// Called when the rule has finished.
        /// </summary>
        event EventHandler Done;

        #endregion Events

        /// <summary>
        /// File Audit Rule ID
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Execution priority
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Name of rule
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Audit group of rule
        /// </summary>
        AuditGroup Group { get; }

        /// <summary>
        ///  Get status of Current rule
        /// </summary>
        RuleCheckStatus Status { get; }

        /// <summary>
        /// Validates the specified fileAudit.
        /// </summary>
        /// <param name="payloads">Design</param>
        /// <returns></returns>
        bool Validate(object[] payloads);
    }
}
