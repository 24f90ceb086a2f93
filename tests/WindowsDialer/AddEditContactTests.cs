using WindowsDialer;
using WindowsDialer.Screen.AddEditContact.ViewModel;
using WindowsDialer.ShareModel;
using Xunit;
using Resources = CommonResources.Properties.Resources;

namespace Tests.Dialer
{
    public class AddEditContactTests
    {
        [Fact]
        public void AContactWithAnEmptyNumberIsRefused()
        {
            var settings = new GeneralDialerSettings { NextContactID = 12 };
            var form = new AddEditContactVM(settings, true);
            Contact saved = null;
            form.SaveAddEditContactEvt += contact => saved = contact;
            form.InitDefaultData();
            form.FirstName = "Ann";

            form.SaveContactCommand.Execute(null);
            Assert.Null(saved);
            Assert.Equal(Resources.sSaveContactWarn, form.RequiredFieldsMessage);
            Assert.Equal(12, settings.NextContactID);

            form.PhoneEntries[0].PhoneNumber = "200";
            form.SaveContactCommand.Execute(null);
            Assert.NotNull(saved);
            Assert.Equal(12, saved.Id);
            Assert.Equal("200", saved.PhoneNumber);
            Assert.Equal("", form.RequiredFieldsMessage);
            Assert.Equal(13, settings.NextContactID);
        }

        [Fact]
        public void ANamelessContactIsRefusedAndASpeedDialBelongsToOneNumber()
        {
            var other = new Contact { Id = 3, FirstName = "Bob" };
            other.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "300", SpdDial = 4, IsDefaultNumber = true });
            var form = new AddEditContactVM(new GeneralDialerSettings(), true);
            Contact saved = null;
            form.SaveAddEditContactEvt += contact => saved = contact;
            form.InitDefaultData();
            form.Contacts.Add(other);
            form.PhoneEntries[0].PhoneNumber = "200";

            form.SaveContactCommand.Execute(null);
            Assert.Null(saved);
            Assert.Equal(Resources.sResLabelRequiredFields, form.RequiredFieldsMessage);

            Assert.True(form.CheckValidSpeedDial(0, form.PhoneEntries[0]));
            Assert.False(form.CheckValidSpeedDial(4, form.PhoneEntries[0]));
            form.RemoveSpeedDial(4, form.PhoneEntries[0]);
            Assert.Equal(0, other.LstPhoneEntries[0].SpdDial);
            Assert.Equal(4, form.PhoneEntries[0].SpdDial);
        }
    }
}
