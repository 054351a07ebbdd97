// Native types of the module's native half in the global namespace. Module1 only points at them.
using System.Runtime.InteropServices;

internal struct aq { }
internal struct ar { }
internal struct tagVARIANT { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }

// Handle slots: each holds one 32-bit GCHandle value, and callers allocate them.
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bb { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bc { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bg { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bh { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gh { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gt { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gu { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gy { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct hy { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct hz { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ia { }
