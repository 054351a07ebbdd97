// Native types of the module's native half in the global namespace. Module1 only points at them.
using System.Runtime.InteropServices;

// Arrays of doubles and of floats, which can be filled from a VARIANT.
internal struct DoubleSafeArray { }
internal struct FloatSafeArray { }
internal struct tagVARIANT { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }

// A handle slot: it holds one 32-bit GCHandle value to a T, and callers allocate it.
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot<T> { }
