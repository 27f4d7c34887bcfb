using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("MuMuse.exe")]
[assembly: AssemblyDescription("MuMuse - for manipulating sound and music data")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Composer")]
[assembly: AssemblyProduct("MuMuse")]
[assembly: AssemblyCopyright("Copyright © 2016, 2017, 2018, 2019 Example Composer")]
[assembly: AssemblyTrademark("MuMuse.  MuMuseLogic.  MuMuseXML")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("e9e6ab73-d436-47b5-9e02-d27ed0aa09d7")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
// You can specify all the values or you can default the Build and Revision Numbers 
// by using the '*' as shown below:
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
