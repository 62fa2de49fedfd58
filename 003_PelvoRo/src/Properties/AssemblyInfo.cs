using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("FormPro")]
[assembly: AssemblyDescription("Care-plan documents, checklists and research references")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("CALSARIX")]
[assembly: AssemblyProduct("FormPro")]
[assembly: AssemblyCopyright("Copyright © CALSARIX")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type from COM, set the ComVisible 
// attribute on that type to true.
[assembly: ComVisible(false)]

// The tests run FormPro's own classes, which are internal.
[assembly: InternalsVisibleTo("Tests")]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("928a906d-f1a9-4dd3-af98-fa4173ebbbb8")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
// The product version is also stored in the local licence file, which keeps at most 10 characters
// of it.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
