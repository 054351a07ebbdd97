using System;
using System.Runtime.InteropServices;
using EDAL;

// Lays out native vendor objects the way Module1 reads them, and prints what Module1 computes.
internal static unsafe class Example
{
	private static int Slot(object target)
	{
		return (int)(IntPtr)GCHandle.Alloc(target);
	}

	private static void Main()
	{
		// The module starts first, as its loader would start it.
		CrtImplementationDetails.LanguageSupport support;
		Module1.LanguageSupportConstruct(&support);
		Module1.Initialize(&support);
		Console.WriteLine("Module: initialised {0}", Module1.moduleInitialized);

		// Agilent: two transitions of one type, which differ first at offset 16.
		byte* first = stackalloc byte[40];
		byte* second = stackalloc byte[40];
		*(double*)(first + 8) = *(double*)(second + 8) = 500d;
		*(double*)(first + 16) = 120d;
		*(double*)(second + 16) = 95.5;
		bool firstOrdersFirst = Module1.TransitionLessThan((pwiz.vendor_api.Agilent.Transition*)first, (pwiz.vendor_api.Agilent.Transition*)second);
		Console.WriteLine("Agilent: the {0} transition orders first", firstOrdersFirst ? "first" : "second");

		// ABI: a spectrum's fields from offset 16, its precursor from offset 120.
		byte* abi = stackalloc byte[144];
		*(int*)(abi + 16) = 3;
		*(double*)(abi + 24) = 1.25;
		*(double*)(abi + 32) = 445.12;
		*(double*)(abi + 40) = 30000d;
		*(double*)(abi + 48) = 100d;
		*(double*)(abi + 56) = 1500d;
		*(double*)(abi + 120) = 445.12;
		*(double*)(abi + 128) = 12000d;
		*(int*)(abi + 136) = 2;
		pwiz.vendor_api.ABI.SpectrumImpl* spectrum = (pwiz.vendor_api.ABI.SpectrumImpl*)abi;
		Console.WriteLine("ABI: cycle {0}, start time {1}, base peak {2} at {3}, m/z {4} to {5}", Module1.GetCycle(spectrum), Module1.GetStartTime(spectrum), Module1.GetBasePeakMz(spectrum), Module1.GetBasePeakIntensity(spectrum), Module1.GetMinMz(spectrum), Module1.GetMaxMz(spectrum));
		if (Module1.HasPrecursorInfo(spectrum))
		{
			double selectedMz, intensity;
			int charge;
			Module1.GetPrecursorInfo(spectrum, &selectedMz, &intensity, &charge);
			Console.WriteLine("ABI: precursor m/z {0}, intensity {1}, charge {2}", selectedMz, intensity, charge);
		}

		// Bruker: the EDAL spectrum's handle at offset 4 and its line and profile ids at 8 and 12;
		// the analysis's MS data flag at 4, its EDAL analysis at 8 and spectrum collection at 12.
		byte* bruker = stackalloc byte[16];
		*(int*)(bruker + 4) = Slot(new MSSpectrum { MSMSStage = 2, RetentionTime = 61.5, Polarity = (SpectrumPolarity)1 });
		*(int*)(bruker + 12) = 17;
		pwiz.vendor_api.Bruker.MSSpectrumImpl* msSpectrum = (pwiz.vendor_api.Bruker.MSSpectrumImpl*)bruker;
		Console.WriteLine("Bruker: line spectrum {0}, profile spectrum {1}, MS/MS stage {2}, retention time {3}, polarity {4}",
			Module1.HasLineSpectrum(msSpectrum) ? Module1.GetLineSpectrumId(msSpectrum).ToString() : "none",
			Module1.HasProfileSpectrum(msSpectrum) ? Module1.GetProfileSpectrumId(msSpectrum).ToString() : "none",
			Module1.GetMSMSStage(msSpectrum), Module1.GetRetentionTime(msSpectrum), Module1.GetPolarity(msSpectrum));

		byte* compass = stackalloc byte[16];
		compass[4] = 1;
		*(int*)(compass + 8) = Slot(new MSAnalysis { InstrumentFamily = (InstrumentFamily)3 });
		*(int*)(compass + 12) = Slot(new MSSpectrumCollection { Count = 1200 });
		pwiz.vendor_api.Bruker.CompassDataImpl* analysis = (pwiz.vendor_api.Bruker.CompassDataImpl*)compass;
		Console.WriteLine("Bruker: {0} spectra, instrument family {1}", Module1.GetMSSpectrumCount(analysis), Module1.GetInstrumentFamily(analysis));

		Module1.DeleteMSSpectrumImpl(msSpectrum, 0u);
		Module1.DeleteCompassDataImpl(analysis, 0u);
		Console.WriteLine("Bruker: deleted; handles left {0}, {1}, {2}", *(int*)(bruker + 4), *(int*)(compass + 8), *(int*)(compass + 12));

		Module1.LanguageSupportDestroy(&support);
	}
}
