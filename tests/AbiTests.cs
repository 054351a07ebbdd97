/*
 * Checks that Module1's ABI accessors read ExperimentImpl and SpectrumImpl fields at fixed byte
 * offsets. Each test fills a stackalloc buffer, which C# zeroes, and casts it to the native type.
 */
using pwiz.vendor_api.ABI;
using Xunit;

public unsafe class AbiTests
{
	[Fact]
	public void ExperimentReadsItsIndices()
	{
		byte* experiment = stackalloc byte[24];
		*(int*)(experiment + 12) = 3;
		*(int*)(experiment + 16) = 4;
		*(int*)(experiment + 20) = 5;
		Assert.Equal(3, Module1.GetSampleIndex((ExperimentImpl*)experiment));
		Assert.Equal(4, Module1.GetPeriodIndex((ExperimentImpl*)experiment));
		Assert.Equal(5, Module1.GetExperimentIndex((ExperimentImpl*)experiment));
	}

	[Fact]
	public void SpectrumReadsItsFields()
	{
		byte* bytes = stackalloc byte[64];
		*(int*)(bytes + 16) = 7;
		// Each double is ten times its offset, so 24 gives 240, 32 gives 320 and so on up to 56,
		// which gives 560; this ties every getter to one slot.
		for (int offset = 24; offset <= 56; offset += 8)
		{
			*(double*)(bytes + offset) = offset * 10d;
		}
		SpectrumImpl* spectrum = (SpectrumImpl*)bytes;
		Assert.Equal(7, Module1.GetCycle(spectrum));
		Assert.Equal(240d, Module1.GetStartTime(spectrum));
		Assert.Equal(320d, Module1.GetBasePeakMz(spectrum));
		Assert.Equal(400d, Module1.GetBasePeakIntensity(spectrum));
		Assert.Equal(480d, Module1.GetMinMz(spectrum));
		Assert.Equal(560d, Module1.GetMaxMz(spectrum));
	}

	[Fact]
	public void PrecursorIsReadFromItsSelectedMz()
	{
		byte* bytes = stackalloc byte[144];
		SpectrumImpl* spectrum = (SpectrumImpl*)bytes;
		*(double*)(bytes + 128) = 900d;
		*(int*)(bytes + 136) = 2;
		// Intensity and charge are set, but the selected m/z at 120 is still zero, so presence
		// follows that field alone.
		Assert.False(Module1.HasPrecursorInfo(spectrum));
		*(double*)(bytes + 120) = 445.5;
		Assert.True(Module1.HasPrecursorInfo(spectrum));

		// Starting every output at -1 shows that GetPrecursorInfo wrote each one.
		double selectedMz = -1d, intensity = -1d;
		int charge = -1;
		Module1.GetPrecursorInfo(spectrum, &selectedMz, &intensity, &charge);
		Assert.Equal(445.5, selectedMz);
		Assert.Equal(900d, intensity);
		Assert.Equal(2, charge);
		Assert.False(Module1.HasIsolationInfo(spectrum));
	}
}
