using WindowsDialer;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Xunit;

namespace Tests.Dialer
{
    public class ContactTests
    {
        [Fact]
        public void ANumberSetWithNoDefaultEntryGoesToTheNewDefaultEntry()
        {
            var contact = new Contact { Name = "Ann" };
            contact.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "300" });

            contact.PhoneNumber = "200";

            Assert.Equal("300", contact.LstPhoneEntries[0].PhoneNumber);
            Assert.Equal("200", contact.PhoneNumber);
        }

        [Fact]
        public void AnExpandedContactWithNoLastNameKeepsItsFirstName()
        {
            var contact = new Contact { FirstName = "Ann ", LastName = "", IsExpanded = true };

            contact.UpdateContactRepresnting(SortPhoneBookBy.enFirstName, true);

            Assert.Equal("Ann ", contact.FirstName);
        }
    }
}
