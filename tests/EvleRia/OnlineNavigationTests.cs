using System.Linq;
using System.Xml;
using EvleRia.Enumerations;
using EvleRia.NavigationModel;
using TNKernelManager;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.EvleRia
{
    public class OnlineNavigationTests
    {
        [Fact]
        public void ConnectedWithNoProjectOpenTheOnlineNavigationListsTheStacksViewsAndNoRooms()
        {
            var kernelMgr = new KernelMgr(new Stack());

            XmlDocument online = XMLNavigation.LoadNavigation(kernelMgr, ENavAppState.Online);

            Assert.Equal(new[] { "OnlineNetwork", "OnlineEquipment", "Firmware", "StackSettingsLive", "ToolboxAdmin" },
                online.SelectNodes("//ContentHeader//ViewSelector").Cast<XmlElement>().Select(s => s.GetAttribute("ViewID")));
            Assert.NotNull(online.SelectSingleNode("//Rooms"));
            Assert.Empty(online.SelectNodes("//Rooms/*"));
        }
    }
}
