using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("1.5.0.0")]
[assembly: InternalsVisibleTo("WireCamSetup.Tests")]
