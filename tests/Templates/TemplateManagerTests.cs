using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Enumerations;
using RmrProtocol_V10;
using RoomRWrappers;
using Templates;
using Templates.ViewModel;
using Tests.RoomRWrappers;
using Xunit;

namespace Tests.Templates
{
    // The zipped-XML reader extracts every file to one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class TemplateManagerTests
    {
        private static WDialogMicrophone Microphone(string name, uint location, byte gateRatio)
        {
            var microphone = new CDialogMicrophone { LocationID = Device.Location(6, location) };
            microphone.Gate.GateRatio = gateRatio;
            return new WDialogMicrophone(microphone) { Name = name, ID = location };
        }

        private static string NewFolder()
        {
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            return directory;
        }

        private static TemplateManager NewManager(string path)
        {
            var manager = new TemplateManager(path);
            Assert.True(manager.Initialize());
            return manager;
        }

        private static byte GateRatio(WChannelTemplate template)
        {
            return ((WDialogMicrophone)template.TemplatePropObject).DialogMicrophone().Gate.GateRatio;
        }

        [Fact]
        public void TemplatesAddedAppliedAndDeletedAreSavedAndReadBackByANewManager()
        {
            string path = Path.Combine(NewFolder(), "Library", "Templates.lib");
            TemplateManager manager = NewManager(path);
            Assert.Empty(manager.GetAllTemplates());

            Assert.True(manager.AddTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings"));
            // Adding under a name in use replaces the template.
            Assert.True(manager.AddTemplate(Microphone("Lectern", 1, 20), "Speech", "Louder"));
            Assert.True(manager.AddTemplate(Microphone("Choir", 3, 4), "Music", "Choir settings"));
            Assert.Equal(2, manager.GetTemplatesByType(ERoutableType.DialogMicrophone).Count);

            WDialogMicrophone podium = Microphone("Podium", 2, 3);
            Assert.True(manager.ApplyChannelTemplate("Speech", podium));
            Assert.Equal(20, podium.DialogMicrophone().Gate.GateRatio);
            Assert.Equal("Podium", podium.Name);
            Assert.False(manager.ApplyChannelTemplate("Drama", podium));

            manager.DeleteTemplate(ERoutableType.DialogMicrophone, "Music");
            Assert.Null(manager.GetChannelTemplate(ERoutableType.DialogMicrophone, "Music"));
            Assert.True(manager.Save());
            Assert.Equal(new[] { path }, Directory.GetFiles(Path.GetDirectoryName(path)));

            TemplateManager reread = NewManager(path);
            WChannelTemplate speech = Assert.Single(reread.GetAllTemplates());
            Assert.Equal("Speech", speech.Name);
            Assert.Equal("Louder", speech.Description);
            Assert.Equal(20, GateRatio(speech));

            var channels = new List<global::RoomRWrappers.Interfaces.IWPropertyChannel> { Microphone("A", 4, 1), Microphone("B", 5, 2) };
            Assert.True(reread.ApplyChannelTemplateMultiple("Speech", channels));
            Assert.All(channels, c => Assert.Equal(20, ((WDialogMicrophone)c).DialogMicrophone().Gate.GateRatio));
        }

        [Fact]
        public void ALibraryFileThatCannotBeReadIsLeftAsItIsWhenTheManagerIsDisposed()
        {
            string path = Path.Combine(NewFolder(), "Templates.lib");
            File.WriteAllText(path, "not a zip");
            var manager = new TemplateManager(path);

            Assert.False(manager.Initialize());
            Assert.Empty(manager.GetAllTemplates());
            manager.Dispose();

            Assert.Equal("not a zip", File.ReadAllText(path));
        }

        [Fact]
        public void TheTemplatesExportVMExportsAreImportedByImportVMIntoAnotherManager()
        {
            string folder = NewFolder();
            TemplateManager source = NewManager(Path.Combine(folder, "source.lib"));
            source.AddTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings");
            source.AddTemplate(Microphone("Choir", 3, 4), "Music", "Choir settings");

            var export = new ExportVM(EActiveProduct.ConvergeMatrix, source);
            Assert.False(export.ExportCommand.CanExecute(null));
            export.SelectedResources.Execute(null);
            Assert.Equal(2, export.SelectedTemplateList.Count);
            export.TemplateList.Single(t => t.Item.Name == "Music").IsSelected = false;
            Assert.True(export.ExportCommand.CanExecute(null));

            // The list ExportVM hands the manager once its save dialog (WPF) names the file.
            string file = Path.Combine(folder, "export.PCTMPL");
            List<Tuple<string, ERoutableType>> selected = export.SelectedTemplateList
                .Select(s => new Tuple<string, ERoutableType>(s.Item.Name, (ERoutableType)s.Item.RoutableType)).ToList();
            Assert.True(source.ExportTemplateFile(file, selected));

            TemplateManager target = NewManager(Path.Combine(folder, "target.lib"));
            var import = new ImportVM(EActiveProduct.ConvergeMatrix, target);
            // What the open command sets once its file dialog (WPF) names the file.
            import.ImportTemplateLibrary = target.GetTemplateLibraryFromFile(file);
            import.ImportTemplateFile = file;
            Assert.Equal("Speech", Assert.Single(import.SelectedTemplateList).Item.Name);
            Assert.True(import.ImportCommand.CanExecute(null));

            // The import command's call when nothing clashes; the command itself names the conflict
            // dialog (WPF), so Mono can't compile it.
            List<Tuple<string, ERoutableType>> ticked = import.SelectedTemplateList
                .Select(s => new Tuple<string, ERoutableType>(s.Item.Name, (ERoutableType)s.Item.RoutableType)).ToList();
            Assert.True(target.ImportTemplateFile(import.ImportTemplateFile, ticked, false, false, "_copy"));

            WChannelTemplate speech = Assert.Single(target.GetAllTemplates());
            Assert.Equal("Lectern settings", speech.Description);
            Assert.Equal(12, GateRatio(speech));
        }

        [Fact]
        public void OpeningASecondFileTicksOnlyItsTemplates()
        {
            string folder = NewFolder();
            TemplateManager source = NewManager(Path.Combine(folder, "source.lib"));
            source.AddTemplate(Microphone("Lectern", 1, 12), "Speech", "Lectern settings");
            source.AddTemplate(Microphone("Choir", 3, 4), "Music", "Choir settings");
            string first = Path.Combine(folder, "first.PCTMPL");
            string second = Path.Combine(folder, "second.PCTMPL");
            Assert.True(source.ExportTemplateFile(first, new List<Tuple<string, ERoutableType>> { new Tuple<string, ERoutableType>("Speech", ERoutableType.DialogMicrophone) }));
            Assert.True(source.ExportTemplateFile(second, new List<Tuple<string, ERoutableType>> { new Tuple<string, ERoutableType>("Music", ERoutableType.DialogMicrophone) }));

            var import = new ImportVM(EActiveProduct.ConvergeMatrix, NewManager(Path.Combine(folder, "target.lib")));
            // What the open command sets each time its file dialog (WPF) names a file.
            import.ImportTemplateLibrary = import.TemplateManager.GetTemplateLibraryFromFile(first);
            import.ImportTemplateLibrary = import.TemplateManager.GetTemplateLibraryFromFile(second);

            Assert.Equal("Music", Assert.Single(import.SelectedTemplateList).Item.Name);
        }

        [Fact]
        public void AnImportThatClashesSkipsReplacesOrAddsNumberedCopies()
        {
            string folder = NewFolder();
            TemplateManager source = NewManager(Path.Combine(folder, "source.lib"));
            source.AddTemplate(Microphone("Lectern", 1, 12), "Speech", "Imported");
            string file = Path.Combine(folder, "export.PCTMPL");
            var speech = new List<Tuple<string, ERoutableType>> { new Tuple<string, ERoutableType>("Speech", ERoutableType.DialogMicrophone) };
            Assert.True(source.ExportTemplateFile(file, speech));

            TemplateManager target = NewManager(Path.Combine(folder, "target.lib"));
            target.AddTemplate(Microphone("Lectern", 1, 3), "Speech", "Own");

            Assert.True(target.ImportTemplateFile(file, speech, false, true));
            Assert.Equal("Own", Assert.Single(target.GetAllTemplates()).Description);

            Assert.True(target.ImportTemplateFile(file, speech, false, false));
            Assert.True(target.ImportTemplateFile(file, speech, false, false));
            Assert.Equal(new[] { "Speech", "Speech_copy", "Speech_copy_2" }, target.GetAllTemplates().Select(t => t.Name).OrderBy(n => n, StringComparer.Ordinal));

            // Replace wins over skip.
            Assert.True(target.ImportTemplateFile(file, speech, true, true));
            Assert.Equal("Imported", target.GetChannelTemplate(ERoutableType.DialogMicrophone, "Speech").Description);
        }
    }
}
