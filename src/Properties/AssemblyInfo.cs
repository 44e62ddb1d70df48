using System.Reflection;

[assembly: AssemblyTitle("BatchPatch")]
[assembly: AssemblyVersion("1.0.9776.23327")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BatchPatch.Tests")]
