using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("HartUniversalCommandsLib")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Zensabex OJSC")]
[assembly: AssemblyProduct("HartUniversalCommandsLib")]
[assembly: AssemblyCopyright("Copyright 2007 Zensabex OJSC")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("2.21.*")]

[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
