// Stand-in for the ABSciex.WiffFileDataReader SDK (WIFF files), which no registry serves. Module1
// only keeps these objects in handle slots and calls none of their members.
namespace ABSciex.WiffFileDataReader
{
	public class DataReader { }

	public class MSExperiment { }

	public class MassSpectrum { }
}
