using System.Collections.Generic;
using FlowView.Dialog.Model;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.FlowView
{
    /// <summary>
    /// The clone-to-partitions dialog marks a clone's name duplicated when the room already holds a
    /// group of that name or another clone takes it, and clears the mark when the typed name is free.
    /// </summary>
    public class G7_ClonedGroupNameTests
    {
        [Fact]
        public void MarksNamesTheRoomOrAnotherCloneHolds()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            room.AddComponentGroup("Mics_A", room.GetAllSubrooms()[0].ID, ERoutableType.RT_None);
            var clones = new List<NamedGroupModel>
            {
                new NamedGroupModel("Mics_A", 1, "A", "Mics", "Mics"),
                new NamedGroupModel("Mics_B", 1, "B", "Mics", "Mics"),
                new NamedGroupModel("Spk_B", 2, "B", "Spk", "Spk"),
            };

            NamedGroupModel.MarkDuplicatedNames(room, clones);
            Assert.Equal(new[] { true, false, false }, clones.ConvertAll(c => c.IsDuplicatedGroupName));

            clones[0].NamedGroup = "Mics_B";
            NamedGroupModel.MarkDuplicatedNames(room, clones);
            Assert.Equal(new[] { true, true, false }, clones.ConvertAll(c => c.IsDuplicatedGroupName));

            clones[0].NamedGroup = "Mics_C";
            NamedGroupModel.MarkDuplicatedNames(room, clones);
            Assert.Equal(new[] { false, false, false }, clones.ConvertAll(c => c.IsDuplicatedGroupName));
        }
    }
}
