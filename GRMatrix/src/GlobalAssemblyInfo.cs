using System.Reflection;
[assembly: AssemblyVersion("1.0.27.0")]
