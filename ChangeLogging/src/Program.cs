/*
 * Sets the minlevel attribute of every logger element in an XML file, with the file path and level
 * taken from the command line. Main checks the arguments, edits the loaded document in memory and
 * saves it back over the same file, returning 0 on success or a distinct negative code for each
 * failing stage.
 */
namespace ChangeLogging
{
    using Slf;
    using System;
    using System.Xml;

    internal class Program
    {
        private static int Main(string[] args)
        {
            // The two flags each need a value, so the count must be exactly four.
            if (args.Length != 4)
            {
                LoggerService.GetLogger().Error("ChangeLogging: number of arguments not correct");
                PrintUsage();
                return -1;
            }
            bool pathFound = false;
            bool levelFound = false;
            var fileName = string.Empty;
            var level = string.Empty;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-l" && i + 1 < args.Length)
                {
                    // The post-increment skips the value just taken, so a value spelled like a
                    // flag, as in "-l -p x y", is never read as a flag; that case ends at -2.
                    level = args[i++ + 1];
                    levelFound = true;
                }
                else if (args[i] == "-p" && i + 1 < args.Length)
                {
                    fileName = args[i++ + 1];
                    pathFound = true;
                }
            }
            if (!levelFound || !pathFound)
            {
                LoggerService.GetLogger().Error("ChangeLogging: level or path not found");
                PrintUsage();
                return -2;
            }
            var document = new XmlDocument();
            try
            {
                document.Load(fileName);
                foreach (XmlNode node in document.GetElementsByTagName("logger"))
                {
                    // A logger element without a minlevel attribute throws here, which returns -3
                    // before Save runs.
                    node.Attributes["minlevel"].Value = level;
                }
                document.Save(fileName);
            }
            catch (Exception exception)
            {
                LoggerService.GetLogger().Error("ChangeLogging: threw exception " + exception.Message);
                return -3;
            }
            return 0;
        }

        private static void PrintUsage()
        {
            Console.WriteLine("Usage:");
            Console.WriteLine("");
            Console.WriteLine("ChangeLogging.exe -p <path to .config file> -l <logging level>");
            Console.WriteLine("");
            Console.WriteLine("Path is the full path including the file name.");
            Console.WriteLine("");
            Console.WriteLine("Logging levels are: Debug, Information, Warning, Error.");
            Console.WriteLine("");
            Console.WriteLine("-p and -l can be in any order.");
        }
    }
}
