using System.IO;
using System.Reflection;
using System.Xml;
using Tests.Helpers;
using Xunit;

namespace Tests.ChangeLogging
{
    public class ChangeLoggingTests
    {
        private static readonly Assembly Program = Assembly.Load("ChangeLogging");

        private static string WriteConfig(string body)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><configuration><nlog>" + body + "</nlog></configuration>");
            return path;
        }

        [Fact]
        public void SetsMinLevelOnEveryLoggerWithFlagsInEitherOrder()
        {
            var path = WriteConfig("<logger name=\"a\" minlevel=\"Debug\"/><logger name=\"b\" minlevel=\"Error\"/>");
            string output;

            Assert.Equal(0, ProgramRunner.Run(Program, out output, "-l", "Warning", "-p", path));

            var document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode node in document.GetElementsByTagName("logger"))
            {
                Assert.Equal("Warning", node.Attributes["minlevel"].Value);
            }
            Assert.Equal(0, ProgramRunner.Run(Program, out output, "-p", path, "-l", "Error"));
            Assert.Contains("minlevel=\"Error\"", File.ReadAllText(path));
        }

        [Fact]
        public void WrongArgumentsMissingFlagAndBadFileGiveTheirExitCodes()
        {
            string output;
            Assert.Equal(-1, ProgramRunner.Run(Program, out output, "-p", "x.config"));
            Assert.Contains("ChangeLogging.exe -p <path to .config file> -l <logging level>", output);

            Assert.Equal(-2, ProgramRunner.Run(Program, out output, "-p", "x.config", "-q", "Debug"));
            Assert.Contains("level or path not found", output);

            Assert.Equal(-3, ProgramRunner.Run(Program, out output, "-p", Path.Combine(Path.GetTempPath(), "missing-" + Path.GetRandomFileName()), "-l", "Debug"));

            var path = WriteConfig("<logger name=\"a\"/>");
            Assert.Equal(-3, ProgramRunner.Run(Program, out output, "-p", path, "-l", "Debug"));
            Assert.Contains("threw exception", output);
        }
    }
}
