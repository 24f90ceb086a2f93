using System.ComponentModel;
using FlowView.Dialog.Model;
using Xunit;
using Strings = CommonResources.Properties.Resources;

namespace Tests.FlowView
{
    /// <summary>
    /// A routing group's name in the naming dialog: blank, then invalid characters, then a
    /// duplicate, the first rule that fails is the one reported.
    /// </summary>
    public class G5_NamedGroupModelTests
    {
        [Fact]
        public void ReportsABlankInvalidOrDuplicateNameFirstRuleFirst()
        {
            var model = new NamedGroupModel("Left Mics", 7, "B", "Mics", "Mics");
            IDataErrorInfo errors = model;
            Assert.Equal(string.Empty, errors["NamedGroup"]);

            model.IsDuplicatedGroupName = true;
            Assert.Equal(Strings.NameValDuplicated, errors["NamedGroup"]);

            model.IsValidGroupName = false;
            Assert.Equal(Strings.NameValInvalidChars, errors["NamedGroup"]);

            model.NamedGroup = "";
            Assert.Equal(Strings.NameValidationNameCannotBeBlank, errors["NamedGroup"]);
            Assert.Equal(string.Empty, errors["OriginalName"]);
        }
    }
}
