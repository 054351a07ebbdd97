// Native vendor API types of the module's native half. Module1 reads some of their fields at fixed
// offsets, and otherwise only points at them.
using System.Runtime.InteropServices;

namespace pwiz.vendor_api.ABI
{
	internal struct Experiment { }
	internal struct ExperimentImpl { }
	internal struct Spectrum { }
	internal struct SpectrumImpl { }
	internal struct WiffFile { }
	internal struct WiffFileImpl { }
}

namespace pwiz.vendor_api.Agilent
{
	internal struct Chromatogram { }
	internal struct ChromatogramImpl { }
	internal struct MassHunterData { }
	internal struct MassHunterDataImpl { }
	internal struct PeakFilter { }
	internal struct Spectrum { }
	internal struct SpectrumImpl { }

	/// <summary>
	/// TransitionLessThan reads it up to offset 40.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct Transition { }
}

namespace pwiz.vendor_api.Bruker
{
	internal struct CompassDataImpl { }
	internal struct MSSpectrumImpl { }

	internal enum IonPolarity { }

	internal enum InstrumentFamily
	{
		// No EDAL instrument family is negative.
		Unknown = -1
	}

	internal enum IsolationMode { }

	internal enum FragmentationMode { }
}
