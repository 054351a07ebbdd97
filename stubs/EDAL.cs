// Stand-in for the EDAL SDK (Bruker CompassData), which no registry serves: only what Module1
// uses, and plain classes that answer with what they were given when made.
using System;

namespace EDAL
{
	public enum SpectrumPolarity { }

	public enum InstrumentFamily { }

	public enum IsolationModes { }

	public enum FragmentationModes { }

	public interface IMSSpectrum
	{
		int MSMSStage { get; }
		double RetentionTime { get; }
		SpectrumPolarity Polarity { get; }
		void GetIsolationData(out object mzData, out Array modes);
		void GetFragmentationData(out object mzData, out Array modes);
	}

	public interface IMSSpectrumCollection
	{
		int Count { get; }
	}

	public interface IMSAnalysis
	{
		InstrumentFamily InstrumentFamily { get; }
	}

	public class MSSpectrum : IMSSpectrum
	{
		public int MSMSStage { get; set; }
		public double RetentionTime { get; set; }
		public SpectrumPolarity Polarity { get; set; }
		public double[,] IsolatedMzs { get; set; }
		public IsolationModes[] IsolationModeArray { get; set; }
		public double[,] FragmentedMzs { get; set; }
		public FragmentationModes[] FragmentationModeArray { get; set; }

		public void GetIsolationData(out object mzData, out Array modes)
		{
			mzData = IsolatedMzs;
			modes = IsolationModeArray;
		}

		public void GetFragmentationData(out object mzData, out Array modes)
		{
			mzData = FragmentedMzs;
			modes = FragmentationModeArray;
		}
	}

	public class MSSpectrumCollection : IMSSpectrumCollection
	{
		public int Count { get; set; }
	}

	public class MSAnalysis : IMSAnalysis
	{
		public InstrumentFamily InstrumentFamily { get; set; }
	}
}
