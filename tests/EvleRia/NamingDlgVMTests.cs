using System.Linq;
using EvleRia.Enumerations;
using EvleRia.ViewModel;
using Model;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.EvleRia
{
    public class NamingDlgVMTests
    {
        private readonly TNProject _project = new TNProject();

        private PhysicalComponent Component(string name)
        {
            return _project.Room.GetAllPhysicalComponents().Single(c => c.Name == name);
        }

        [Fact]
        public void OkRenamesOnlyTheEditedChannelsOnTheDialogsNameBus()
        {
            NamingDlgVM dante = new NamingDlgVM(_project.Kernel, (uint)EChannelNameBus.Dante);
            dante.Channels.Single(r => r.Component == Component("Mic")).Name = "Lectern";
            dante.OkCommand.Execute(null);

            Assert.Equal("Lectern", Component("Mic").SecondaryName);
            Assert.NotEqual("Lectern", Component("Out").SecondaryName);

            NamingDlgVM facility = new NamingDlgVM(_project.Kernel, (uint)EChannelNameBus.Facility);
            facility.Channels.Single(r => r.Component == Component("Out")).Name = "Stage";
            facility.OkCommand.Execute(null);

            Assert.Equal("Stage", _project.Room.GetPhysicalComponent(_project.Output.PhysicalComponentID).Name);
            Assert.Equal("Lectern", Component("Mic").SecondaryName);
        }
    }
}
