/*
 * Query about one named module: an 80-character module name, an integer presence flag and a
 * program-configuration enum from the module manager.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 
	[Serializable, GuidAttribute("FFF6CF93-CE79-45A4-819E-282EC9E98F66")]
 
	public struct dotModuleManagerQuery_t {
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aModule;
		public int IsPresent;
		public GarlaDor.Model.ModuleManager.ProgramConfigurationEnum Configuration;
 	}

}
