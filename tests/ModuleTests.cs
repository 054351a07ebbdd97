/*
 * Drives Module1's start-up and shutdown directly: the reason check, default-domain and full
 * initialisation, the DomainUnload and Cleanup paths that count domains down, NativeExitCallback,
 * the domain lock's references and method-token resolution. SetStarted fakes a started module with
 * a given domain count without running Initialize. Reset clears the count, both flags and the
 * registration, exit-callback and initialised markers.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

// Module1's start-up state is static, so every test that touches it stays in this class and
// resets what it sets.
public unsafe class ModuleTests
{
	private static void SetStarted(int domains)
	{
		Module1.moduleReferenceCount = domains;
		Module1.perProcessInitialized = Module1.nativeInitialized = true;
	}

	private static void Reset()
	{
		Module1.moduleReferenceCount = 0;
		Module1.perProcessInitialized = Module1.nativeInitialized = false;
		Module1.ResetExitHandlerRegistered();
		Module1.ResetExitCallbackDone();
		Module1.ResetModuleInitialized();
	}

	/// <summary>
	/// The cases show initialisation refused only where vcclrit recorded nothing and DllMain
	/// recorded 0 or 1; a vcclrit reason, or DllMain reason 2, allows it.
	/// </summary>
	[Theory]
	[InlineData(uint.MaxValue, 0u, true)]
	[InlineData(1u, 5u, true)]
	[InlineData(0u, uint.MaxValue, false)]
	[InlineData(1u, uint.MaxValue, false)]
	[InlineData(2u, uint.MaxValue, true)]
	public void InitializationIsAllowedUnlessOnlyADllMainAttachOrDetachIsRecorded(uint dllmainReason, uint vcclritReason, bool allowed)
	{
		Module1.__native_dllmain_reason = dllmainReason;
		Module1.__native_vcclrit_reason = vcclritReason;
		try
		{
			Assert.Equal(allowed, Module1.IsInitializationAllowed());
		}
		finally
		{
			Module1.__native_dllmain_reason = Module1.__native_vcclrit_reason = uint.MaxValue;
		}
	}

	[Fact]
	public void NativeInitializationIsNotNeededWithoutInitializers()
	{
		// Both initialiser checks answer false in this build.
		Assert.False(Module1.NeedsNativeInitialization());
	}

	[Fact]
	public void InitializeDefaultAppDomainLeavesItsMessageAndStartsTheDefaultDomain()
	{
		CrtImplementationDetails.LanguageSupport support;
		Module1.LanguageSupportConstruct(&support);
		try
		{
			Module1.InitializeDefaultAppDomain(&support);
			// A successful call leaves the message that names its step in the support's slot.
			Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", Module1.GetMessage((gcroot<string>*)&support));
			Assert.True(Module1.perProcessInitialized);
			Assert.True(Module1.nativeInitialized);
		}
		finally
		{
			Module1.LanguageSupportDestroy(&support);
			Reset();
		}
		// After LanguageSupportDestroy, the handle slot at offset 0 holds 0.
		Assert.Equal(0, *(int*)&support);
	}

	[Fact]
	public void InitializeStartsTheModuleAndRegistersForTheUnloadEvents()
	{
		CrtImplementationDetails.LanguageSupport support;
		Module1.LanguageSupportConstruct(&support);
		try
		{
			Module1.Initialize(&support);
			Assert.True(Module1.moduleInitialized);
			Assert.Equal(1, Module1.exitHandlerRegistered);
			Assert.Equal(1, Module1.moduleReferenceCount);
			Assert.Equal("The C++ module failed to load during registration for the unload events.\n", Module1.GetMessage((gcroot<string>*)&support));
		}
		finally
		{
			Module1.LanguageSupportDestroy(&support);
			Reset();
		}
	}

	[Fact]
	public void DomainUnloadRunsOnceAndOnlyTheLastReferenceUninitializes()
	{
		SetStarted(2);
		try
		{
			// exitHandlerRegistered is 0 after Reset, so this call changes nothing.
			Module1.DomainUnload(null, EventArgs.Empty);
			Assert.Equal(2, Module1.moduleReferenceCount);

			Module1.exitHandlerRegistered = 1;
			// Once the handler is registered, only the first of two calls counts down, because the
			// second finds the exit callback marked done; 2 becomes 1, and with a reference left
			// both flags stay set.
			Module1.DomainUnload(null, EventArgs.Empty);
			Module1.DomainUnload(null, EventArgs.Empty);
			Assert.Equal(1, Module1.moduleReferenceCount);
			Assert.True(Module1.perProcessInitialized && Module1.nativeInitialized);

			// Clearing the done marker lets the next call release the last reference, which clears
			// both flags.
			Module1.ResetExitCallbackDone();
			Module1.DomainUnload(null, EventArgs.Empty);
			Assert.Equal(0, Module1.moduleReferenceCount);
			Assert.False(Module1.perProcessInitialized || Module1.nativeInitialized);
		}
		finally
		{
			Reset();
		}
	}

	[Fact]
	public void CleanupReleasesEveryCallAndOnlyTheLastReferenceUninitializes()
	{
		SetStarted(2);
		try
		{
			// Unlike DomainUnload, Cleanup has no once-only marker: each call drops one reference,
			// from 2 to 1 to 0.
			Module1.Cleanup(null, null);
			Assert.Equal(1, Module1.moduleReferenceCount);
			Assert.True(Module1.perProcessInitialized && Module1.nativeInitialized);
			Module1.Cleanup(null, null);
			Assert.Equal(0, Module1.moduleReferenceCount);
			Assert.False(Module1.perProcessInitialized || Module1.nativeInitialized);
		}
		finally
		{
			Reset();
		}
	}

	[Fact]
	public void NativeExitCallbackClearsTheFlagsAndLeavesCexitAloneWhileNoNativeRuntimeStarted()
	{
		SetStarted(0);
		// nativeRuntimeStarted stays false, so the callback returns 0 and leaves the start-up
		// state at 1 while it clears both flags.
		Module1.__native_startup_state = (CrtImplementationDetails.Progress.State)1;
		try
		{
			Assert.Equal(0, Module1.NativeExitCallback(null));
			Assert.False(Module1.perProcessInitialized || Module1.nativeInitialized);
			Assert.Equal((CrtImplementationDetails.Progress.State)1, Module1.__native_startup_state);
		}
		finally
		{
			Module1.__native_startup_state = default;
			Reset();
		}
	}

	[Fact]
	public void DomainLockObjectLivesWhileItIsReferenced()
	{
		// No Reset here, because the test balances its own references. The first
		// AddDomainReference makes the lock object, and the second one and EnsureDomain reuse it,
		// giving a count of 3 that assumes none were held before.
		Module1.AddDomainReference();
		object lockObject = ((GCHandle)Module1.GetCurrentDomainHandle()).Target;
		Assert.NotNull(lockObject);
		Module1.AddDomainReference();
		Assert.True(Module1.EnsureDomain());
		Assert.Equal(3, Module1.domainRefCount);
		Assert.Same(lockObject, ((GCHandle)Module1.GetCurrentDomainHandle()).Target);

		Module1.ReleaseDomainReference();
		Module1.ReleaseDomainReference();
		Assert.NotNull(Module1.GetCurrentDomainHandle());
		// Only the third release, which brings the count to 0, frees the handle.
		Module1.ReleaseDomainReference();
		Assert.Null(Module1.GetCurrentDomainHandle());
	}

	[Fact]
	public void MethodTokenResolvesToItsFunctionPointer()
	{
		MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.IsInitializationAllowed), BindingFlags.Static | BindingFlags.NonPublic);
		// The method's metadata token is passed as if it were a pointer; ResolveFunctionPointer
		// turns it into the same entry point that the runtime reports.
		delegate*<void*> pointer = Module1.ResolveFunctionPointer((delegate*<void*>)method.MetadataToken);
		Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)pointer);
	}
}
