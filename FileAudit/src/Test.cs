/*
 * Builds the default factory, loading every registered rule, and calls Stop. No audit was started,
 * so Stop returns false.
 */
using FileAudit.Factory;
using FileAudit.Helper;

using Model;

using Model.Interfaces;
using FileAudit.ViewModel;
using System.Data.SqlTypes;
using FileAudit.Rules;
using Common.Enumerations;
using FileAudit.Interfaces;
using FileAudit.Model;

namespace FileAudit
{
    class Test
    {
        public static void Main(string[] args)
        {
            var audit = AuditFactory.Default;
            audit.Stop();
        }
    }
}
