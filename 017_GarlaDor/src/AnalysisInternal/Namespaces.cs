// Namespaces that files of this part import and that hold nothing they call.
namespace GarlaDor.AnalysisInternal.Helpers { }
namespace GarlaDor.InteropExtension { }
