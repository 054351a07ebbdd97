// Start-up types of the module's native half.
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Holds its message, a gcroot<string>, at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LanguageSupport { }

	internal static class Progress
	{
		internal enum State { }
	}

	/// <summary>
	/// A type of this module, for GetModuleHandle.
	/// </summary>
	internal static class ThisModule { }
}
