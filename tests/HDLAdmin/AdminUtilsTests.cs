using System;
using System.IO;
using HDLAdmin.ViewModel;
using Xunit;

namespace Tests.HDLAdmin
{
    [Collection("Documents folder")]
    public class AdminUtilsTests
    {
        [Fact]
        public void EachFileTypeIsPlacedInItsFolder()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string lorneDex = Path.Combine(documents, "LorneDex");
            string[] made = { Path.Combine(lorneDex, "Equipment"), Path.Combine(lorneDex, "ConsoleAI"), lorneDex };
            bool[] existed = Array.ConvertAll(made, Directory.Exists);
            try
            {
                string firmware = Path.Combine(lorneDex, "Equipment", "ConvergeHuddle", "Firmware") + Path.DirectorySeparatorChar;
                string updates = Path.Combine(lorneDex, "ConsoleAI", "Updates") + Path.DirectorySeparatorChar;
                Assert.Equal(firmware, AdminUtils.GetLocalDirectoryName("Firmware"));
                Assert.Equal(firmware, AdminUtils.GetLocalDirectoryName("equipment"));
                Assert.Equal(updates, AdminUtils.GetLocalDirectoryName("Software"));
                Assert.Equal(updates, AdminUtils.GetLocalDirectoryName("updates"));
                Assert.Equal(Path.Combine(lorneDex, "Equipment", "ConvergePro2", "Manuals") + Path.DirectorySeparatorChar, AdminUtils.GetLocalDirectoryName("Technical Reference"));
                Assert.Equal(Path.Combine(lorneDex, "ConsoleAI", "Help") + Path.DirectorySeparatorChar, AdminUtils.GetLocalDirectoryName("help file"));
                Assert.Equal(documents, AdminUtils.GetLocalDirectoryName("other"));
                Assert.True(Directory.Exists(Path.Combine(lorneDex, "ConsoleAI", "Help")));
            }
            finally
            {
                for (int i = 0; i < made.Length; i++)
                {
                    if (!existed[i] && Directory.Exists(made[i]))
                    {
                        Directory.Delete(made[i], true);
                    }
                }
            }
        }
    }
}
