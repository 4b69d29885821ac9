using System.Runtime.InteropServices;
using System.Reflection;
using System.Resources;

[assembly:AssemblyTitle("OblaVan.RentaDor.OutlookAdapter")]
[assembly:AssemblyDescription("")]
[assembly:AssemblyConfiguration("")]
[assembly:AssemblyCompany("OblaVan, Inc")]
[assembly:AssemblyProduct("RentaDor")]
[assembly:AssemblyCopyright("Copyright (c) OblaVan, Inc.  All rights reserved")]
[assembly:AssemblyTrademark("")]
[assembly:AssemblyCulture("")]
[assembly:ComVisible(false)]
[assembly:AssemblyVersion("2.2.192.0")]
