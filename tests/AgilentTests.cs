/*
 * Checks how Module1 orders Agilent transitions, where MassHunterDataImpl keeps its arrays and
 * transition map, and how handle slots keep and free their targets. The ordering tests write an
 * int at offset 0 and doubles at offsets 8 to 32 into zeroed 40-byte buffers.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.MassSpectrometry.DataAnalysis;
using ABSciex.WiffFileDataReader;
using pwiz.vendor_api.Agilent;
using Xunit;

public unsafe class AgilentTests
{
	/// <summary>
	/// An empty implementation of the stub interface, used only as an object to store in a slot.
	/// </summary>
	private class Reader : IMsdrDataReader
	{
	}

	private static bool Less(byte* left, byte* right)
	{
		return Module1.TransitionLessThan((Transition*)left, (Transition*)right);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(8)]
	[InlineData(16)]
	[InlineData(24)]
	[InlineData(32)]
	public void TransitionLessThanLetsTheFirstDifferingFieldDecide(int offset)
	{
		byte* left = stackalloc byte[40];
		byte* right = stackalloc byte[40];
		// Every field after the deciding one is larger on the left, so it must not be consulted.
		for (int later = offset + 8; later <= 32; later += 8)
		{
			*(double*)(left + later) = 2d;
		}
		// Offset 0 holds an int, so it is written as one; every other deciding field is a double.
		// For offset 16, right holds 1 there and left holds 0, and left's 2s at 24 and 32 must not
		// change the answer.
		if (offset == 0)
		{
			*(int*)right = 1;
		}
		else
		{
			*(double*)(right + offset) = 1d;
		}
		Assert.True(Less(left, right));
		Assert.False(Less(right, left));
	}

	[Fact]
	public void EqualTransitionsCompareFalseBothWaysWhateverBytes4To7Hold()
	{
		byte* left = stackalloc byte[40];
		byte* right = stackalloc byte[40];
		for (int offset = 8; offset <= 32; offset += 8)
		{
			*(double*)(left + offset) = *(double*)(right + offset) = offset / 2d;
		}
		*(int*)(left + 4) = 5;
		*(int*)(right + 4) = -5;
		// Bytes 4 to 7 differ, yet with every other field equal neither side orders first, so
		// those bytes take no part in the order.
		Assert.False(Less(left, right));
		Assert.False(Less(right, left));
	}

	[Fact]
	public void MassHunterDataFindsItsArraysAndTransitionMap()
	{
		// The address is never dereferenced: each getter only adds an offset, from 0x10 to 0x50 in
		// steps of 16.
		MassHunterDataImpl* data = (MassHunterDataImpl*)0x1000;
		Assert.Equal(0x1010, (nint)Module1.GetTicTimes(data));
		Assert.Equal(0x1020, (nint)Module1.GetBpcTimes(data));
		Assert.Equal(0x1030, (nint)Module1.GetTicIntensities(data));
		Assert.Equal(0x1040, (nint)Module1.GetBpcIntensities(data));
		Assert.Equal(0x1050, (nint)Module1.GetTransitionMap(data));
	}

	[Fact]
	public void SlotKeepsItsReaderUntilFreed()
	{
		// Agilent and ABI slots: a caller allocates the handle, Module1 sets and reads its target, and
		// FreeHandle zeroes the slot.
		int agilentSlot = (int)(IntPtr)GCHandle.Alloc(null);
		Reader reader = new Reader();
		Module1.SetTarget((gcroot<IMsdrDataReader>*)&agilentSlot, reader);
		Assert.Same(reader, Module1.GetDataReader((gcroot<IMsdrDataReader>*)&agilentSlot));
		Module1.FreeHandle((gcroot<IMsdrDataReader>*)&agilentSlot);
		Assert.Equal(0, agilentSlot);

		int wiffSlot = (int)(IntPtr)GCHandle.Alloc(null);
		MassSpectrum spectrum = new MassSpectrum();
		Module1.SetTarget((gcroot<MassSpectrum>*)&wiffSlot, spectrum);
		Assert.Same(spectrum, Module1.GetMassSpectrum((gcroot<MassSpectrum>*)&wiffSlot));
		Module1.FreeHandle((gcroot<MassSpectrum>*)&wiffSlot);
		Assert.Equal(0, wiffSlot);
	}
}
