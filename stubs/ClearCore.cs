// Stand-in for the ClearCore SDK (WIFF files), which no registry serves. Module1 imports these
// namespaces and uses nothing in them.
namespace ClearCore.MassSpectrometry { }

namespace ClearCore.Obsolete { }
