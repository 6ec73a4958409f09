/*
 * Sits between callers of ICDelegate and the object that implements it: each forwarding method
 * hands its argument and a cached delegate of the matching instance method to the shared
 * functionality object, and returns what that object gives back. Methods with one ref argument go
 * through Invoke1r and the two without arguments go through Invoke0, so any value the instance
 * writes into a ref argument reaches the caller through the same reference. As a
 * MarshalByRefObject, the wrapper is reached by reference across application domains or processes
 * rather than copied. Apart from the per-method delegate caches, the only state is the two
 * readonly fields set once in the constructor.
 */
using System;
using GarlaDor.Internal;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// Forwards each ICDelegate call to the wrapped instance through the given functionality, which
    /// decides the thread the call runs on. Each method binds its delegate on first use.
    /// </summary>
    internal class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// Receives every forwarded call. The constructor stores it without a null check, so
        /// nothing checks it before a method first binds to it.
        /// </summary>
        private readonly ICDelegate _Instance;
        /// <summary>
        /// Shared by every forwarding method. Its Invoke0 and Invoke1r decide how the bound
        /// delegate is run, and their return value is what the caller receives.
        /// </summary>
        private readonly WrapperFunctionalityBase _Functionality;

        public CDelegateWrapper(ICDelegate Instance, WrapperFunctionalityBase Functionality)
        {
            _Instance = Instance;
            _Functionality = Functionality;
        }
        /// <summary>
        /// Each cache field pairs with the method below it and stays null until that method's first
        /// call. There is no lock, so concurrent first calls may each build a delegate and the last
        /// assignment stays. Every one of them binds the same instance method, so later calls reach
        /// the same target.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotProgramVersion_t, int> _ExportGetCurrentProgramVersion;
        /// <summary>
        /// pProgramVersion is passed by ref through Invoke1r into the instance, so fields the
        /// instance fills in are visible in the caller's variable after the call returns.
        /// </summary>
        public virtual int ExportGetCurrentProgramVersion(ref dotProgramVersion_t pProgramVersion) { if (_ExportGetCurrentProgramVersion == null) _ExportGetCurrentProgramVersion = new WrapperFunctionalityBase.TargetMethod1r<dotProgramVersion_t, int>(_Instance.ExportGetCurrentProgramVersion); return _Functionality.Invoke1r(ref pProgramVersion, _ExportGetCurrentProgramVersion); }

        private WrapperFunctionalityBase.TargetMethod1r<string, int> _ExportGetCurrentUser;
        public virtual int ExportGetCurrentUser(ref string user) { if (_ExportGetCurrentUser == null) _ExportGetCurrentUser = new WrapperFunctionalityBase.TargetMethod1r<string, int>(_Instance.ExportGetCurrentUser); return _Functionality.Invoke1r(ref user, _ExportGetCurrentUser); }

        private WrapperFunctionalityBase.TargetMethod1r<dotGetAdvancedOption_t, int> _ExportGetAdvancedOption;
        public virtual int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument) { if (_ExportGetAdvancedOption == null) _ExportGetAdvancedOption = new WrapperFunctionalityBase.TargetMethod1r<dotGetAdvancedOption_t, int>(_Instance.ExportGetAdvancedOption); return _Functionality.Invoke1r(ref pArgument, _ExportGetAdvancedOption); }

        private WrapperFunctionalityBase.TargetMethod1r<string, int> _ExportGetToolOptionValue;
        /// <summary>
        /// toolOptionName is also a ref string, so the instance may replace the string and the
        /// caller then holds the new one.
        /// </summary>
        public virtual int ExportGetToolOptionValue(ref string toolOptionName) { if (_ExportGetToolOptionValue == null) _ExportGetToolOptionValue = new WrapperFunctionalityBase.TargetMethod1r<string, int>(_Instance.ExportGetToolOptionValue); return _Functionality.Invoke1r(ref toolOptionName, _ExportGetToolOptionValue); }

        private WrapperFunctionalityBase.TargetMethod1r<dotClashCheckOptions_t, int> _ExportGetSetClashCheckOptions;
        /// <summary>
        /// One entry point serves both reading and writing the clash check options. Which of the
        /// two happens is decided by the argument and the instance, not here.
        /// </summary>
        public virtual int ExportGetSetClashCheckOptions(ref dotClashCheckOptions_t pArgument) { if (_ExportGetSetClashCheckOptions == null) _ExportGetSetClashCheckOptions = new WrapperFunctionalityBase.TargetMethod1r<dotClashCheckOptions_t, int>(_Instance.ExportGetSetClashCheckOptions); return _Functionality.Invoke1r(ref pArgument, _ExportGetSetClashCheckOptions); }

        private WrapperFunctionalityBase.TargetMethod1r<dotComponentOptions_t, int> _ExportGetSetComponentOptions;
        public virtual int ExportGetSetComponentOptions(ref dotComponentOptions_t pArgument) { if (_ExportGetSetComponentOptions == null) _ExportGetSetComponentOptions = new WrapperFunctionalityBase.TargetMethod1r<dotComponentOptions_t, int>(_Instance.ExportGetSetComponentOptions); return _Functionality.Invoke1r(ref pArgument, _ExportGetSetComponentOptions); }

        private WrapperFunctionalityBase.TargetMethod1r<dotFeatureSupportHandler_t, int> _ExportFeatureSupportHandler;
        public virtual int ExportFeatureSupportHandler(ref dotFeatureSupportHandler_t pArgument) { if (_ExportFeatureSupportHandler == null) _ExportFeatureSupportHandler = new WrapperFunctionalityBase.TargetMethod1r<dotFeatureSupportHandler_t, int>(_Instance.ExportFeatureSupportHandler); return _Functionality.Invoke1r(ref pArgument, _ExportFeatureSupportHandler); }

        private WrapperFunctionalityBase.TargetMethod1r<dotTestingFeaturesHandler_t, int> _ExportTestingFeaturesHandler;
        public virtual int ExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t pArgument) { if (_ExportTestingFeaturesHandler == null) _ExportTestingFeaturesHandler = new WrapperFunctionalityBase.TargetMethod1r<dotTestingFeaturesHandler_t, int>(_Instance.ExportTestingFeaturesHandler); return _Functionality.Invoke1r(ref pArgument, _ExportTestingFeaturesHandler); }

        private WrapperFunctionalityBase.TargetMethod1r<dotModuleManagerQuery_t, int> _ExportGetModuleQuery;
        public virtual int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery) { if (_ExportGetModuleQuery == null) _ExportGetModuleQuery = new WrapperFunctionalityBase.TargetMethod1r<dotModuleManagerQuery_t, int>(_Instance.ExportGetModuleQuery); return _Functionality.Invoke1r(ref pModuleQuery, _ExportGetModuleQuery); }

        private WrapperFunctionalityBase.TargetMethod1r<DotAnalysisModuleManagerQuery, int> _ExportGetAnalysisModuleQuery;
        /// <summary>
        /// The analysis query struct carries Module in and brings IsPresent back through the same
        /// ref, nonzero when the module is present.
        /// </summary>
        public virtual int ExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery pModuleQuery) { if (_ExportGetAnalysisModuleQuery == null) _ExportGetAnalysisModuleQuery = new WrapperFunctionalityBase.TargetMethod1r<DotAnalysisModuleManagerQuery, int>(_Instance.ExportGetAnalysisModuleQuery); return _Functionality.Invoke1r(ref pModuleQuery, _ExportGetAnalysisModuleQuery); }

        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifierToGUID_t, int> _ExportGetIdentifierByGUID;
        public virtual int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID) { if (_ExportGetIdentifierByGUID == null) _ExportGetIdentifierByGUID = new WrapperFunctionalityBase.TargetMethod1r<dotIdentifierToGUID_t, int>(_Instance.ExportGetIdentifierByGUID); return _Functionality.Invoke1r(ref pIdentifierToGUID, _ExportGetIdentifierByGUID); }

        private WrapperFunctionalityBase.TargetMethod1r<dotGetAttributeFile_t, bool> _ExportGetSessionLogFile;
        /// <summary>
        /// This method and ExportGetAttributeFile share a delegate type but each has its own cache
        /// field, so each stays bound to its own instance method. Swapping the fields would send
        /// one call to the other's target.
        /// </summary>
        public virtual bool ExportGetSessionLogFile(ref dotGetAttributeFile_t data) { if (_ExportGetSessionLogFile == null) _ExportGetSessionLogFile = new WrapperFunctionalityBase.TargetMethod1r<dotGetAttributeFile_t, bool>(_Instance.ExportGetSessionLogFile); return _Functionality.Invoke1r(ref data, _ExportGetSessionLogFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotGetAttributeFile_t, bool> _ExportGetAttributeFile;
        public virtual bool ExportGetAttributeFile(ref dotGetAttributeFile_t data) { if (_ExportGetAttributeFile == null) _ExportGetAttributeFile = new WrapperFunctionalityBase.TargetMethod1r<dotGetAttributeFile_t, bool>(_Instance.ExportGetAttributeFile); return _Functionality.Invoke1r(ref data, _ExportGetAttributeFile); }

        private WrapperFunctionalityBase.TargetMethod0<string> _ExportGetModelSessionID;
        /// <summary>
        /// Parameterless methods go through Invoke0, so nothing is carried back apart from the
        /// returned string.
        /// </summary>
        public virtual string ExportGetModelSessionID() { if (_ExportGetModelSessionID == null) _ExportGetModelSessionID = new WrapperFunctionalityBase.TargetMethod0<string>(_Instance.ExportGetModelSessionID); return _Functionality.Invoke0(_ExportGetModelSessionID); }

        private WrapperFunctionalityBase.TargetMethod0<string> _ExportGetSessionID;
        public virtual string ExportGetSessionID() { if (_ExportGetSessionID == null) _ExportGetSessionID = new WrapperFunctionalityBase.TargetMethod0<string>(_Instance.ExportGetSessionID); return _Functionality.Invoke0(_ExportGetSessionID); }

        /// <summary>The wrapper lives as long as its process: remote callers hold it.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
