using System.Linq;
using System.Xml;
using EvleRia.Enumerations;
using EvleRia.NavigationModel;
using Model;
using TNKernelManager;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.EvleRia
{
    // Documents are read through ZenteZo's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class XMLNavigationTests
    {
        private readonly TNProject _project = new TNProject();
        private readonly KernelMgr _kernelMgr = new KernelMgr(new Stack());
        private readonly PhysicalRoom _secondRoom;

        public XMLNavigationTests()
        {
            _secondRoom = _project.Kernel.AddPhysicalRoom("Lobby");
        }

        private static XmlElement[] Elements(XmlNode node, string name)
        {
            return node.SelectNodes(".//" + name).Cast<XmlElement>().ToArray();
        }

        /// <summary>
        /// The view selectors of one room's expander: their view IDs and the room each is made for.
        /// </summary>
        private static string[] RoomSelectors(XmlElement expander)
        {
            return Elements(expander, "ViewSelector")
                .Select(s => s.GetAttribute("ViewID") + "@" + ((XmlElement)s.SelectSingleNode("ViewModel/Arg[@ArgType='RoomID']")).GetAttribute("ArgValue"))
                .ToArray();
        }

        [Fact]
        public void TheStartOfflineAndOnlineNavigationListTheirViewsAndEachRoomsViewSelectors()
        {
            Assert.True(_kernelMgr.LoadWrappers(_project.Sdf(), "Project.sdf", true));
            Kernel live = _kernelMgr.RunningValuesWrapper.TheKernel;
            live.GetPhysicalRoom(_secondRoom.ID).Name = "Lobby (live)";

            XmlDocument start = XMLNavigation.LoadNavigation(_kernelMgr, ENavAppState.Start);
            XmlElement select = Assert.Single(Elements(start, "ViewSelector"));
            Assert.Equal("Select", select.GetAttribute("ViewID"));
            Assert.Equal("Start", select.GetAttribute("Label"));
            Assert.Equal("None", select.GetAttribute("ViewRequiredState"));
            Assert.Equal("Start", ((XmlElement)start.SelectSingleNode("//ContentHeader")).GetAttribute("Label"));

            XmlDocument offline = XMLNavigation.LoadNavigation(_kernelMgr, ENavAppState.Offline);
            Assert.Empty(Elements(offline, "ViewSelectorRef"));
            Assert.Equal(new[] { "ProjectProperties", "StackSettings" },
                Elements(offline.SelectSingleNode("//ContentHeader"), "ViewSelector").Select(s => s.GetAttribute("ViewID")));
            XmlElement[] rooms = Elements(offline.SelectSingleNode("//Rooms"), "Expander");
            Assert.Equal(new[] { "Room", "Lobby" }, rooms.Select(r => r.GetAttribute("Label")));
            Assert.Equal(new[] { "ChannelProperties@" + _project.Room.ID, "MatrixTabView@" + _project.Room.ID, "OpenCanvasFlowView@" + _project.Room.ID,
                "RoomTimers@" + _project.Room.ID, "MacroRecorder@" + _project.Room.ID }, RoomSelectors(rooms[0]));
            Assert.Equal("ChannelProperties@" + _secondRoom.ID, RoomSelectors(rooms[1])[0]);
            XmlElement matrix = Elements(rooms[1], "ViewSelector")[1];
            Assert.Equal("Matrix", matrix.GetAttribute("Label"));
            Assert.Equal("Project", matrix.GetAttribute("ViewRequiredState"));
            Assert.Equal("True", matrix.GetAttribute("UseContextSelector"));

            XmlDocument online = XMLNavigation.LoadNavigation(_kernelMgr, ENavAppState.Online);
            Assert.Equal(new[] { "OnlineNetwork", "OnlineEquipment", "Firmware", "StackSettingsLive", "ToolboxAdmin" },
                Elements(online.SelectSingleNode("//ContentHeader"), "ViewSelector").Select(s => s.GetAttribute("ViewID")));
            XmlElement[] liveRooms = Elements(online.SelectSingleNode("//Rooms"), "Expander");
            Assert.Equal(new[] { "Room", "Lobby (live)" }, liveRooms.Select(r => r.GetAttribute("Label")));
            Assert.Equal(new[] { "ChannelPropertiesLive@" + _secondRoom.ID, "MatrixTabViewLive@" + _secondRoom.ID, "OpenCanvasFlowViewLive@" + _secondRoom.ID },
                RoomSelectors(liveRooms[1]));
            Assert.All(Elements(online.SelectSingleNode("//Rooms"), "ViewSelector"), s => Assert.Equal("Live", s.GetAttribute("ViewRequiredState")));
        }

        [Fact]
        public void WithoutRunningValuesTheOnlineRoomsAreTheProjects()
        {
            _kernelMgr.AddKernelWrapper(_project.Kernel, Common.Utahsystem.EKernelType.Planning, true);

            XmlDocument online = XMLNavigation.LoadNavigation(_kernelMgr, ENavAppState.Online);

            Assert.Equal(new[] { "Room", "Lobby" }, Elements(online.SelectSingleNode("//Rooms"), "Expander").Select(r => r.GetAttribute("Label")));
        }

        [Fact]
        public void EveryRoomPlaceholderOfARoomsViewModelIsBoundToItsRoom()
        {
            _kernelMgr.AddKernelWrapper(_project.Kernel, Common.Utahsystem.EKernelType.Planning, true);
            const string viewModel = "<ViewModel Source=\"X\"><ArgRoomTemplate ArgNum=\"1\" /><ArgRoomTemplate ArgNum=\"2\" /></ViewModel>";
            var viewsDoc = new XmlDocument();
            viewsDoc.LoadXml("<ViewTemplates><ViewItemTemplate ViewID=\"ChannelProperties\" LabelResource=\"Nav_ChannelProperties\" ViewRequiredState=\"Project\">" + viewModel + "</ViewItemTemplate></ViewTemplates>");
            var navDoc = new XmlDocument();
            navDoc.LoadXml("<Rooms><ViewSelector ViewID=\"MatrixTabView\" Label=\"Matrix\">" + viewModel + "</ViewSelector><ViewSelectorRef ViewID=\"ChannelProperties\" /></Rooms>");

            XmlNode rooms = XMLNavigation.AddRoomsFromTemplate(navDoc.DocumentElement, _kernelMgr, viewsDoc);

            XmlElement[] expanders = Elements(rooms, "Expander");
            Assert.Equal(new[] { "Room", "Lobby" }, expanders.Select(r => r.GetAttribute("Label")));
            foreach (XmlElement expander in expanders)
            {
                uint roomID = expander.GetAttribute("Label") == "Lobby" ? _secondRoom.ID : _project.Room.ID;
                XmlElement[] viewModels = Elements(expander, "ViewModel");
                Assert.Equal(2, viewModels.Length);
                Assert.All(viewModels, vm => Assert.Equal(new[] { "1@" + roomID, "2@" + roomID },
                    Elements(vm, "Arg").Select(arg => arg.GetAttribute("ArgNum") + "@" + arg.GetAttribute("ArgValue"))));
            }
        }
    }
}
