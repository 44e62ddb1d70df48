using System.Reflection;

[assembly: AssemblyTitle("BatchPatch")]
[assembly: AssemblyVersion("1.0.9776.23327")]
