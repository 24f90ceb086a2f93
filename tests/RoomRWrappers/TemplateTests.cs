using System.Collections.Generic;
using RmrProtocol_V10;
using RoomRWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.RoomRWrappers
{
    // The zipped-XML reader extracts every file to one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class TemplateTests
    {
        private static WDialogMicrophone Microphone(string name, uint location, byte gateRatio)
        {
            var microphone = new CDialogMicrophone { LocationID = Device.Location(6, location) };
            microphone.Gate.GateRatio = gateRatio;
            return new WDialogMicrophone(microphone) { Name = name, ID = location };
        }

        [Fact]
        public void ApplyingATemplateCopiesItsSettingsAndKeepsTheChannelsNameAndPlace()
        {
            var template = new WChannelTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings");
            WDialogMicrophone target = Microphone("Podium", 2, 3);

            Assert.True(template.ApplyTemplate(target));

            Assert.Equal(12, target.DialogMicrophone().Gate.GateRatio);
            Assert.Equal("Podium", target.Name);
            Assert.Equal(2u, target.ID);
            Assert.Equal(Device.Location(6, 2), target.LocationID);

            // A template applies only to a channel of its own type.
            var output = new WOutput(new COutput { LocationID = Device.Location(6, 3) });
            Assert.False(template.ApplyTemplate(output));
        }

        [Fact]
        public void TheLibraryAddsFindsAndDeletesTemplatesByTypeAndName()
        {
            var library = new WChannelTemplateLibrary();

            Assert.True(library.AddChannelTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings"));
            Assert.False(library.AddChannelTemplate(Microphone("Podium", 2, 3), "Speech", "again"));
            Assert.True(library.TemplateExists(RoutableType.DialogMicrophone, "Speech"));
            Assert.Null(library.GetChannelTemplate(RoutableType.OUTPUT, "Speech"));

            // Saved and read back, the library still holds the template with its settings.
            var read = new WChannelTemplateLibrary(new CChannelTemplateLibrary(library.getRoomRObject()));
            WChannelTemplate speech = read.GetChannelTemplate(RoutableType.DialogMicrophone, "Speech");
            Assert.Equal("Lectern settings", speech.Description);
            Assert.Equal(12, ((WDialogMicrophone)speech.TemplatePropObject).DialogMicrophone().Gate.GateRatio);

            read.DeleteChannelTemplate(RoutableType.DialogMicrophone, "Speech");
            Assert.False(read.TemplateExists(RoutableType.DialogMicrophone, "Speech"));
            Assert.Empty(read.GetTemplatesByType(RoutableType.DialogMicrophone));
        }

        [Fact]
        public void ALibraryWhoseTemplatesAreAllDeletedSavesNone()
        {
            var library = new WChannelTemplateLibrary();
            Assert.True(library.AddChannelTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings"));
            var read = new WChannelTemplateLibrary(new CChannelTemplateLibrary(library.getRoomRObject()));

            read.DeleteChannelTemplate(RoutableType.DialogMicrophone, "Speech");

            Assert.Empty(read.getRoomRObject().ChannelTemplate);
        }

        /// <summary>
        /// The template editor edits a copy of the stored template, marks it dirty on each change
        /// and renames the stored one by updating it from the copy.
        /// </summary>
        [Fact]
        public void AnEditedCopyReportsItsChangesAndRenamesTheStoredTemplate()
        {
            var library = new WChannelTemplateLibrary();
            Assert.True(library.AddChannelTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings"));
            WChannelTemplate stored = library.GetChannelTemplate(RoutableType.DialogMicrophone, "Speech");
            var copy = new WChannelTemplate(stored);
            var changed = new List<string>();
            copy.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            ((WDialogMicrophone)copy.TemplatePropObject).DialogMicrophone().Gain = -6m;
            copy.Name = "Talk";
            stored.Update(copy);

            Assert.Equal(new[] { "Gain", "Name" }, changed);
            Assert.Same(stored, library.GetChannelTemplate(RoutableType.DialogMicrophone, "Talk"));
            Assert.False(library.TemplateExists(RoutableType.DialogMicrophone, "Speech"));
            Assert.Equal(-6m, ((WDialogMicrophone)stored.TemplatePropObject).DialogMicrophone().Gain);
        }
    }
}
