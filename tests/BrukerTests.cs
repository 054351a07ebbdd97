/*
 * Checks Module1's Bruker accessors against 16-byte buffers laid out as MSSpectrumImpl or
 * CompassDataImpl, with EDAL stub objects reached through handle slots. The tests that make
 * handles free them again through FreeHandle, DestroyCompassDataImpl or the delete methods.
 */
using System;
using System.Runtime.InteropServices;
using EDAL;
using pwiz.vendor_api.Bruker;
using Xunit;

public unsafe class BrukerTests
{
	/// <summary>
	/// Allocates a normal GCHandle to target and returns its value as the 32-bit int that a gcroot
	/// slot holds.
	/// </summary>
	private static int Slot(object target)
	{
		return (int)(IntPtr)GCHandle.Alloc(target);
	}

	[Fact]
	public void SpectrumReadsItsEdalSpectrumThroughTheSlotAtOffset4()
	{
		byte* bytes = stackalloc byte[16];
		*(int*)(bytes + 4) = Slot(new MSSpectrum { MSMSStage = 2, RetentionTime = 61.5, Polarity = (SpectrumPolarity)1 });
		*(int*)(bytes + 8) = 11;
		*(int*)(bytes + 12) = 12;
		MSSpectrumImpl* spectrum = (MSSpectrumImpl*)bytes;
		Assert.True(Module1.HasLineSpectrum(spectrum));
		Assert.True(Module1.HasProfileSpectrum(spectrum));
		Assert.Equal(11u, Module1.GetLineSpectrumId(spectrum));
		Assert.Equal(12u, Module1.GetProfileSpectrumId(spectrum));
		Assert.Equal(2, Module1.GetMSMSStage(spectrum));
		Assert.Equal(61.5, Module1.GetRetentionTime(spectrum));
		// EDAL's polarity 1 comes back as IonPolarity 1: the number passes through unchanged.
		Assert.Equal((IonPolarity)1, Module1.GetPolarity(spectrum));
		Module1.FreeHandle((gcroot<IMSSpectrum>*)(bytes + 4));
	}

	[Fact]
	public void SpectrumIdOf0IsAbsentAndMinus1KeepsItsBits()
	{
		// Offset 8 stays zero from stackalloc, which reads as no line spectrum; -1 at offset 12
		// counts as present and reads back as its unsigned bits, 4294967295.
		byte* bytes = stackalloc byte[16];
		*(int*)(bytes + 12) = -1;
		MSSpectrumImpl* spectrum = (MSSpectrumImpl*)bytes;
		Assert.False(Module1.HasLineSpectrum(spectrum));
		Assert.True(Module1.HasProfileSpectrum(spectrum));
		Assert.Equal(4294967295u, Module1.GetProfileSpectrumId(spectrum));
	}

	[Fact]
	public void AnalysisWithoutMSDataReadsNeitherHandle()
	{
		// Both slots hold 0, which would throw if either were read.
		byte* bytes = stackalloc byte[16];
		CompassDataImpl* analysis = (CompassDataImpl*)bytes;
		// With the flag byte at offset 4 still zero, the count comes back 0 and the family comes
		// back Unknown, -1.
		Assert.False(Module1.HasMSData(analysis));
		Assert.Equal(0u, Module1.GetMSSpectrumCount(analysis));
		Assert.Equal(pwiz.vendor_api.Bruker.InstrumentFamily.Unknown, Module1.GetInstrumentFamily(analysis));
	}

	[Fact]
	public void AnalysisWithMSDataReadsItsEdalObjects()
	{
		byte* bytes = stackalloc byte[16];
		// Setting byte 4 marks MS data; HasLCData still answers false with the buffer as set here.
		bytes[4] = 1;
		*(int*)(bytes + 8) = Slot(new MSAnalysis { InstrumentFamily = (EDAL.InstrumentFamily)3 });
		*(int*)(bytes + 12) = Slot(new MSSpectrumCollection { Count = 42 });
		CompassDataImpl* analysis = (CompassDataImpl*)bytes;
		Assert.True(Module1.HasMSData(analysis));
		Assert.False(Module1.HasLCData(analysis));
		Assert.Equal(42u, Module1.GetMSSpectrumCount(analysis));
		Assert.Equal((pwiz.vendor_api.Bruker.InstrumentFamily)3, Module1.GetInstrumentFamily(analysis));
		// Frees both handles, so the test leaves no GCHandle behind.
		Module1.DestroyCompassDataImpl(analysis);
	}

	[Fact]
	public void DeletingWithFlags0FreesEveryHandleAndReturnsTheObject()
	{
		byte* spectrum = stackalloc byte[16];
		*(int*)(spectrum + 4) = Slot(new MSSpectrum());
		// Flags 0 frees the handles and zeroes their slots but leaves the stack memory in place,
		// and returns the same address.
		Assert.Equal((nint)spectrum, (nint)Module1.DeleteMSSpectrumImpl((MSSpectrumImpl*)spectrum, 0u));
		Assert.Equal(0, *(int*)(spectrum + 4));

		byte* analysis = stackalloc byte[16];
		*(int*)(analysis + 8) = Slot(new MSAnalysis());
		*(int*)(analysis + 12) = Slot(new MSSpectrumCollection());
		Assert.Equal((nint)analysis, (nint)Module1.DeleteCompassDataImpl((CompassDataImpl*)analysis, 0u));
		Assert.Equal(0, *(int*)(analysis + 8));
		Assert.Equal(0, *(int*)(analysis + 12));
	}

	[Fact]
	public void DeletingWithFlags1FreesTheObjectAndReturnsItsAddress()
	{
		// With flags 1 the object from Module1.@new is freed as well, so the returned address is
		// only compared and never read.
		void* spectrum = Module1.@new(16u);
		*(int*)((byte*)spectrum + 4) = Slot(new MSSpectrum());
		Assert.Equal((nint)spectrum, (nint)Module1.DeleteMSSpectrumImpl((MSSpectrumImpl*)spectrum, 1u));

		void* analysis = Module1.@new(16u);
		*(int*)((byte*)analysis + 8) = Slot(new MSAnalysis());
		*(int*)((byte*)analysis + 12) = Slot(new MSSpectrumCollection());
		Assert.Equal((nint)analysis, (nint)Module1.DeleteCompassDataImpl((CompassDataImpl*)analysis, 1u));
	}
}
