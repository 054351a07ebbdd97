using EDAL;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The reasons recorded by DllMain and by the vcclrit start-up. uint.MaxValue means that no
	/// reason was recorded; see IsInitializationAllowed.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;
	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	/// <summary>
	/// The default value means that native start-up has not run.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State __native_startup_state;

	/// <summary>
	/// Whether per-process start-up is done, whether native start-up is done, and whether the native
	/// runtime has started and so needs _cexit.
	/// </summary>
	[FixedAddressValueType]
	internal static bool perProcessInitialized;
	[FixedAddressValueType]
	internal static bool nativeInitialized;
	[FixedAddressValueType]
	internal static bool nativeRuntimeStarted;

	/// <summary>
	/// How many domains hold the module.
	/// </summary>
	[FixedAddressValueType]
	internal static int moduleReferenceCount;

	/// <summary>
	/// The process-wide at-exit list that _initatexit_m sets up: its encoded begin and end, and its
	/// size.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_m;
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_m;
	[FixedAddressValueType]
	internal static uint __exit_list_size;

	/// <summary>
	/// Whether the module has per-process and native initialisers to run. This build carries no
	/// native initialiser tables, so both answer false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcessInitializers()
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeInitializers()
	{
		return false;
	}

	internal static void InitializeDefaultDomain()
	{
		// The counterpart of NativeExitCallback. No native runtime starts here, so
		// nativeRuntimeStarted and __native_startup_state keep their values.
		perProcessInitialized = true;
		nativeInitialized = true;
	}

	[DebuggerStepThrough]
	internal static unsafe void InitializeCore(CrtImplementationDetails.LanguageSupport* self)
	{
		if (!AppDomain.CurrentDomain.IsDefaultAppDomain() && NeedsNativeInitialization())
		{
			InitializeDefaultAppDomain(self);
		}
		moduleInitialized = true;
		exitHandlerRegistered = 1;
		InitializeUninitializer(self);
	}

	internal static unsafe void UninitializeDefaultDomain()
	{
		NativeExitCallback(null);
	}

	internal static void _app_exit_callback()
	{
		// Size 0 means that no list was set up. Mono cannot compile a method that reads a
		// delegate*<void>* field, so the list's fields are read apart from this test.
		if (__exit_list_size_app_domain != 0u)
		{
			RunAppExitList();
		}
	}

	internal static void _exit_callback()
	{
		if (__exit_list_size != 0u)
		{
			RunExitList();
		}
	}

	private static unsafe void RunAppExitList()
	{
		RunAtExitList(__onexitbegin_app_domain, __onexitend_app_domain);
		__exit_list_size_app_domain = 0u;
	}

	private static unsafe void RunExitList()
	{
		RunAtExitList(__onexitbegin_m, __onexitend_m);
		__exit_list_size = 0u;
	}

	private static unsafe void RunAtExitList(void* encodedBegin, void* encodedEnd)
	{
		// The entries run last first. Then the list's block and the domain reference that its set-up
		// took are released.
		void** begin = (void**)_decode_pointer(encodedBegin);
		void** end = (void**)_decode_pointer(encodedEnd);
		while (end > begin)
		{
			end--;
			((delegate*<void>)_decode_pointer(*end))();
		}
		Marshal.FreeHGlobal(new IntPtr(begin));
		ReleaseDomainReference();
	}

	[DebuggerStepThrough]
	internal static unsafe void SetDomainLock(object lockObject)
	{
		// The first lock object gets a new handle, and a later one retargets that handle.
		if (currentDomainHandle == null)
		{
			IntPtr pointer = (IntPtr)GCHandle.Alloc(lockObject);
			currentDomainHandle = pointer.ToPointer();
		}
		else
		{
			GCHandle handle = (GCHandle)new IntPtr(currentDomainHandle);
			handle.Target = lockObject;
		}
	}

	[DebuggerStepThrough]
	internal static object GetDomainLock()
	{
		ValueType handle = GetCurrentDomainHandle();
		return handle == null ? null : ((GCHandle)handle).Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeDomainLock()
	{
		GCHandle handle = (GCHandle)new IntPtr(currentDomainHandle);
		handle.Free();
		currentDomainHandle = null;
	}

	internal static unsafe void DestroyCompassDataImpl(pwiz.vendor_api.Bruker.CompassDataImpl* self)
	{
		// The CompassDataImpl holds the spectrum collection's handle at offset 12 and the analysis's
		// at offset 8, and frees them in that order, the reverse of their declaration.
		FreeHandle((gcroot<IMSSpectrumCollection>*)((nint)self + 12));
		FreeHandle((gcroot<IMSAnalysis>*)((nint)self + 8));
	}
}
