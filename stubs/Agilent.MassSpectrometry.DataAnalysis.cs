// Stand-in for the Agilent.MassSpectrometry.DataAnalysis SDK (MassHunter), which no registry
// serves. Module1 only keeps these objects in handle slots and calls none of their members.
namespace Agilent.MassSpectrometry.DataAnalysis
{
	public interface IMsdrDataReader { }

	public interface IBDAMSScanFileInformation { }

	public interface IBDASpecData { }

	public interface IBDAChromData { }
}
