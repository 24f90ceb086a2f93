using DanteController.Common.Controls.DanteTree;
using DanteController.Common.Utilities;
using Xunit;

namespace Tests.DanteControllerCommon
{
    public class UIStringsTests
    {
        /// <summary>
        /// DanteControllerMain's start-up check and its confirmations show the text of DanteControllerCommon's UIStrings, with the
        /// arguments in their places, not the key they ask for.
        /// </summary>
        [Fact]
        public void TheControllersMessagesShowTheirTextNotTheirKey()
        {
            Assert.Equal("The Dante discovery service is unavailable.",
                Help.GetUIString("DANTE_DISCOVERY_SERVICE_UNAVAILABLE_ERROR_MESSAGE"));
            Assert.Equal("Change the sample rate of device Stage from 48kHz to 96kHz?",
                Help.GetUIString("CHANGE_SAMPLE_RATE_MESSAGE", "Stage", "48kHz", "96kHz"));
        }

        /// <summary>
        /// The channel trees, the matrix's and the flow view's tooltips ask DanteControllerCommon for texts by key:
        /// each shows its text, not the key it asks for.
        /// </summary>
        [Fact]
        public void TheTreesAndTooltipsShowTextsNotKeys()
        {
            Assert.Equal("Dante", DanteTreeItemViewModel.GetRootLabel());
            foreach (string key in new[] { "STATUS", "UNRESOLVED", "CANNOT_CHANGE_LOCKED_RECEIVER", "WARNING_LOCKED_TRANSMITTER" })
            {
                Assert.NotEqual(key, Help.GetUIString(key));
            }
        }
    }
}
