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
                // Other tests' threads may log to the console meanwhile: all writes go through one
                // synchronized writer, and the text is read under its lock.
                var writer = new StringWriter();
                var synchronizedWriter = TextWriter.Synchronized(writer);
                Console.SetOut(synchronizedWriter);
                Console.SetError(synchronizedWriter);
                try
                {
                    var result = program.EntryPoint.Invoke(null, new object[] { args });
                    Console.Out.Flush();
                    lock (synchronizedWriter)
                    {
                        output = writer.ToString();
                    }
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
