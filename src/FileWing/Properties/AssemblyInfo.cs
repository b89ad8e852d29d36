using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("FileWing")]
[assembly: AssemblyProduct("FileWing")]
[assembly: AssemblyVersion("1.1.0.0")]
[assembly: InternalsVisibleTo("FileWing.Tests")]
