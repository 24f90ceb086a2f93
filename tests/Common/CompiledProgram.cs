using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.CSharp;

namespace Tests.CommonTests
{
    /// <summary>
    /// Compiles a small C# source against given assemblies into a fresh folder, for tests that need
    /// an assembly or a program of their own beside the library.
    /// </summary>
    internal static class CompiledProgram
    {
        public static string Compile(string source, string outputName, params string[] references)
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            foreach (var reference in references)
            {
                File.Copy(reference, Path.Combine(folder, Path.GetFileName(reference)));
            }

            var parameters = new CompilerParameters
            {
                OutputAssembly = Path.Combine(folder, outputName),
                GenerateExecutable = outputName.EndsWith(".exe"),
            };
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.AddRange(references);
            var results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            if (results.Errors.HasErrors)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
            }
            return parameters.OutputAssembly;
        }

        /// <summary>
        /// Runs the program with Mono, as a user starts it, and gives what it printed.
        /// </summary>
        public static string Run(string exe, string arguments)
        {
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
