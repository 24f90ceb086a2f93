using System.Linq;
using Common.Enumerations;
using FileAudit.Factory;
using FileAudit.Interfaces;
using FileAudit.Model;
using Xunit;

namespace Tests.CommonResourcesProperties
{
    public class CommonResourcesTests
    {
        [Fact]
        public void StringsReadThroughResourcesReturnTheirText()
        {
            Assert.Equal("Add a beam", CommonResources.Properties.Resources.AddABeam);
            Assert.False(string.IsNullOrEmpty(CommonResources.Properties.Resources.AECChecks1_Full));
        }

        /// <summary>
        /// FileAudit's audit formats its issue texts with the issue's names: the text it shows holds them.
        /// </summary>
        [Fact]
        public void AnAuditIssuesTextHoldsTheNamesItIsFormattedWith()
        {
            IRule rule = AuditRegister.Default.RegisteredJobs.First();
            var issue = new Issue(EIssueType.Warning, 1, "Main", 1, 2, 3, "Nave", "Evening", "Lectern", "", 4, "", "",
                AuditGroup.Partition, EFileAuditErrorCode.PartitionChecks8, rule, ViewType.None, EFileAuditNavigationView.None);

            Assert.Equal("Partition checks 8 short: Lectern in preset Evening", issue.ShortDescription);
        }
    }
}
