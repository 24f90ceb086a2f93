using System;
using System.IO;
using System.Reflection;

namespace Tests.Helpers
{
    /// <summary>
    /// Runs a program's Main in this process, as its user would start it, and captures what it prints.
    /// </summary>
    public static class ProgramRunner
    {
        private static readonly object ConsoleLock = new object();

        public static int Run(Assembly program, out string output, params string[] args)
        {
            lock (ConsoleLock)
            {
                var oldOut = Console.Out;
                var oldError = Console.Error;
                var writer = new StringWriter();
                Console.SetOut(writer);
                Console.SetError(writer);
                try
                {
                    var result = program.EntryPoint.Invoke(null, new object[] { args });
                    Console.Out.Flush();
                    output = writer.ToString();
                    return result is int ? (int)result : 0;
                }
                finally
                {
                    Console.SetOut(oldOut);
                    Console.SetError(oldError);
                }
            }
        }
    }
}
