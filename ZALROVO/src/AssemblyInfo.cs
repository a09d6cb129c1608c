using System;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: CLSCompliant(true)]

#if !ZALROVO_INTERFACE_DLL
[assembly: AssemblyVersion("2.1.6949.14047")]
#endif
