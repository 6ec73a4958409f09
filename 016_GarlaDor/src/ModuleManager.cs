namespace GarlaDor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Internal;
    using GarlaDorInternal;

    /// <summary>
    /// Access the Module Manager feature
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1AD96FAC-4E2D-4AF2-9F03-059C6E0252C9")]
    public sealed class ModuleManager
    {
        /// <summary>
        /// Types of program configuration.
        /// </summary>
        public enum ProgramConfigurationEnum
        {
            /// <summary>
            /// GarlaDor Viewer
            /// </summary>
            CONFIGURATION_VIEWER = 0,
            /// <summary>
            /// Production Planner
            /// </summary>
            CONFIGURATION_PRODUCTION_PLANNER,
            /// <summary>
            /// Drafter (DETAIL_OPTION)
            /// </summary>
            CONFIGURATION_DRAFTER,
            /// <summary>
            /// Project Management (Construction environment minus modeler)
            /// </summary>
            CONFIGURATION_PROJECT_MANAGEMENT,
            /// <summary>
            /// Engineering 
            /// </summary>
            CONFIGURATION_ENGINEERING,
            /// <summary>
            /// Reinforced Concrete Detailing 
            /// </summary>
            CONFIGURATION_REINFORCED_CONCRETE_DETAILING,
            /// <summary>
            /// Precast Concrete Detailing 
            /// </summary>
            CONFIGURATION_PRECAST_CONCRETE_DETAILING,
            /// <summary>
            /// Steel Detailing 
            /// </summary>
            CONFIGURATION_STEEL_DETAILING,
            /// <summary>
            /// All modules of the user's license
            /// </summary>
            CONFIGURATION_FULL,
            /// <summary>
            /// Engineering license
            /// </summary>
            CONFIGURATION_PRIMARY,
            /// <summary>
            /// Education model
            /// </summary>
            CONFIGURATION_EDUCATIONAL,
            /// <summary>
            /// Developer version
            /// </summary>
            CONFIGURATION_DEVELOPER,
            /// <summary>
            /// Construction modeling (4D)
            /// </summary>
            CONFIGURATION_CONSTRUCTION_MODELING,
            /// <summary>
            /// Templates are used
            /// </summary>
            CONFIGURATION_STEEL_DETAILING_LIMITED = 9,
            /// <summary>
            /// Old Construction Environment Graphite
            /// </summary>
            CONFIGURATION_CONSTRUCTION_VIEWER = 12,
            /// <summary>
            /// Old Construction Environment Carbon
            /// </summary>
            CONFIGURATION_CONSTRUCTION_MANAGEMENT = 12,
            /// <summary>
            /// For partners, no longer used
            /// </summary>
            CONFIGURATION_PARTNER,
            /// <summary>
            /// For partners, no longer used
            /// </summary>
            CONFIGURATION_EPM_MODELER,
            /// <summary>
            /// Construction Environment Carbon
            /// </summary>
            CONFIGURATION_CARBON,
            /// <summary>
            /// Construction Environment Graphite (viewer only)
            /// </summary>
            CONFIGURATION_GRAPHITE,
            /// <summary>
            /// Construction Environment Diamond (modeler and viewer)
            /// </summary>
            CONFIGURATION_DIAMOND,
            /// <summary>
            /// Module used for light electrical, HVACs and plumbing design in the GarlaDor modeling environment
            /// </summary>
            CONFIGURATION_MEP,
            /// <summary>
            /// To be used as a trial period setting in future. Connects to a trial rated server licence via SMS
            /// </summary>
            CONFIGURATION_TRIAL,
            /// <summary>
            /// New modeling environment including the BIM capabilties
            /// </summary>
            CONFIGURATION_PLATFORM,
        }

        /// <summary>
        /// Holds the answers for the process. Each is queried on first read and kept until a module
        /// manager update clears it.
        /// </summary>
        sealed class Modules 
        {
            static class Names 
            {
                public static string MultimaterialModeling { get; } = "MM";

                public static string LoadModeling { get; } = "LM";

                public static string SteelDetailing { get; } = "SD";

                public static string ConcreteDetailing { get; } = "CD";

                public static string RebarModeling { get; } = "RM";

                public static string CIPModeling { get; } = "CP";

                public static string TaskManagement { get; } = "TM";

                public static string AnalysisAndDesign { get; } = "AD";
            }

            static class Query 
            {
                /// <summary>
                /// The name argument is ignored. It is there so the method fits the query delegate
                /// shape that GetOrQueryValue takes.
                /// </summary>
                public static ProgramConfigurationEnum GetConfiguration(ICDelegate tsDelegate, string notUsed) 
                {
                    var dataStruct = new dotModuleManagerQuery_t();
                    // The return value of the call is not read, and the struct is used as it was
                    // filled in.
                    tsDelegate.ExportGetModuleQuery(ref dataStruct);

                    return dataStruct.Configuration;
                }

                public static bool IsModulePresent(ICDelegate tsDelegate, string module)
                {
                    var dataStruct = new dotModuleManagerQuery_t() { aModule = module };
                    tsDelegate.ExportGetModuleQuery(ref dataStruct);

                    return Convert.ToBoolean(dataStruct.IsPresent);
                }

                /// <summary>
                /// Analysis modules go through a separate export and struct, and only
                /// AnalysisAndDesign uses this.
                /// </summary>
                public static bool IsAnalysisModulePresent(ICDelegate tsDelegate, string module)
                {
                    var dataStruct = new DotAnalysisModuleManagerQuery() { Module = module };
                    tsDelegate.ExportGetAnalysisModuleQuery(ref dataStruct);

                    return Convert.ToBoolean(dataStruct.IsPresent);
                }
            }

            /// <summary>
            /// A null field means the value has not been asked for yet. Volatile.Read and
            /// Volatile.Write take reference types, so boxing lets a bool or enum be swapped as one
            /// reference. It also keeps a cached false or zero apart from no answer.
            /// </summary>
            sealed class Cache
            {
                public sealed class BoxedValue<T>
                    where T: unmanaged 
                {
                    /// <summary>
                    /// This is private, so the value is reached only through the implicit
                    /// conversion below.
                    /// </summary>
                    T Value { get; }

                    public BoxedValue(T value)
                    {
                        Value = value;
                    }

                    /// <summary>
                    /// A null box would throw here, so callers test for null first.
                    /// </summary>
                    public static implicit operator T(BoxedValue<T> box) => box.Value;
                }

                public BoxedValue<ProgramConfigurationEnum> Configuration;

                public BoxedValue<bool> MultimaterialModeling;

                public BoxedValue<bool> LoadModeling;

                public BoxedValue<bool> SteelDetailing;

                public BoxedValue<bool> ConcreteDetailing;

                public BoxedValue<bool> RebarModeling;

                public BoxedValue<bool> CIPModeling;

                public BoxedValue<bool> AnalysisAndDesign;

                public BoxedValue<bool> TaskManagement;

                /// <summary>
                /// Fields are reset one by one without a lock. A reader may see some cleared and
                /// others not, and each one is queried again on its next read.
                /// </summary>
                public void Clear() 
                {
                    Volatile.Write(ref Configuration, null);
                    Volatile.Write(ref MultimaterialModeling, null);
                    Volatile.Write(ref LoadModeling, null);
                    Volatile.Write(ref SteelDetailing, null);
                    Volatile.Write(ref ConcreteDetailing, null);
                    Volatile.Write(ref RebarModeling, null);
                    Volatile.Write(ref CIPModeling, null);
                    Volatile.Write(ref AnalysisAndDesign, null);
                    Volatile.Write(ref TaskManagement, null);
                }
            }

            private readonly Cache cache = new Cache();
            IEvents events;

            public Modules()
            {
                // Registration runs on a pool thread, so constructing Modules, and with it the
                // first property read, does not wait for it.
                Task.Run(() => 
                {
                    try 
                    {
                        // If Events cannot be initialised, the exception is swallowed and no
                        // updates arrive. Cached answers then last for the life of the process.
                        events = new Events();
                        // Any update drops every cached answer, not only the one for the module
                        // that changed.
                        events.ModuleManagerUpdate += () => cache.Clear();
                        events.Register();

                        // Unregisters the events when the AppDomain unloads.
                        AppDomain.CurrentDomain.DomainUnload += (s, e) => events?.UnRegister();
                    }
                    catch (TypeInitializationException) { }
                    // Runs whether or not registration worked. It drops anything cached by reads
                    // made while the task was still running.
                    cache.Clear();
                });
            }

            /// <summary>
            /// Check, query and store are not locked together. Two threads may both query, and the
            /// later write wins.
            /// </summary>
            T GetOrQueryValue<T>(ref Cache.BoxedValue<T> cacheField, string name, Func<ICDelegate, string, T> query, T defaultValue = default)
                 where T: unmanaged
            {
                var boxedValue = Volatile.Read(ref cacheField);
                if (boxedValue != null) 
                {
                    return boxedValue;
                }
                
                var tsDelegate = DelegateProxy.Delegate;
                // Without a delegate the default is returned and nothing is cached, so a later
                // read retries. Example: Configuration then gives CONFIGURATION_VIEWER and the
                // module flags give false.
                if (tsDelegate == null) 
                {
                    return defaultValue;
                }

                var value = query(tsDelegate, name);
                Volatile.Write(ref cacheField, new Cache.BoxedValue<T>(value));
                
                return value;
            }

            /// <summary>
            /// default passes a null name, which GetConfiguration ignores.
            /// </summary>
            public ProgramConfigurationEnum Configuration => GetOrQueryValue(ref cache.Configuration, default, Query.GetConfiguration, ProgramConfigurationEnum.CONFIGURATION_VIEWER);

            public bool MultimaterialModeling => GetOrQueryValue(ref cache.MultimaterialModeling, Names.MultimaterialModeling, Query.IsModulePresent);

            public bool LoadModeling => GetOrQueryValue(ref cache.LoadModeling, Names.LoadModeling, Query.IsModulePresent);

            public bool SteelDetailing => GetOrQueryValue(ref cache.SteelDetailing, Names.SteelDetailing, Query.IsModulePresent);

            public bool ConcreteDetailing => GetOrQueryValue(ref cache.ConcreteDetailing, Names.ConcreteDetailing, Query.IsModulePresent);

            public bool RebarModeling => GetOrQueryValue(ref cache.RebarModeling, Names.RebarModeling, Query.IsModulePresent);

            public bool CIPModeling => GetOrQueryValue(ref cache.CIPModeling, Names.CIPModeling, Query.IsModulePresent);

            public bool AnalysisAndDesign => GetOrQueryValue(ref cache.AnalysisAndDesign, Names.AnalysisAndDesign, Query.IsAnalysisModulePresent);

            public bool TaskManagement => GetOrQueryValue(ref cache.TaskManagement, Names.TaskManagement, Query.IsModulePresent);
        }

        /// <summary>
        /// ExecutionAndPublication builds Modules only once, so events are registered at most once
        /// per AppDomain. Lazy creates it through the public parameterless constructor.
        /// </summary>
        private static Lazy<Modules> LazyModules { get; } = new Lazy<Modules>(LazyThreadSafetyMode.ExecutionAndPublication);


        /// <summary>
        /// Gets the program configuration.
        /// </summary>
        public static ProgramConfigurationEnum Configuration => LazyModules.Value.Configuration;

        
        /// <summary>
        /// Gets whether the user has an MM license.
        /// </summary>
        public static bool MultimaterialModeling => LazyModules.Value.MultimaterialModeling;

        /// <summary>
        /// Gets whether the user has an LM license.
        /// </summary>
        public static bool LoadModeling => LazyModules.Value.LoadModeling;

        /// <summary>
        /// Gets whether the user has an SD license.
        /// </summary>
        public static bool SteelDetailing => LazyModules.Value.SteelDetailing;

        /// <summary>
        /// Gets whether the user has a CD license.
        /// </summary>
        public static bool ConcreteDetailing => LazyModules.Value.ConcreteDetailing;

        /// <summary>
        /// Gets whether the user has an RM license.
        /// </summary>
        public static bool RebarModeling => LazyModules.Value.RebarModeling;

        /// <summary>
        /// Gets whether the user has a CP license.
        /// </summary>
        public static bool CIPModeling => LazyModules.Value.CIPModeling;

        /// <summary>
        /// Gets whether the user has AD.
        /// </summary>
        public static bool AnalysisAndDesign => LazyModules.Value.AnalysisAndDesign;

        /// <summary>
        /// Gets whether the user has TM programm.
        /// </summary>
        public static bool TaskManagement => LazyModules.Value.TaskManagement;

    }
}
