using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Zenlelio IO Library and Altevan TBDISP")]
[assembly: AssemblyCopyright("(c) Copyright 1991-2007")]
[assembly: AssemblyCompany("Zenlelio / Altevan Inc.")]
[assembly: AssemblyTrademark("Zenlelio & Altevan are registered trademarks of Zenlelio AG")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCulture("")]

// 
// Version information for an assembly consists of the following four values:
// 
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
// 
[assembly: AssemblyVersion("4.16.0.0")]
[assembly: AssemblyFileVersion("4.16.0301.1523")]
[assembly: ComVisible(false)]
[assembly: Guid("C0BFB7E2-5FDB-11CF-882D-444553540000")]
