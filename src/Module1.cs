/*
 * Connects native C++ data structures to managed reader objects. It declares native entry points
 * into runtime and system libraries, and it supplies small helpers that read fields at fixed byte
 * offsets, run destructors on owned sub-objects and copy managed arrays into native vectors.
 * Managed objects are reached through GCHandle values stored as 4-byte integers; AllocateHandle or
 * a caller fills a slot, SetTarget swaps its object, the getters cast the target back, and
 * FreeHandle releases the handle and zeroes the slot. Shared-pointer helpers treat the reference
 * count as lying 4 bytes past the stored pointer. A second group drives module load and unload:
 * Initialize takes a module reference and records a failure message in a string handle, while
 * Cleanup and DomainUnload drop that reference, run the exit callback and release the default
 * domain on the last reference.
 */
using ABSciex.WiffFileDataReader;
using Agilent.MassSpectrometry.DataAnalysis;
using ClearCore.MassSpectrometry;
using ClearCore.Obsolete;
using EDAL;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

#pragma warning disable CS0108
#pragma warning disable CS3009
#pragma warning disable CS3021
#pragma warning disable CS3024
#pragma warning disable CS3026
#pragma warning disable CS3027
#pragma warning disable CS3001
#pragma warning disable CS3002
#pragma warning disable CS3003
#pragma warning disable CS3008

internal partial class Module1
{
	/// <summary>
	/// Set by the Interlocked.Exchange in DomainUnload; only the call that swaps 0 for 1 runs the
	/// exit work, so repeated unload notifications act once. ResetExitCallbackDone puts it back to
	/// 0. FixedAddressValueType, carried by every field here, keeps each static at one fixed
	/// address for its whole lifetime.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitCallbackDone;
	/// <summary>
	/// Progress marker for native initialization; ResetNativeInitProgress returns it to the enum's
	/// default value.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State nativeInitProgress;

	/// <summary>
	/// Flag cleared by ResetModuleInitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static bool moduleInitialized;
	/// <summary>
	/// Progress marker cleared to the enum default by ResetVtablesProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State vtablesProgress;

	/// <summary>
	/// Gate for DomainUnload: while this is 0 an unload notification does nothing, and neither
	/// exitCallbackDone nor the module reference count changes. ResetExitHandlerRegistered clears
	/// it.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitHandlerRegistered;
	/// <summary>
	/// Progress marker cleared to the enum default by ResetDefaultDomainProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State defaultDomainProgress;

	/// <summary>
	/// Progress marker cleared to the enum default by ResetPerDomainProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perDomainProgress;
	/// <summary>
	/// Capacity of the app-domain exit list, counted in entries. _initatexit_app_domain sets it to
	/// 32 for a 128-byte block, which is 4 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list. It is stored in the encoded form returned by
	/// _encode_pointer, so it must go through _decode_pointer before it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the used part of the exit list. _initatexit_app_domain sets it equal to the start,
	/// which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the current domain. Null means there is none, and
	/// GetCurrentDomainHandle then returns null. AddDomainReference sets it to null whenever it
	/// creates a new domain lock.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* currentDomainHandle;

	/// <summary>
	/// Count of AddDomainReference calls not yet matched by ReleaseDomainReference. Going from none
	/// to 1 creates the domain lock, and dropping from 1 to 0 frees it.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainRefCount;

	/// <summary>
	/// Entries marked MethodImplOptions.Unmanaged have native bodies. PreserveSig hands back the
	/// native return value unchanged, with no HRESULT-to-exception translation.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern uint _mainCRTStartup();

	/// <summary>
	/// Called by every ConstructIterator helper, which passes its iterator reinterpreted as the
	/// base type and then returns its own pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std._Iterator_base_aux* IteratorBaseConstruct(std._Iterator_base_aux* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void InvalidArgumentDestroy(std.invalid_argument* self);

	/// <summary>
	/// Construct entries take the destination as the first argument and build the object in storage
	/// the caller owns, so the caller must later run the matching Destroy entry on the same
	/// address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.runtime_error* RuntimeErrorConstruct(std.runtime_error* self, std.basic_string* message);

	/// <summary>
	/// With ThisCall the native side receives self as the C++ this pointer. With SetLastError the
	/// Win32 error code left by the call stays readable through Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "??0id@locale@std@@QAE@I@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.locale.id* LocaleIdConstruct(std.locale.id* self, uint value);

	/// <summary>
	/// Destroy entries run a destructor on the object at self; releasing its memory is a separate
	/// step, as DeleteStringNode shows by calling delete only when asked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BoostExceptionDestroy(boost.exception* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void CloneBaseDestroy(boost.exception_detail.clone_base* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void CountedBaseDestroy(boost.detail.sp_counted_base* self);

	/// <summary>
	/// Target of every DestroySharedPtr helper, each of which passes the address 4 bytes into a
	/// shared pointer, where the count sits after the 4-byte stored pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void SharedCountDestroy(boost.detail.shared_count* self);

	/// <summary>
	/// Used by both AssignSharedPtr overloads after they copy the raw pointer, so the count object
	/// follows the new pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.detail.shared_count* SharedCountAssign(boost.detail.shared_count* self, boost.detail.shared_count* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadWeekdayDestroy(boost.gregorian.bad_weekday* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadDayOfYearDestroy(boost.gregorian.bad_day_of_year* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadDayOfMonthDestroy(boost.gregorian.bad_day_of_month* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadYearDestroy(boost.gregorian.bad_year* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadMonthDestroy(boost.gregorian.bad_month* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadLexicalCastDestroy(boost.bad_lexical_cast* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void AgilentChromatogramDestroy(pwiz.vendor_api.Agilent.Chromatogram* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void AgilentSpectrumDestroy(pwiz.vendor_api.Agilent.Spectrum* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void MassHunterDataDestroy(pwiz.vendor_api.Agilent.MassHunterData* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void PeakFilterPtrDestroy(boost.aj* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FormatErrorDestroy(boost.io.format_error* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BadFormatStringDestroy(boost.io.bad_format_string* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void TooFewArgsDestroy(boost.io.too_few_args* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void TooManyArgsDestroy(boost.io.too_many_args* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void RoundingErrorDestroy(boost.math.rounding_error* self);

	/// <summary>
	/// Copy-constructs the object at self from other, the same self-first pattern as the Construct
	/// entries.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.bad_lexical_cast* BadLexicalCastCopy(boost.bad_lexical_cast* self, boost.bad_lexical_cast* other);

	/// <summary>
	/// Builds a string at self from a null-terminated byte string; text must end in a zero byte or
	/// the copy runs past the buffer.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "??0?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAE@PBD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.basic_string* StringConstruct(std.basic_string* self, sbyte* text);

	/// <summary>
	/// Copy-constructs a string at self from other. StringCopyConstruct binds this same native
	/// entry point under another name.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "??0?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAE@ABV01@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.basic_string* StringConstruct(std.basic_string* self, std.basic_string* other);

	/// <summary>
	/// Used by DestroyNodeString and DeleteStringNode; the string's memory itself is not released.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "??1?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void StringDestroy(std.basic_string* self);

	[DllImport("msvcp90.dll", EntryPoint = "??4?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAEAAV01@ABV01@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.basic_string* StringAssign(std.basic_string* self, std.basic_string* other);

	/// <summary>
	/// The returned pointer points into the string's own buffer. It is valid only until the string
	/// is changed or destroyed, so copy the bytes before either happens.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBEPBDXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe sbyte* StringCStr(std.basic_string* self);

	[DllImport("msvcp90.dll", EntryPoint = "??_D?$basic_stringstream@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void StringStreamDestroy(std.basic_stringstream* self);

	[DllImport("msvcp90.dll", EntryPoint = "??1?$basic_streambuf@DU?$char_traits@D@std@@@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void StreamBufferDestroy(std.basic_streambuf* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.az* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void LocaleFacetDestroy(std.ba* self);

	/// <summary>
	/// Three overloads share this name: one builds from a time and a zone pointer, one copies
	/// another value, and one builds from a special value and a zone pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.local_time.local_date_time* LocalDateTimeConstruct(boost.local_time.local_date_time* self, boost.posix_time.ptime time, boost.local_time.time_zone_ptr* zone);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void LocalDateTimeDestroy(boost.local_time.local_date_time* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.local_time.local_date_time* LocalDateTimeConstruct(boost.local_time.local_date_time* self, boost.local_time.local_date_time* other);

	/// <summary>
	/// Builds an empty zone pointer; DestroySharedPtr for the zone type releases it through the
	/// count 4 bytes in.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.local_time.time_zone_ptr* TimeZonePtrConstruct(boost.local_time.time_zone_ptr* self);

	/// <summary>
	/// Returns the stored pointer without dereferencing it. PeakFilterPtrDereference below returns
	/// the pointee through the dereference operator.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe pwiz.vendor_api.Agilent.PeakFilter* PeakFilterPtrGet(boost.aj* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe pwiz.vendor_api.Agilent.PeakFilter* PeakFilterPtrDereference(boost.aj* self);

	/// <summary>
	/// Builds a safe-array wrapper of count copies of value; the float version below takes the same
	/// arguments.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe DoubleSafeArray* DoubleSafeArrayConstruct(DoubleSafeArray* self, uint count, double value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe FloatSafeArray* FloatSafeArrayConstruct(FloatSafeArray* self, uint count, float value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.am* TransitionMapConstruct(std.am* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void TransitionTreeDestroy(std.bd* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe uint TransitionTreeSize(std.bd* self);

	/// <summary>
	/// Find entries write the resulting iterator into caller storage at result and return that
	/// address, so result must stay alive while the iterator is used.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.be* TransitionTreeFind(std.bd* self, std.be* result, pwiz.vendor_api.Agilent.Transition* key);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.map<pwiz.vendor_api.Agilent.Transition, int>* TransitionIndexMapConstruct(std.map<pwiz.vendor_api.Agilent.Transition, int>* self);

	/// <summary>
	/// Returns a writable pointer to the int stored under key, so callers read or update the value
	/// through it in place.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int* TransitionIndexMapAt(std.map<pwiz.vendor_api.Agilent.Transition, int>* self, pwiz.vendor_api.Agilent.Transition* key);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void TransitionIndexTreeDestroy(std.bf* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.bf.const_iterator* TransitionIndexTreeFind(std.bf* self, std.bf.const_iterator* result, pwiz.vendor_api.Agilent.Transition* key);

	/// <summary>
	/// Counts entries matching key.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe uint TransitionIndexTreeCount(std.bf* self, pwiz.vendor_api.Agilent.Transition* key);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.bi* TransitionIndexIteratorValue(std.bf.const_iterator* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void VectorBaseDestroy(std.br* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void VectorStorageDestroy(std.bs* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void DoubleSafeArrayDestroy(DoubleSafeArray* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FloatSafeArrayDestroy(FloatSafeArray* self);

	/// <summary>
	/// Wraps a raw pointer in a new shared pointer at self; MassHunterDataPtrConstruct then builds
	/// the outer shared pointer from it, sharing the same count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterDataImpl>* MassHunterDataImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterDataImpl>* self, pwiz.vendor_api.Agilent.MassHunterDataImpl* target);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterData>* MassHunterDataPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterData>* self, boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterDataImpl>* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.posix_time.ptime* PosixTimeConstruct(boost.posix_time.ptime* self, double value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Agilent.ChromatogramImpl>* ChromatogramImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Agilent.ChromatogramImpl>* self, pwiz.vendor_api.Agilent.ChromatogramImpl* target);

	/// <summary>
	/// The trailing sp_empty argument selects this constructor overload; it carries no data.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Agilent.Chromatogram>* ChromatogramPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Agilent.Chromatogram>* self, boost.shared_ptr<pwiz.vendor_api.Agilent.ChromatogramImpl>* other, boost.detail.sp_empty tag);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Agilent.SpectrumImpl>* AgilentSpectrumImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Agilent.SpectrumImpl>* self, pwiz.vendor_api.Agilent.SpectrumImpl* target);

	/// <summary>
	/// Resizes the vector to count elements. CopyToDoubleVector, GetIsolationData and
	/// GetFragmentationData call it before writing, so each later DoubleVectorAt index stays below
	/// the new size.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void DoubleVectorResize(std.vector<double>* self, uint count);

	/// <summary>
	/// Returns a writable pointer to the element, which callers assign through directly.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe double* DoubleVectorAt(std.vector<double>* self, uint index);

	/// <summary>
	/// These overloads share one name and differ only in the pointer type, so C# picks the native
	/// entry from the type of pointer passed in.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.bv* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.bu* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.bx* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.bw* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.ca* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.bz* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cc* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cb* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.ce* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cd* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cg* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cf* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.ci* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.ch* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.ck* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cj* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cm* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cl* self);

	/// <summary>
	/// Fills the safe-array wrapper from a variant; the float version below does the same for float
	/// data.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void DoubleSafeArrayFromVariant(DoubleSafeArray* self, tagVARIANT* variant);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FloatSafeArrayFromVariant(FloatSafeArray* self, tagVARIANT* variant);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.ct* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cs* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FormatDestroy(boost.format* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FormatItemVectorDestroy(std.cv* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void BoundFlagsDestroy(std.cw* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FormatItemDestroy(boost.io.cx* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cz* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.cy* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.db* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.da* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.dd* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WrappedExceptionDestroy(boost.exception_detail.dc* self);

	/// <summary>
	/// Raw allocation by byte count; delete below is the matching release for a single object.
	/// </summary>
	[DllImport("msvcr90.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* @new(uint size);

	/// <summary>
	/// Standard conversion of a wide string to multibyte. It writes at most maxCount bytes and
	/// returns the number of bytes written, not counting the terminator. For a character that
	/// cannot be converted it returns uint.MaxValue (4294967295).
	/// </summary>
	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe uint wcstombs(sbyte* destination, char* source, uint maxCount);

	/// <summary>
	/// Raises a native C++ exception for exceptionObject described by throwInfo; the call does not
	/// return normally.
	/// </summary>
	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	/// <summary>
	/// Releases a block allocated as a single object. DeleteMSSpectrumImpl, DeleteCompassDataImpl
	/// and DeleteStringNode call it only when bit 0 of their flags is set.
	/// </summary>
	[DllImport("msvcr90.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void delete(void* block);

	/// <summary>
	/// Releases a block allocated as an array; a block from single-object allocation must go to
	/// delete instead.
	/// </summary>
	[DllImport("msvcr90.dll", EntryPoint = "??_V@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DeleteArray(void* block);

	/// <summary>
	/// Sets the variant's type to empty without freeing anything it held before, so it is meant for
	/// uninitialized variants.
	/// </summary>
	[DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void VariantInit(tagVARIANT* variant);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void* AllocateArray(uint size);

	/// <summary>
	/// Copy-constructs a standard exception at self from other.
	/// </summary>
	[DllImport("msvcr90.dll", EntryPoint = "??0exception@std@@QAE@ABV01@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.exception* StdExceptionCopy(std.exception* self, std.exception* other);

	[DllImport("msvcr90.dll", EntryPoint = "??1exception@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void StdExceptionDestroy(std.exception* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Reports the runtime error code and ends the process; it does not return.
	/// </summary>
	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _amsg_exit(int errorCode);

	/// <summary>
	/// Sets up the stack-protection cookie, which must happen before any function that checks the
	/// cookie runs.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern void __security_init_cookie();

	/// <summary>
	/// Blocks the calling thread for the given number of milliseconds.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void Sleep(uint milliseconds);

	/// <summary>
	/// Initialize calls this with the message read back from its string handle and the caught
	/// exception; the call raises a module-load exception and does not return normally.
	/// </summary>
	[DllImport("msvcm90.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@$$FYMXP$AAVString@System@@P$AAVException@3@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowModuleLoadException(string message, Exception innerException);

	[DllImport("msvcm90.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@$$FYMXP$AAVString@System@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowModuleLoadException(string message);

	/// <summary>
	/// Native entry that makes sure this module's initialization has run.
	/// </summary>
	[DllImport("msvcm90.dll", EntryPoint = "?EnsureModuleInitialized@<CrtImplementationDetails>@@$$FYMXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void EnsureModuleInitialized();

	/// <summary>
	/// Cleanup passes the load failure and the cleanup failure together, so neither exception is
	/// lost.
	/// </summary>
	[DllImport("msvcm90.dll", EntryPoint = "?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@$$FYMXP$AAVException@System@@0@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException);

	/// <summary>
	/// InitializeUninitializer registers DomainUnload through this, so DomainUnload runs when the
	/// domain unloads.
	/// </summary>
	[DllImport("msvcm90.dll", EntryPoint = "?RegisterModuleUninitializer@<CrtImplementationDetails>@@$$FYMXP$AAVEventHandler@System@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void RegisterModuleUninitializer(EventHandler handler);

	/// <summary>
	/// Runs the native exit handlers without ending the process. NativeExitCallback guards it with
	/// nativeRuntimeStarted so it runs once per start.
	/// </summary>
	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _cexit();

	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	/// <summary>
	/// Ends the process through the C++ terminate path.
	/// </summary>
	[DllImport("msvcr90.dll", EntryPoint = "?terminate@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void terminate();

	/// <summary>
	/// Pointers saved in the exit-list fields pass through this. A value stored here only means
	/// something after _decode_pointer, and a stored null must be compared against _encoded_null
	/// rather than against a plain null.
	/// </summary>
	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* _encode_pointer(void* pointer);

	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* _decode_pointer(void* pointer);

	[DllImport("msvcr90.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* _encoded_null();

	/// <summary>
	/// Builds an out-of-range exception at self carrying message.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.out_of_range* OutOfRangeConstruct(std.out_of_range* self, std.basic_string* message);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void AbiSpectrumDestroy(pwiz.vendor_api.ABI.Spectrum* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void AbiExperimentDestroy(pwiz.vendor_api.ABI.Experiment* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void WiffFileDestroy(pwiz.vendor_api.ABI.WiffFile* self);

	/// <summary>
	/// The same native copy constructor as the second StringConstruct overload, bound under a
	/// distinct name.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "??0?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAE@ABV01@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.basic_string* StringCopyConstruct(std.basic_string* self, std.basic_string* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.vector<std.basic_string>* StringVectorConstruct(std.vector<std.basic_string>* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void StringVectorDestroy(std.vector<std.basic_string>* self);

	/// <summary>
	/// Resizes the vector to count strings; indexes passed to StringVectorAt must stay below
	/// StringVectorSize.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void StringVectorResize(std.vector<std.basic_string>* self, uint count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe uint StringVectorSize(std.vector<std.basic_string>* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.basic_string* StringVectorAt(std.vector<std.basic_string>* self, uint index);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.vector<double>* DoubleVectorConstruct(std.vector<double>* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void DoubleVectorDestroy(std.vector<double>* self);

	/// <summary>
	/// Begin and End write an iterator into caller storage at result and return it.
	/// DoubleVectorAssignRange takes such iterators by value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.co* DoubleVectorBegin(std.vector<double>* self, std.co* result);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.co* DoubleVectorEnd(std.vector<double>* self, std.co* result);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe uint DoubleVectorSize(std.vector<double>* self);

	/// <summary>
	/// Native bool is one byte, so the U1 marshalling reads exactly one byte rather than the
	/// default 4-byte form.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool DoubleVectorEmpty(std.vector<double>* self);

	/// <summary>
	/// Read-only element access used by GetCycleStartTime.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe double* DoubleVectorConstAt(std.vector<double>* self, uint index);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.set<std.pair<double, double>>* MzRangeSetConstruct(std.set<std.pair<double, double>>* self);

	/// <summary>
	/// Inserts the pair into the set and returns the native insert result through a pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.gv* MzRangeSetInsert(std.set<std.pair<double, double>>* self, std.pair<double, double>* value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void MzRangeTreeDestroy(std.gx* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.gx.const_iterator* MzRangeTreeFind(std.gx* self, std.gx.const_iterator* result, std.pair<double, double>* key);

	/// <summary>
	/// Returns the raw pointer held by the shared pointer. The SpectrumImpl overloads of
	/// GetSampleIndex, GetPeriodIndex and GetExperimentIndex read through it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe pwiz.vendor_api.ABI.ExperimentImpl* ExperimentImplPtrGet(boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.map<std.basic_string, int>* StringIndexMapConstruct(std.map<std.basic_string, int>* self);

	/// <summary>
	/// Returns a writable pointer to the int stored under the string key.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int* StringIndexMapAt(std.map<std.basic_string, int>* self, std.basic_string* key);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void StringIndexTreeDestroy(std.gz* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.ha* MzRangeIteratorValue(std.gx.const_iterator* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void ListBaseDestroy(std.hk* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void TreeBaseDestroy(std.hl* self);

	/// <summary>
	/// Builds at self a string from the int pointed to by value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.basic_string* StringFromInt(std.basic_string* self, int* value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* ExperimentImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* self, pwiz.vendor_api.ABI.ExperimentImpl* target);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* ExperimentPtrConstruct(boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* self, boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* other, boost.detail.sp_empty tag);

	/// <summary>
	/// Builds a pair at self holding first and second.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe std.pair<double, double>* MzRangeConstruct(std.pair<double, double>* self, double first, double second);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void DoubleVectorAssignRange(std.vector<double>* self, std.co first, std.co last);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* ExperimentImplPtrFromExperimentPtr(boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* self, boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.SpectrumImpl>* AbiSpectrumImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.ABI.SpectrumImpl>* self, pwiz.vendor_api.ABI.SpectrumImpl* target);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.Spectrum>* AbiSpectrumPtrConstruct(boost.shared_ptr<pwiz.vendor_api.ABI.Spectrum>* self, boost.shared_ptr<pwiz.vendor_api.ABI.SpectrumImpl>* other, boost.detail.sp_empty tag);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.WiffFileImpl>* WiffFileImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.ABI.WiffFileImpl>* self, pwiz.vendor_api.ABI.WiffFileImpl* target);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.ABI.WiffFile>* WiffFilePtrConstruct(boost.shared_ptr<pwiz.vendor_api.ABI.WiffFile>* self, boost.shared_ptr<pwiz.vendor_api.ABI.WiffFileImpl>* other);

	/// <summary>
	/// Concatenation that returns by value: the caller supplies storage at result and receives the
	/// same address back. Cdecl is used because it is a free function with no this pointer.
	/// </summary>
	[DllImport("msvcp90.dll", EntryPoint = "??$?HDU?$char_traits@D@std@@V?$allocator@D@1@@std@@YA?AV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@0@ABV10@PBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.basic_string* StringConcat(std.basic_string* result, std.basic_string* left, sbyte* right);

	[DllImport("msvcp90.dll", EntryPoint = "??$?HDU?$char_traits@D@std@@V?$allocator@D@1@@std@@YA?AV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@0@PBDABV10@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.basic_string* StringConcat(std.basic_string* result, sbyte* left, std.basic_string* right);

	/// <summary>
	/// Builds a local time at self from a special value plus a zone pointer, the third overload of
	/// this name.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.local_time.local_date_time* LocalDateTimeConstruct(boost.local_time.local_date_time* self, boost.date_time.special_values value, boost.local_time.time_zone_ptr* zone);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void DoubleSafeArrayRelease(DoubleSafeArray* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Bruker.MSSpectrumImpl>* MSSpectrumImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Bruker.MSSpectrumImpl>* self, pwiz.vendor_api.Bruker.MSSpectrumImpl* target);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe boost.shared_ptr<pwiz.vendor_api.Bruker.CompassDataImpl>* CompassDataImplPtrConstruct(boost.shared_ptr<pwiz.vendor_api.Bruker.CompassDataImpl>* self, pwiz.vendor_api.Bruker.CompassDataImpl* target);

	/// <summary>
	/// Used by CopyIsolationModes to size the vector before it writes each element; the
	/// fragmentation pair below serves CopyFragmentationModes in the same way.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void IsolationModeVectorResize(std.vector<pwiz.vendor_api.Bruker.IsolationMode>* self, uint count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe pwiz.vendor_api.Bruker.IsolationMode* IsolationModeVectorAt(std.vector<pwiz.vendor_api.Bruker.IsolationMode>* self, uint index);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void FragmentationModeVectorResize(std.vector<pwiz.vendor_api.Bruker.FragmentationMode>* self, uint count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe pwiz.vendor_api.Bruker.FragmentationMode* FragmentationModeVectorAt(std.vector<pwiz.vendor_api.Bruker.FragmentationMode>* self, uint index);

	/// <summary>
	/// Lexicographic less-than for two transitions. It orders first by the int at offset 0, then by
	/// the doubles at offsets 8, 16 and 24 in turn, and last by the double at offset 32. Example:
	/// with equal leading ints, 100.5 vs 100.5 at offset 8 moves on to offset 16, and 50.0 vs 60.0
	/// there returns true with nothing after it read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TransitionLessThan(pwiz.vendor_api.Agilent.Transition* self, pwiz.vendor_api.Agilent.Transition* rhs)
	{
		// Different leading ints decide the result at once, so a key with a smaller int sorts
		// first whatever its doubles hold.
		int selfType = *(int*)self;
		int rhsType = *(int*)rhs;
		if (selfType != rhsType)
		{
			return selfType < rhsType;
		}
		// Offsets 8, 16 and 24 are tested in the loop; the double at offset 32 is compared after
		// it, so a tie on all earlier fields comes down to that last field.
		for (int offset = 8; offset < 32; offset += 8)
		{
			double left = *(double*)((nint)self + offset);
			double right = *(double*)((nint)rhs + offset);
			if (left != right)
			{
				return left < right;
			}
		}
		// When every field is equal this returns false both ways, so the two keys count as
		// equivalent.
		return *(double*)((nint)self + 32) < *(double*)((nint)rhs + 32);
	}

	/// <summary>
	/// Every DestroySharedPtr overload releases only the count 4 bytes in; the pointee is destroyed
	/// by the count when the last reference goes.
	/// </summary>
	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterDataImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Agilent.MassHunterData>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	/// <summary>
	/// Releases the transition map by calling the tree destroy entry on the same address.
	/// </summary>
	internal static unsafe void DestroyTransitionMap(std.am* self)
	{
		TransitionTreeDestroy((std.bd*)self);
	}

	internal static unsafe void DestroyTransitionIndexMap(std.map<pwiz.vendor_api.Agilent.Transition, int>* self)
	{
		TransitionIndexTreeDestroy((std.bf*)self);
	}

	internal static unsafe void DestroySharedPtr(boost.local_time.time_zone_ptr* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	/// <summary>
	/// The transition map is embedded at offset 80 of the data object, so this returns an inner
	/// address and allocates nothing.
	/// </summary>
	internal static unsafe std.am* GetTransitionMap(pwiz.vendor_api.Agilent.MassHunterDataImpl* self)
	{
		return (std.am*)((nint)self + 80);
	}

	/// <summary>
	/// The chromatogram arrays are embedded at fixed offsets: times at 16 and 32, and intensities
	/// at 48 and 64.
	/// </summary>
	internal static unsafe DoubleSafeArray* GetTicTimes(pwiz.vendor_api.Agilent.MassHunterDataImpl* self)
	{
		return (DoubleSafeArray*)((nint)self + 16);
	}

	internal static unsafe DoubleSafeArray* GetBpcTimes(pwiz.vendor_api.Agilent.MassHunterDataImpl* self)
	{
		return (DoubleSafeArray*)((nint)self + 32);
	}

	internal static unsafe FloatSafeArray* GetTicIntensities(pwiz.vendor_api.Agilent.MassHunterDataImpl* self)
	{
		return (FloatSafeArray*)((nint)self + 48);
	}

	internal static unsafe FloatSafeArray* GetBpcIntensities(pwiz.vendor_api.Agilent.MassHunterDataImpl* self)
	{
		return (FloatSafeArray*)((nint)self + 64);
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Agilent.ChromatogramImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Agilent.Chromatogram>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Agilent.SpectrumImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	/// <summary>
	/// Frees the GCHandle kept in the first 4 bytes of the slot and zeroes the slot. A second call
	/// on the same slot would turn IntPtr.Zero into a GCHandle, which throws
	/// InvalidOperationException.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IMsdrDataReader>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Replaces the target of an existing handle without allocating a new one, so the slot must
	/// already hold a live handle; the same slot pointer is returned for chaining.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe gcroot<IMsdrDataReader>* SetTarget(gcroot<IMsdrDataReader>* self, IMsdrDataReader target)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = target;
		return self;
	}

	/// <summary>
	/// Returns the handle's current target cast to the interface. A null target gives null, and an
	/// object of another type throws InvalidCastException.
	/// </summary>
	internal static unsafe IMsdrDataReader GetDataReader(gcroot<IMsdrDataReader>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (IMsdrDataReader)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IBDAMSScanFileInformation>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gcroot<IBDAMSScanFileInformation>* SetTarget(gcroot<IBDAMSScanFileInformation>* self, IBDAMSScanFileInformation target)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = target;
		return self;
	}

	internal static unsafe IBDAMSScanFileInformation GetScanFileInformation(gcroot<IBDAMSScanFileInformation>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (IBDAMSScanFileInformation)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IBDASpecData>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	internal static unsafe IBDASpecData GetSpecData(gcroot<IBDASpecData>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (IBDASpecData)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IBDAChromData>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	internal static unsafe IBDAChromData GetChromData(gcroot<IBDAChromData>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (IBDAChromData)handle.Target;
	}

	internal static unsafe void DestroyVector(std.bj* self)
	{
		VectorBaseDestroy((std.br*)self);
	}

	internal static unsafe void DestroyVectorStorage(std.bk* self)
	{
		VectorStorageDestroy((std.bs*)self);
	}

	internal static unsafe void DestroyVector(std.bl* self)
	{
		VectorBaseDestroy((std.br*)self);
	}

	internal static unsafe void DestroyVectorStorage(std.bm* self)
	{
		VectorStorageDestroy((std.bs*)self);
	}

	internal static unsafe void DestroyVector(std.bn* self)
	{
		VectorBaseDestroy((std.br*)self);
	}

	internal static unsafe void DestroyVectorStorage(std.bo* self)
	{
		VectorStorageDestroy((std.bs*)self);
	}

	internal static unsafe void DestroyVector(std.bp* self)
	{
		VectorBaseDestroy((std.br*)self);
	}

	internal static unsafe void DestroyVectorStorage(std.bq* self)
	{
		VectorStorageDestroy((std.bs*)self);
	}

	internal static unsafe std.bt* ConstructIterator(std.bt* self)
	{
		IteratorBaseConstruct((std._Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// Copies a managed array into a native vector: the vector is resized to the array length
	/// first, then filled index by index. An empty array leaves a vector of size 0, and a null
	/// array throws at Length before the vector is touched.
	/// </summary>
	internal static unsafe void CopyToDoubleVector(double[] managedArray, std.vector<double>* stdVector)
	{
		DoubleVectorResize(stdVector, (uint)managedArray.Length);
		for (int index = 0; index < managedArray.Length; index++)
		{
			*DoubleVectorAt(stdVector, (uint)index) = managedArray[index];
		}
	}

	internal static unsafe void DestroyCountedBase(boost.detail.cp* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void DestroyCountedBase(boost.detail.cq* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void DestroyCountedBase(boost.detail.cr* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	/// <summary>
	/// Same 4-byte offset rule as the other shared-pointer releases.
	/// </summary>
	internal static unsafe void DestroySharedPtr(boost.df* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroyCountedBase(boost.detail.dg* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason is uint.MaxValue, or when __native_vcclrit_reason
	/// is anything but uint.MaxValue. Otherwise it returns true only if the dllmain reason is
	/// neither 0 nor 1. Example: a dllmain reason of 1 with a vcclrit reason of uint.MaxValue gives
	/// false, while a reason of 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializationAllowed()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// Boxes a constant and passes it to GC.KeepAlive; whatever the cookie, the method returns 0.
	/// </summary>
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsNativeInitialization()
	{
		// && binds tighter than ||, so the startup-state check applies only to the native
		// alternative. With HasPerProcessInitializers() true and perProcessInitialized false, the
		// result is true whatever the state is.
		return HasPerProcessInitializers() && !perProcessInitialized || HasNativeInitializers() && !nativeInitialized && __native_startup_state == default;
	}

	/// <summary>
	/// The Reset methods each put one field back to 0, false or the enum default, which is that
	/// field's starting value.
	/// </summary>
	internal static void ResetExitHandlerRegistered()
	{
		exitHandlerRegistered = 0;
	}

	internal static void ResetExitCallbackDone()
	{
		exitCallbackDone = 0;
	}

	internal static void ResetModuleInitialized()
	{
		moduleInitialized = false;
	}

	internal static void ResetDefaultDomainProgress()
	{
		defaultDomainProgress = default;
	}

	internal static void ResetVtablesProgress()
	{
		vtablesProgress = default;
	}

	internal static void ResetPerDomainProgress()
	{
		perDomainProgress = default;
	}

	internal static void ResetNativeInitProgress()
	{
		nativeInitProgress = default;
	}

	/// <summary>
	/// The handle at self carries the text Initialize's catch hands to ThrowModuleLoadException.
	/// Each stage writes its own message before doing its work, so a failure after this point
	/// reports the default-appdomain message rather than the generic one.
	/// </summary>
	internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* self)
	{
		SetTarget((gcroot<string>*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	/// <summary>
	/// Same message-first order: if registration throws, the reported text names the unload-event
	/// registration.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* self)
	{
		SetTarget((gcroot<string>*)self, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	/// <summary>
	/// Used by Cleanup between lowering the module count and releasing the default domain.
	/// </summary>
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Clears the process-level flags after the exit callback. nativeInitialized ends false on
	/// every path, and the return value is always 0.
	/// </summary>
	internal static unsafe int NativeExitCallback(void* cookie)
	{
		// The callback runs before any flag is cleared, so it still sees the module as
		// initialized.
		_exit_callback();
		perProcessInitialized = false;
		// _cexit runs only when nativeRuntimeStarted is set. Clearing it afterwards keeps a second
		// call from running it again.
		if (nativeRuntimeStarted)
		{
			_cexit();
			__native_startup_state = default;
			nativeRuntimeStarted = false;
		}
		nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// PrePrepareMethod and the reliability contract let this run as an unload handler without
	/// state being left half-changed.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// exitHandlerRegistered is checked with an ordinary read, and the Exchange then lets only
		// the first caller past, so two unload events never both run the callback.
		if (exitHandlerRegistered != 0 && Interlocked.Exchange(ref exitCallbackDone, 1) == 0)
		{
			// The decrement result is captured before the callback runs. UninitializeDefaultDomain
			// then runs only if this was the last reference, whatever the callback does.
			bool lastReference = Interlocked.Decrement(ref moduleReferenceCount) == 0;
			_app_exit_callback();
			if (lastReference)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the reference Initialize took, in the same order as DomainUnload: decrement, exit
	/// callback, then release of the default domain if that was the last reference.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* self, Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref moduleReferenceCount) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception cleanupException)
		{
			// A cleanup failure is raised together with the load failure that led here, so the
			// caller sees both.
			ThrowNestedModuleLoadException(innerException, cleanupException);
		}
	}

	/// <summary>
	/// Loads the module and takes one module reference. On failure it releases that reference
	/// through Cleanup and raises a module-load exception whose message is whatever the handle at
	/// self holds at that moment.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* self)
	{
		// Records whether moduleReferenceCount was incremented, so the catch undoes only a count this
		// call added.
		bool referenceTaken = false;
		// Marks the following try so its catch and finally are prepared ahead of time and can run
		// even under resource pressure.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// Generic text, which later stages overwrite with their own message, so the reported
			// message always names the last stage that started.
			SetTarget((gcroot<string>*)self, "The C++ module failed to load.\n");
			// The empty try with the work in finally keeps the increment and the flag together. A
			// thread abort cannot land between them, so referenceTaken is true exactly when
			// moduleReferenceCount was raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref moduleReferenceCount);
				referenceTaken = true;
			}
			// Any exception from here on happens with referenceTaken already true, so the catch
			// runs Cleanup.
			InitializeCore(self);
		}
		catch (Exception exception)
		{
			// If SetTarget throws, no count was taken and Cleanup is skipped. If InitializeCore
			// throws, Cleanup lowers moduleReferenceCount again before the load exception is raised.
			if (referenceTaken)
			{
				Cleanup(self, exception);
			}
			// Reached only if Cleanup returned normally; when cleanup itself fails, Cleanup's
			// nested exception leaves instead, carrying both errors.
			ThrowModuleLoadException(GetMessage((gcroot<string>*)self), exception);
		}
	}

	/// <summary>
	/// Allocates the string handle stored in the first 4 bytes of the object;
	/// LanguageSupportDestroy is the matching release and must run once per construction.
	/// </summary>
	internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportConstruct(CrtImplementationDetails.LanguageSupport* self)
	{
		AllocateHandle((gcroot<string>*)self);
		return self;
	}

	internal static unsafe void LanguageSupportDestroy(CrtImplementationDetails.LanguageSupport* self)
	{
		FreeHandle((gcroot<string>*)self);
	}

	[DebuggerStepThrough]
	internal static unsafe gcroot<string>* AllocateHandle(gcroot<string>* self)
	{
		// GCHandle.Alloc(null) makes a normal handle with no target; its value is kept as a 4-byte
		// int, the layout every gcroot accessor reads back with *(int*)self.
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)pointer.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<string>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gcroot<string>* SetTarget(gcroot<string>* self, string message)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = message;
		return self;
	}

	/// <summary>
	/// Returns null if SetTarget was never called on this handle.
	/// </summary>
	internal static unsafe string GetMessage(gcroot<string>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// A live handle is returned boxed as a ValueType, so callers must unbox it to GCHandle; null
	/// means no domain handle is recorded.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe ValueType GetCurrentDomainHandle()
	{
		if (currentDomainHandle != null)
		{
			IntPtr pointer = new IntPtr(currentDomainHandle);
			return GCHandle.FromIntPtr(pointer);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasDomain()
	{
		return GetDomainLock() != null;
	}

	/// <summary>
	/// The first reference creates a new token object as the domain lock, clears
	/// currentDomainHandle and starts the count at 0, and the increment then makes it 1. Example:
	/// two calls on a fresh state leave domainRefCount at 2 with one lock.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void AddDomainReference()
	{
		if (!HasDomain())
		{
			object domainToken = new object();
			currentDomainHandle = null;
			SetDomainLock(domainToken);
			domainRefCount = 0;
		}
		domainRefCount = domainRefCount + 1;
	}

	/// <summary>
	/// Adds a reference first, then reports whether a lock exists; the reference is counted even
	/// when the result is false, so a matching ReleaseDomainReference is still needed.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureDomain()
	{
		AddDomainReference();
		return HasDomain();
	}

	[DebuggerStepThrough]
	internal static void ReleaseDomainReference()
	{
		// FreeDomainLock runs only on the transition to exactly 0, so every AddDomainReference
		// needs one matching release.
		domainRefCount = domainRefCount - 1;
		if (domainRefCount == 0)
		{
			FreeDomainLock();
		}
	}

	/// <summary>
	/// Sets up the exit list for this module. It returns 0 without allocating when no domain lock
	/// can be obtained, and 1 after setting up the list.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		if (!EnsureDomain())
		{
			return 0;
		}
		// Marshal.AllocHGlobal throws OutOfMemoryException on failure instead of returning null.
		// The 128 bytes give 32 slots of 4 bytes each, matching __exit_list_size.
		IntPtr block = Marshal.AllocHGlobal(128);
		__onexitbegin_m = (delegate*<void>*)_encode_pointer(block.ToPointer());
		// Start equal to end marks the list as empty; both hold the encoded form of the pointer.
		__onexitend_m = __onexitbegin_m;
		__exit_list_size = 32u;
		return 1;
	}

	/// <summary>
	/// Unlike _initatexit_m, this returns 1 even when EnsureDomain reports false. The three
	/// app-domain list fields then keep whatever values they had.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (EnsureDomain())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The argument's value is used as a metadata token of this module, not as code. The (int) cast
	/// keeps its low 32 bits, which are resolved to a method handle and then to a callable native
	/// entry; a value that is not a method token of this module makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = method.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// The experiment object holds three ints at offsets 12, 16 and 20, read by this getter and the
	/// next two.
	/// </summary>
	internal static unsafe int GetSampleIndex(pwiz.vendor_api.ABI.ExperimentImpl* self)
	{
		return *(int*)((nint)self + 12);
	}

	internal static unsafe int GetPeriodIndex(pwiz.vendor_api.ABI.ExperimentImpl* self)
	{
		return *(int*)((nint)self + 16);
	}

	internal static unsafe int GetExperimentIndex(pwiz.vendor_api.ABI.ExperimentImpl* self)
	{
		return *(int*)((nint)self + 20);
	}

	/// <summary>
	/// The spectrum holds a shared pointer to its experiment at offset 4. These three getters read
	/// the same offsets 12, 16 and 20 of that experiment, so they return what the experiment's own
	/// getters would.
	/// </summary>
	internal static unsafe int GetSampleIndex(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(int*)((nint)ExperimentImplPtrGet((boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>*)((nint)self + 4)) + 12);
	}

	internal static unsafe int GetPeriodIndex(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(int*)((nint)ExperimentImplPtrGet((boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>*)((nint)self + 4)) + 16);
	}

	internal static unsafe int GetExperimentIndex(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(int*)((nint)ExperimentImplPtrGet((boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>*)((nint)self + 4)) + 20);
	}

	/// <summary>
	/// The spectrum keeps its own fields: an int at offset 16 and doubles at 24 through 56, read by
	/// the getters that follow.
	/// </summary>
	internal static unsafe int GetCycle(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(int*)((nint)self + 16);
	}

	internal static unsafe double GetStartTime(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(double*)((nint)self + 24);
	}

	internal static unsafe double GetBasePeakMz(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(double*)((nint)self + 32);
	}

	internal static unsafe double GetBasePeakIntensity(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(double*)((nint)self + 40);
	}

	internal static unsafe double GetMinMz(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(double*)((nint)self + 48);
	}

	internal static unsafe double GetMaxMz(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(double*)((nint)self + 56);
	}

	internal static unsafe void DestroyStringIndexMap(std.map<std.basic_string, int>* self)
	{
		StringIndexTreeDestroy((std.gz*)self);
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.ExperimentImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroyMzRangeSet(std.set<std.pair<double, double>>* self)
	{
		MzRangeTreeDestroy((std.gx*)self);
	}

	/// <summary>
	/// Cycles are 1-based here: cycle 1 reads element 0 of the vector at offset 24. Cycle 0 becomes
	/// (uint)(-1) = 4294967295 as the index.
	/// </summary>
	internal static unsafe double GetCycleStartTime(pwiz.vendor_api.ABI.ExperimentImpl* self, int cycle)
	{
		return *DoubleVectorConstAt((std.vector<double>*)((nint)self + 24), (uint)(cycle - 1));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasIsolationInfo(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return false;
	}

	internal static unsafe void GetIsolationInfo(pwiz.vendor_api.ABI.SpectrumImpl* self, double* centerMz, double* lowerLimit, double* upperLimit)
	{
	}

	/// <summary>
	/// A value of 0.0 at offset 120 means no precursor; -0.0 also compares equal to 0 and gives
	/// false, while NaN gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasPrecursorInfo(pwiz.vendor_api.ABI.SpectrumImpl* self)
	{
		return *(double*)((nint)self + 120) != 0d;
	}

	/// <summary>
	/// Reads the value tested by HasPrecursorInfo, then the intensity at 128 and the charge at 136;
	/// the three output pointers must be writable.
	/// </summary>
	internal static unsafe void GetPrecursorInfo(pwiz.vendor_api.ABI.SpectrumImpl* self, double* selectedMz, double* intensity, int* charge)
	{
		*selectedMz = *(double*)((nint)self + 120);
		*intensity = *(double*)((nint)self + 128);
		*charge = *(int*)((nint)self + 136);
	}

	/// <summary>
	/// Copies the 4-byte stored pointer first, then lets SharedCountAssign move the count, so both
	/// halves of self end up matching other.
	/// </summary>
	[SpecialName]
	internal static unsafe boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* AssignSharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* self, boost.shared_ptr<pwiz.vendor_api.ABI.Experiment>* other)
	{
		*(int*)self = *(int*)other;
		SharedCountAssign((boost.detail.shared_count*)((nint)self + 4), (boost.detail.shared_count*)((nint)other + 4));
		return self;
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.Spectrum>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	[SpecialName]
	internal static unsafe boost.shared_ptr<pwiz.vendor_api.ABI.Spectrum>* AssignSharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.Spectrum>* self, boost.shared_ptr<pwiz.vendor_api.ABI.Spectrum>* other)
	{
		*(int*)self = *(int*)other;
		SharedCountAssign((boost.detail.shared_count*)((nint)self + 4), (boost.detail.shared_count*)((nint)other + 4));
		return self;
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.SpectrumImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.WiffFileImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.ABI.WiffFile>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<DataReader>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gcroot<DataReader>* SetTarget(gcroot<DataReader>* self, DataReader target)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = target;
		return self;
	}

	/// <summary>
	/// Returns the reader in the handle, cast to DataReader; a null target gives null.
	/// </summary>
	internal static unsafe DataReader GetWiffReader(gcroot<DataReader>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (DataReader)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<MSExperiment>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	internal static unsafe MSExperiment GetMSExperiment(gcroot<MSExperiment>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (MSExperiment)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<MassSpectrum>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gcroot<MassSpectrum>* SetTarget(gcroot<MassSpectrum>* self, MassSpectrum target)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = target;
		return self;
	}

	internal static unsafe MassSpectrum GetMassSpectrum(gcroot<MassSpectrum>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (MassSpectrum)handle.Target;
	}

	internal static unsafe void DestroyList(std.hb* self)
	{
		ListBaseDestroy((std.hk*)self);
	}

	internal static unsafe void DestroyNodeString(std.hc* self)
	{
		StringDestroy((std.basic_string*)self);
	}

	internal static unsafe void DestroyTree(std.hd* self)
	{
		TreeBaseDestroy((std.hl*)self);
	}

	internal static unsafe void DestroyList(std.he* self)
	{
		ListBaseDestroy((std.hk*)self);
	}

	internal static unsafe void DestroyTree(std.hf* self)
	{
		TreeBaseDestroy((std.hl*)self);
	}

	internal static unsafe void DestroyList(std.hg* self)
	{
		ListBaseDestroy((std.hk*)self);
	}

	internal static unsafe void DestroyTree(std.hh* self)
	{
		TreeBaseDestroy((std.hl*)self);
	}

	internal static unsafe void DestroyList(std.hi* self)
	{
		ListBaseDestroy((std.hk*)self);
	}

	internal static unsafe void DestroyTree(std.hj* self)
	{
		TreeBaseDestroy((std.hl*)self);
	}

	internal static unsafe std.hm* ConstructIterator(std.hm* self)
	{
		IteratorBaseConstruct((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.hn* ConstructIterator(std.hn* self)
	{
		IteratorBaseConstruct((std._Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// Runs the destructor on the string held 12 bytes into the node, then frees the node only when
	/// bit 0 of flags is set. Example: flags 1 destroys and frees, while flags 0 only destroys.
	/// self is returned either way and must not be used after a free.
	/// </summary>
	internal static unsafe void* DeleteStringNode(std.hh._Node* self, uint flags)
	{
		StringDestroy((std.basic_string*)((nint)self + 12));
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void DestroyCountedBase(boost.detail.ho* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void DestroyCountedBase(boost.detail.hp* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void DestroyCountedBase(boost.detail.hq* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	/// <summary>
	/// Line and profile spectrum ids sit at offsets 8 and 12, and 0 means that kind is absent.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasLineSpectrum(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		return *(int*)((nint)self + 8) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasProfileSpectrum(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		return *(int*)((nint)self + 12) != 0;
	}

	/// <summary>
	/// Reinterprets the stored int as uint without a range check, so -1 comes back as 4294967295.
	/// </summary>
	internal static unsafe uint GetLineSpectrumId(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		return (uint)(*(int*)((nint)self + 8));
	}

	internal static unsafe uint GetProfileSpectrumId(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		return (uint)(*(int*)((nint)self + 12));
	}

	/// <summary>
	/// The managed spectrum object is reached through the GCHandle at offset 4, reopened on each
	/// call. A handle whose target is null makes the property access throw NullReferenceException.
	/// </summary>
	internal static unsafe int GetMSMSStage(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		IntPtr pointer = new IntPtr(*(int*)((nint)self + 4));
		GCHandle handle = (GCHandle)pointer;
		return ((IMSSpectrum)handle.Target).MSMSStage;
	}

	internal static unsafe double GetRetentionTime(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		IntPtr pointer = new IntPtr(*(int*)((nint)self + 4));
		GCHandle handle = (GCHandle)pointer;
		return ((IMSSpectrum)handle.Target).RetentionTime;
	}

	/// <summary>
	/// Calls the managed spectrum for its isolation data and copies the first column of each row of
	/// the returned two-dimensional array into isolatedMZs. Example: rows {500.2, a} and {600.3, b}
	/// give the vector {500.2, 600.3}.
	/// </summary>
	internal static unsafe void GetIsolationData(pwiz.vendor_api.Bruker.MSSpectrumImpl* self, std.vector<double>* isolatedMZs, std.vector<pwiz.vendor_api.Bruker.IsolationMode>* isolationModes)
	{
		object mzData = null;
		Array modes = null;
		GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
		((IMSSpectrum)handle.Target).GetIsolationData(out mzData, out modes);
		// Data of another shape throws InvalidCastException here. A null result becomes a null
		// array and throws at GetLength.
		double[,] mzArray = (double[,])mzData;
		int rowCount = mzArray.GetLength(0);
		DoubleVectorResize(isolatedMZs, (uint)rowCount);
		for (int row = 0; row < rowCount; row++)
		{
			*DoubleVectorAt(isolatedMZs, (uint)row) = mzArray[row, 0];
		}
		// The modes array goes through the same resize-then-fill copy, so isolationModes ends with
		// one element per mode.
		CopyIsolationModes((IsolationModes[])modes, isolationModes);
	}

	/// <summary>
	/// Same steps as GetIsolationData, applied to fragmentation data: column 0 of each row goes
	/// into fragmentedMZs, and the modes go into fragmentationModes.
	/// </summary>
	internal static unsafe void GetFragmentationData(pwiz.vendor_api.Bruker.MSSpectrumImpl* self, std.vector<double>* fragmentedMZs, std.vector<pwiz.vendor_api.Bruker.FragmentationMode>* fragmentationModes)
	{
		object mzData = null;
		Array modes = null;
		GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
		((IMSSpectrum)handle.Target).GetFragmentationData(out mzData, out modes);
		double[,] mzArray = (double[,])mzData;
		int rowCount = mzArray.GetLength(0);
		DoubleVectorResize(fragmentedMZs, (uint)rowCount);
		for (int row = 0; row < rowCount; row++)
		{
			*DoubleVectorAt(fragmentedMZs, (uint)row) = mzArray[row, 0];
		}
		CopyFragmentationModes((FragmentationModes[])modes, fragmentationModes);
	}

	/// <summary>
	/// Converts the managed polarity by numeric value, so each value maps to the native member with
	/// the same number and an unmatched value passes through as a bare number.
	/// </summary>
	internal static unsafe pwiz.vendor_api.Bruker.IonPolarity GetPolarity(pwiz.vendor_api.Bruker.MSSpectrumImpl* self)
	{
		IntPtr pointer = new IntPtr(*(int*)((nint)self + 4));
		GCHandle handle = (GCHandle)pointer;
		return (pwiz.vendor_api.Bruker.IonPolarity)((IMSSpectrum)handle.Target).Polarity;
	}

	/// <summary>
	/// A nonzero byte at offset 4 means MS data is present. GetMSSpectrumCount and
	/// GetInstrumentFamily test it before opening their handles at offsets 12 and 8.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMSData(pwiz.vendor_api.Bruker.CompassDataImpl* self)
	{
		return *(byte*)((nint)self + 4) != 0;
	}

	/// <summary>
	/// Always false for this object, whatever it holds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasLCData(pwiz.vendor_api.Bruker.CompassDataImpl* self)
	{
		return false;
	}

	/// <summary>
	/// Without MS data this returns 0 and the handle at offset 12 is never read.
	/// </summary>
	internal static unsafe uint GetMSSpectrumCount(pwiz.vendor_api.Bruker.CompassDataImpl* self)
	{
		if (!HasMSData(self))
		{
			return 0u;
		}
		GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 12));
		return (uint)((IMSSpectrumCollection)handle.Target).Count;
	}

	/// <summary>
	/// Without MS data this returns Unknown; otherwise the managed family value is cast by number
	/// to the native enum.
	/// </summary>
	internal static unsafe pwiz.vendor_api.Bruker.InstrumentFamily GetInstrumentFamily(pwiz.vendor_api.Bruker.CompassDataImpl* self)
	{
		if (!HasMSData(self))
		{
			return pwiz.vendor_api.Bruker.InstrumentFamily.Unknown;
		}
		GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 8));
		return (pwiz.vendor_api.Bruker.InstrumentFamily)((IMSAnalysis)handle.Target).InstrumentFamily;
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Bruker.MSSpectrumImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	internal static unsafe void DestroySharedPtr(boost.shared_ptr<pwiz.vendor_api.Bruker.CompassDataImpl>* self)
	{
		SharedCountDestroy((boost.detail.shared_count*)((nint)self + 4));
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IMSSpectrum>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IMSSpectrumCollection>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot<IMSAnalysis>* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Resizes the native vector to the array length, then writes each managed enum as its int
	/// value into the element; a null array throws at Length before anything is written.
	/// </summary>
	internal static unsafe void CopyIsolationModes(IsolationModes[] managedArray, std.vector<pwiz.vendor_api.Bruker.IsolationMode>* stdVector)
	{
		IsolationModeVectorResize(stdVector, (uint)managedArray.Length);
		for (int index = 0; index < managedArray.Length; index++)
		{
			*(int*)IsolationModeVectorAt(stdVector, (uint)index) = (int)managedArray[index];
		}
	}

	internal static unsafe void CopyFragmentationModes(FragmentationModes[] managedArray, std.vector<pwiz.vendor_api.Bruker.FragmentationMode>* stdVector)
	{
		FragmentationModeVectorResize(stdVector, (uint)managedArray.Length);
		for (int index = 0; index < managedArray.Length; index++)
		{
			*(int*)FragmentationModeVectorAt(stdVector, (uint)index) = (int)managedArray[index];
		}
	}

	internal static unsafe std.ib* ConstructIterator(std.ib* self)
	{
		IteratorBaseConstruct((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.ic* ConstructIterator(std.ic* self)
	{
		IteratorBaseConstruct((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe void DestroyCountedBase(boost.detail.ie* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void DestroyCountedBase(boost.detail.ig* self)
	{
		CountedBaseDestroy((boost.detail.sp_counted_base*)self);
	}

	/// <summary>
	/// Frees the managed spectrum handle at offset 4, the slot the spectrum getters read, then
	/// frees the object only when bit 0 of flags is set; self is returned in both cases.
	/// </summary>
	internal static unsafe void* DeleteMSSpectrumImpl(pwiz.vendor_api.Bruker.MSSpectrumImpl* self, uint flags)
	{
		FreeHandle((gcroot<IMSSpectrum>*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// The same flags rule as DeleteMSSpectrumImpl: a flags value of 0 only tears down the
	/// contents, and a value of 1 also returns the memory.
	/// </summary>
	internal static unsafe void* DeleteCompassDataImpl(pwiz.vendor_api.Bruker.CompassDataImpl* self, uint flags)
	{
		DestroyCompassDataImpl(self);
		// DestroyCompassDataImpl runs first in every case, and the memory is freed only when bit 0
		// of flags is set.
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}
}
