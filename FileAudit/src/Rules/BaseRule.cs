/*
 * Base for audit rules: Start wraps the subclass's Validate, tracks its progress in Status and
 * raises OnStart before and Done after. Rules sort by Priority.
 */
using FileAudit.Interfaces;
using FileAudit.Model;
using System;

namespace FileAudit.Rules
{
  public abstract class BaseRule: IRule, IRunable, IComparable
  {    
    private RuleCheckStatus _status;
    public RuleCheckStatus Status => _status;

    public abstract event EventHandler<Issue> OnIssueFound;

    public abstract int ID { get; }
    public abstract int Priority { get; }
    public abstract string Name { get; }
    public abstract AuditGroup Group { get; }

    public event EventHandler OnStart;
    public event EventHandler<Exception> OnError;
    public event EventHandler Done;

    public void Start(object[] payloads)
    {
      _status = RuleCheckStatus.Started;
      this.OnStart?.Invoke(this, null);
      // Exceptions from Validate stop here: they are written to the console, Status becomes Error
      // and OnError receives them, so Start's caller never sees them.
      try
      {
        _status = RuleCheckStatus.Validating;
        Validate(payloads);
        _status = RuleCheckStatus.Completed;
      }
      catch (Exception e)
      {
        Console.WriteLine($"Rule {this.ID} has error, exception:");
        Console.WriteLine(e);
        _status = RuleCheckStatus.Error;
        this.OnError?.Invoke(this, e);
      }
      finally
      {
        // Done fires after success and after errors alike.
        this.Done?.Invoke(this, null);
      }
    }

    public abstract bool Validate(object[] payloads);

    public int CompareTo(Object obj)
    {
      IRule _rule = (obj as IRule);
      if(_rule != null)
      {
        return this.Priority.CompareTo(_rule.Priority);
      }
      // Null or a non-IRule argument makes this rule sort first.
      return -1;
    }
  }
}
