using System.Reflection;

[assembly: AssemblyDescription("Modernizing Workflow")]
[assembly: AssemblyFileVersion("3.1.36.87")]
[assembly: AssemblyInformationalVersion("3.1.36.87")]
[assembly: AssemblyTitle("MS-Workflow")]
[assembly: AssemblyVersion("3.1.36.87")]
