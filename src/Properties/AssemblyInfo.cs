using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("ErinnereMich...")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("RememberMe.Tests")]
