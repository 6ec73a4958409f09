/*
 * Asks the host once, in the static constructor, which optional modules are present and which
 * program configuration is running, and keeps the answers in static fields. CheckModules then
 * turns a model object type into either a return or a MethodAccessException based on those flags.
 * If DelegateProxy.Delegate is null, no query runs, every flag stays false and the configuration
 * stays at CONFIGURATION_VIEWER. If the proxy failed to connect, its TypeInitializationException
 * surfaces on the first use of this class.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor.Internal;
using GarlaDor.GarlaDorInternal;

namespace GarlaDor.Model
{
	/// <summary>
    /// Flags telling module configuration
	/// </summary>	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("EFC21607-4605-4025-A535-E2D9B9173548")]
	public sealed class ModuleManager
	{
		/// <summary>
        /// Module configuration
		/// </summary>	
		public enum ProgramConfigurationEnum
		{
            CONFIGURATION_VIEWER = 0,   //!< Viewer
            CONFIGURATION_DRAFTER,      //!< Drafter
            CONFIGURATION_PROJECT_MANAGEMENT,   //!< PM / Project manager
            CONFIGURATION_CONSTRUCTION_MANAGEMENT,  //!< CM / Construction manager
            CONFIGURATION_ENGINEERING,  //!< ANA / Analysis modeling
            CONFIGURATION_REINFORCED_CONCRETE_DETAILING,    //!< Reinforced concrete detailing
            CONFIGURATION_PRECAST_CONCRETE_DETAILING,   //!< Precast concrete detailing
            CONFIGURATION_STEEL_DETAILING,  //!< Steel detailing with structural modeling
            CONFIGURATION_FULL, //!< Full modeling with structural modeling
            CONFIGURATION_STEEL_DETAILING_LIMITED,  //!< Steel detailing (cannot create CATALOG_WELD)
            CONFIGURATION_EDUCATIONAL,  //!< Educational (cannot create CATALOG_WELD)
            CONFIGURATION_DEVELOPER,  //!< Developer (not a product configuration)
		}
		/// <summary>
        /// Module configuration
		/// </summary>	
		public ProgramConfigurationEnum Configuration
		{
			// An instance property that returns the shared static value, so every ModuleManager
			// instance reports the same configuration.
			get
			{
				return _Configuration;
			}
		}
		/// <summary>
        /// Constructor
		/// </summary>		
		static ModuleManager()
		{
			// Runs on the first use of the class, so the host is queried at most once per
			// application domain and later changes there are not seen.
			Console.WriteLine("Fetching available modules");
			GetModules();
		}
		/// <summary>
		/// Static field initializers run before the static constructor body, so these defaults are
		/// set before GetModules overwrites them and never reset its results.
		/// </summary>
		private static ProgramConfigurationEnum _Configuration = new ProgramConfigurationEnum();
		private static Boolean _MultimaterialModeling = false;
        private static Boolean _LoadModeling = false;
        private static Boolean _SteelDetailing = false;
        private static Boolean _ConcreteDetailing = false;
        private static Boolean _RebarModeling = false;
        private static Boolean _TaskManagement = false;

        internal ModuleManager() {}

		/// <summary>
		/// One query struct is reused for every call: each call changes only aModule, and the flag
		/// for that code is read from IsPresent through Convert.ToBoolean. Configuration is read
		/// once, from what the last query (the "TM" one) left in the struct.
		/// </summary>
		private static void GetModules()
		{
			dotModuleManagerQuery_t ModuleManagerQuery = new dotModuleManagerQuery_t();
			ICDelegate Delegate = DelegateProxy.Delegate;
			if(Delegate != null)
			{
				ModuleManagerQuery.aModule = "MM";
				Delegate.ExportGetModuleQuery(ref ModuleManagerQuery);
                _MultimaterialModeling = Convert.ToBoolean(ModuleManagerQuery.IsPresent);

                ModuleManagerQuery.aModule = "LM";
                Delegate.ExportGetModuleQuery(ref ModuleManagerQuery);
                _LoadModeling = Convert.ToBoolean(ModuleManagerQuery.IsPresent);

                ModuleManagerQuery.aModule = "SD";
                Delegate.ExportGetModuleQuery(ref ModuleManagerQuery);
                _SteelDetailing = Convert.ToBoolean(ModuleManagerQuery.IsPresent);

                ModuleManagerQuery.aModule = "CD";
                Delegate.ExportGetModuleQuery(ref ModuleManagerQuery);
                _ConcreteDetailing = Convert.ToBoolean(ModuleManagerQuery.IsPresent);

                ModuleManagerQuery.aModule = "RM";
                Delegate.ExportGetModuleQuery(ref ModuleManagerQuery);
                _RebarModeling = Convert.ToBoolean(ModuleManagerQuery.IsPresent);

                ModuleManagerQuery.aModule = "TM";
                Delegate.ExportGetModuleQuery(ref ModuleManagerQuery);
                _TaskManagement = Convert.ToBoolean(ModuleManagerQuery.IsPresent);

                _Configuration = (ProgramConfigurationEnum)ModuleManagerQuery.Configuration;
			}
		}


        /// <summary>
        /// A break falls through to the MethodAccessException at the end, and a return allows the
        /// operation. Types listed without a condition, and every type not listed, are allowed.
        /// </summary>
        internal static void CheckModules(ModelObject.ModelObjectEnum Type)
        {
            switch (Type)
            {
                case ModelObject.ModelObjectEnum.BEAM:
                case ModelObject.ModelObjectEnum.POLYBEAM:
                case ModelObject.ModelObjectEnum.CONTOURPLATE:
                case ModelObject.ModelObjectEnum.SURFACE_TREATMENT:
                case ModelObject.ModelObjectEnum.BOLT_ARRAY:
                case ModelObject.ModelObjectEnum.BOLT_CIRCLE:
                case ModelObject.ModelObjectEnum.BOLT_XYLIST:
                    // Example: a BEAM breaks and throws when the "MM" flag is false, and returns
                    // when it is true.
                    if (!_MultimaterialModeling) break;
                    return;

                case ModelObject.ModelObjectEnum.SINGLEREBAR:
                case ModelObject.ModelObjectEnum.REBARGROUP:
                case ModelObject.ModelObjectEnum.REBARMESH:
                case ModelObject.ModelObjectEnum.REBARSTRAND:
                    if (!_RebarModeling) break;
                    return;

                case ModelObject.ModelObjectEnum.LOAD_POINT:
                case ModelObject.ModelObjectEnum.LOAD_LINE:
                case ModelObject.ModelObjectEnum.LOAD_AREA:
                case ModelObject.ModelObjectEnum.LOAD_UNIFORM:
                case ModelObject.ModelObjectEnum.LOAD_GROUP:
                    if (!_LoadModeling) break;
                    return;

                case ModelObject.ModelObjectEnum.WELD :
                case ModelObject.ModelObjectEnum.POLYGON_WELD:
                case ModelObject.ModelObjectEnum.LOGICAL_WELD:
                    // Welds pass if any one of the three flags is set. For example, with only
                    // _ConcreteDetailing true the condition is false and the method returns.
                    if (!_MultimaterialModeling && !_SteelDetailing && !_ConcreteDetailing)  break;
                    return;

                case ModelObject.ModelObjectEnum.CONNECTION :
                case ModelObject.ModelObjectEnum.COMPONENT:
                case ModelObject.ModelObjectEnum.SEAM :
                case ModelObject.ModelObjectEnum.DETAIL:
                case ModelObject.ModelObjectEnum.CUSTOM_PART:
                    return;

                case ModelObject.ModelObjectEnum.ASSEMBLY :
                    // Assemblies depend only on the "SD" flag; multimaterial modeling alone does
                    // not allow them.
                    if (!_SteelDetailing) break;
                    return;

                case ModelObject.ModelObjectEnum.CUTPLANE :
                case ModelObject.ModelObjectEnum.BOOLEANPART:
                case ModelObject.ModelObjectEnum.CONTROL_PLANE :
                case ModelObject.ModelObjectEnum.GRID :
                case ModelObject.ModelObjectEnum.GRIDPLANE :
                case ModelObject.ModelObjectEnum.REFERENCE_MODEL :
				case ModelObject.ModelObjectEnum.REBAR_SPLICE:
                case ModelObject.ModelObjectEnum.FITTING :
                case ModelObject.ModelObjectEnum.TASK :
                case ModelObject.ModelObjectEnum.TASK_DEPENDENCY :
                case ModelObject.ModelObjectEnum.TASK_WORKTYPE :
                case ModelObject.ModelObjectEnum.CIRCLEREBAR:
                case ModelObject.ModelObjectEnum.HIERARCHIC_DEFINITION:
                case ModelObject.ModelObjectEnum.HIERARCHIC_OBJECT:
                case ModelObject.ModelObjectEnum.ANALYSIS_GEOMETRY:
                case ModelObject.ModelObjectEnum.ANALYSIS_PART:
                case ModelObject.ModelObjectEnum.REFERENCE_MODEL_OBJECT:
                    return;

                default:
                    return;
            }

            // Reached only through one of the breaks above, so every denied type gets the same
            // message.
            throw new MethodAccessException("Current GarlaDor module configuration does not allow this operation.");
        }
    }
}
