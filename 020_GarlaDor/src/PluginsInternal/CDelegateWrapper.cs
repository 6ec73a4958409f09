/*
 * Forwards each call of the ICDelegate interface to a held instance, but never calls that instance
 * directly: every call is passed to a WrapperFunctionalityBase helper. Each interface method has a
 * matching private delegate field that starts out null. The first call binds that field to the
 * method of the same name on the wrapped instance, and later calls reuse it. The call then goes to
 * the helper's Invoke variant for the method's shape: Invoke0 for no arguments, Invoke1v for one
 * int, Invoke1r for one ref structure and Invoke2rr for two, and whatever that returns is
 * returned. Because the class derives from MarshalByRefObject, it crosses application domain
 * boundaries as a proxy rather than as a copy.
 */
using System;
using GarlaDor.Internal;

namespace GarlaDor.PluginsInternal
{
    /// <summary>
    /// Forwards each ICDelegate call to the wrapped instance through the given functionality, which
    /// decides the thread the call runs on. Each method binds its delegate on first use.
    /// </summary>
    internal class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// Every bound delegate targets this object. It is set once in the constructor, so a cached
        /// delegate always points at the current instance.
        /// </summary>
        private readonly ICDelegate _Instance;
        /// <summary>
        /// Receives every call together with its arguments and its bound delegate; how and where
        /// the target then runs is up to this helper.
        /// </summary>
        private readonly WrapperFunctionalityBase _Functionality;

        /// <summary>
        /// Neither argument is checked here. A null Instance shows up only when a method is first
        /// called and tries to bind, and a null Functionality shows up when the bound delegate is
        /// handed on.
        /// </summary>
        public CDelegateWrapper(ICDelegate Instance, WrapperFunctionalityBase Functionality)
        {
            _Instance = Instance;
            _Functionality = Functionality;
        }

        /// <summary>
        /// Holds the bound delegate and stays null until ExportGetPluginBaseDirectory is first
        /// called. Every field below follows this pattern for its own method.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotPluginBaseDirectory_t, int> _ExportGetPluginBaseDirectory;
        /// <summary>
        /// The structure is passed by reference into Invoke1r, so any change made to it on the way
        /// back is what the caller sees after return. The int result is returned unchanged.
        /// </summary>
        public virtual int ExportGetPluginBaseDirectory(ref dotPluginBaseDirectory_t pPluginBaseDirectory) { if (_ExportGetPluginBaseDirectory == null) _ExportGetPluginBaseDirectory = new WrapperFunctionalityBase.TargetMethod1r<dotPluginBaseDirectory_t, int>(_Instance.ExportGetPluginBaseDirectory); return _Functionality.Invoke1r(ref pPluginBaseDirectory, _ExportGetPluginBaseDirectory); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginName_t, int> _ExportGetPluginName;
        public virtual int ExportGetPluginName(ref dotPluginName_t pPluginName) { if (_ExportGetPluginName == null) _ExportGetPluginName = new WrapperFunctionalityBase.TargetMethod1r<dotPluginName_t, int>(_Instance.ExportGetPluginName); return _Functionality.Invoke1r(ref pPluginName, _ExportGetPluginName); }

        /// <summary>
        /// The delegate type only fixes the return type, because this method takes no arguments.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _ExportGetPluginId;
        /// <summary>
        /// With no arguments, Invoke0 receives only the delegate.
        /// </summary>
        public virtual int ExportGetPluginId() { if (_ExportGetPluginId == null) _ExportGetPluginId = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportGetPluginId); return _Functionality.Invoke0(_ExportGetPluginId); }

        /// <summary>
        /// TargetMethod1v takes the argument type first and the result type second; both are int
        /// here.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _ExportSetPluginResult;
        /// <summary>
        /// For example, ExportSetPluginResult(3) first binds _ExportSetPluginResult to
        /// _Instance.ExportSetPluginResult and then returns Invoke1v(3, delegate). A second call
        /// skips the binding and goes straight to Invoke1v. The int is passed by value, so nothing
        /// comes back through it.
        /// </summary>
        public virtual int ExportSetPluginResult(int Result) { if (_ExportSetPluginResult == null) _ExportSetPluginResult = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_Instance.ExportSetPluginResult); return _Functionality.Invoke1v(Result, _ExportSetPluginResult); }

        private WrapperFunctionalityBase.TargetMethod1v<int, int> _ExportExecutePluginResult;
        /// <summary>
        /// Takes the same path as ExportSetPluginResult but through its own field, so each call
        /// reaches its own target method.
        /// </summary>
        public virtual int ExportExecutePluginResult(int ExecuteResult) { if (_ExportExecutePluginResult == null) _ExportExecutePluginResult = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_Instance.ExportExecutePluginResult); return _Functionality.Invoke1v(ExecuteResult, _ExportExecutePluginResult); }

        /// <summary>
        /// The get and set of the connection code use the same delegate type, so only the separate
        /// fields and targets keep them apart; binding one to the other's method would still
        /// compile.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotConnectionCode_t, int> _ExportGetConnectionCode;
        public virtual int ExportGetConnectionCode(ref dotConnectionCode_t ConnectionCode) { if (_ExportGetConnectionCode == null) _ExportGetConnectionCode = new WrapperFunctionalityBase.TargetMethod1r<dotConnectionCode_t, int>(_Instance.ExportGetConnectionCode); return _Functionality.Invoke1r(ref ConnectionCode, _ExportGetConnectionCode); }

        private WrapperFunctionalityBase.TargetMethod1r<dotConnectionCode_t, int> _ExportSetConnectionCode;
        /// <summary>
        /// The structure goes in by reference, just as it does for the getter, so the helper can
        /// write back into it here too.
        /// </summary>
        public virtual int ExportSetConnectionCode(ref dotConnectionCode_t ConnectionCode) { if (_ExportSetConnectionCode == null) _ExportSetConnectionCode = new WrapperFunctionalityBase.TargetMethod1r<dotConnectionCode_t, int>(_Instance.ExportSetConnectionCode); return _Functionality.Invoke1r(ref ConnectionCode, _ExportSetConnectionCode); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginAttributesInt_t, int> _ExportGetPluginIntAttributes;
        /// <summary>
        /// The three attribute getters differ only in their structure type; each one is bound to
        /// its own method on the instance.
        /// </summary>
        public virtual int ExportGetPluginIntAttributes(ref dotPluginAttributesInt_t pInput) { if (_ExportGetPluginIntAttributes == null) _ExportGetPluginIntAttributes = new WrapperFunctionalityBase.TargetMethod1r<dotPluginAttributesInt_t, int>(_Instance.ExportGetPluginIntAttributes); return _Functionality.Invoke1r(ref pInput, _ExportGetPluginIntAttributes); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginAttributesDouble_t, int> _ExportGetPluginDoubleAttributes;
        public virtual int ExportGetPluginDoubleAttributes(ref dotPluginAttributesDouble_t pInput) { if (_ExportGetPluginDoubleAttributes == null) _ExportGetPluginDoubleAttributes = new WrapperFunctionalityBase.TargetMethod1r<dotPluginAttributesDouble_t, int>(_Instance.ExportGetPluginDoubleAttributes); return _Functionality.Invoke1r(ref pInput, _ExportGetPluginDoubleAttributes); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginAttributesString_t, int> _ExportGetPluginStringAttributes;
        public virtual int ExportGetPluginStringAttributes(ref dotPluginAttributesString_t pInput) { if (_ExportGetPluginStringAttributes == null) _ExportGetPluginStringAttributes = new WrapperFunctionalityBase.TargetMethod1r<dotPluginAttributesString_t, int>(_Instance.ExportGetPluginStringAttributes); return _Functionality.Invoke1r(ref pInput, _ExportGetPluginStringAttributes); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginDefinition_t, int> _DrawingExportAddPlugin;
        /// <summary>
        /// The Drawing-prefixed methods take the same bind-then-Invoke1r path as the others, with
        /// no extra handling.
        /// </summary>
        public virtual int DrawingExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition) { if (_DrawingExportAddPlugin == null) _DrawingExportAddPlugin = new WrapperFunctionalityBase.TargetMethod1r<dotPluginDefinition_t, int>(_Instance.DrawingExportAddPlugin); return _Functionality.Invoke1r(ref pPluginDefinition, _DrawingExportAddPlugin); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int> _DrawingExportGetPluginInput;
        public virtual int DrawingExportGetPluginInput(ref dotPluginInput_t pInput) { if (_DrawingExportGetPluginInput == null) _DrawingExportGetPluginInput = new WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int>(_Instance.DrawingExportGetPluginInput); return _Functionality.Invoke1r(ref pInput, _DrawingExportGetPluginInput); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int> _DrawingExportSetPluginInput;
        /// <summary>
        /// Uses the same structure type as DrawingExportGetPluginInput but a separate cached
        /// delegate, bound to the setter.
        /// </summary>
        public virtual int DrawingExportSetPluginInput(ref dotPluginInput_t pInput) { if (_DrawingExportSetPluginInput == null) _DrawingExportSetPluginInput = new WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int>(_Instance.DrawingExportSetPluginInput); return _Functionality.Invoke1r(ref pInput, _DrawingExportSetPluginInput); }

        /// <summary>
        /// Three methods share dotPluginClient_t and differ only in their field and target, so
        /// copying one line to make another needs both names changed.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotPluginClient_t, int> _DrawingExportCurrentDefineInputClientId;
        public virtual int DrawingExportCurrentDefineInputClientId(ref dotPluginClient_t pInput) { if (_DrawingExportCurrentDefineInputClientId == null) _DrawingExportCurrentDefineInputClientId = new WrapperFunctionalityBase.TargetMethod1r<dotPluginClient_t, int>(_Instance.DrawingExportCurrentDefineInputClientId); return _Functionality.Invoke1r(ref pInput, _DrawingExportCurrentDefineInputClientId); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginClient_t, int> _DrawingExportDefineInputCompleted;
        public virtual int DrawingExportDefineInputCompleted(ref dotPluginClient_t pInput) { if (_DrawingExportDefineInputCompleted == null) _DrawingExportDefineInputCompleted = new WrapperFunctionalityBase.TargetMethod1r<dotPluginClient_t, int>(_Instance.DrawingExportDefineInputCompleted); return _Functionality.Invoke1r(ref pInput, _DrawingExportDefineInputCompleted); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginClient_t, int> _DrawingExportPluginRunCompleted;
        public virtual int DrawingExportPluginRunCompleted(ref dotPluginClient_t pInput) { if (_DrawingExportPluginRunCompleted == null) _DrawingExportPluginRunCompleted = new WrapperFunctionalityBase.TargetMethod1r<dotPluginClient_t, int>(_Instance.DrawingExportPluginRunCompleted); return _Functionality.Invoke1r(ref pInput, _DrawingExportPluginRunCompleted); }

        /// <summary>
        /// TargetMethod2rr lists both parameter types in order, then the result type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotPluginDefinition_t, dotConnectionType_t, int> _ExportAddPlugin;
        /// <summary>
        /// This is the only two-argument method. Both structures go by reference through Invoke2rr
        /// in parameter order, so either one may be changed when the call returns.
        /// </summary>
        public virtual int ExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition, ref dotConnectionType_t pConnectionType) { if (_ExportAddPlugin == null) _ExportAddPlugin = new WrapperFunctionalityBase.TargetMethod2rr<dotPluginDefinition_t, dotConnectionType_t, int>(_Instance.ExportAddPlugin); return _Functionality.Invoke2rr(ref pPluginDefinition, ref pConnectionType, _ExportAddPlugin); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int> _ExportGetInput;
        public virtual int ExportGetInput(ref dotPluginInput_t pInput) { if (_ExportGetInput == null) _ExportGetInput = new WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int>(_Instance.ExportGetInput); return _Functionality.Invoke1r(ref pInput, _ExportGetInput); }

        private WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int> _ExportSetInput;
        /// <summary>
        /// Every method is virtual, so a subclass can override one; an override that does not call
        /// the base version skips both the binding and the helper.
        /// </summary>
        public virtual int ExportSetInput(ref dotPluginInput_t pInput) { if (_ExportSetInput == null) _ExportSetInput = new WrapperFunctionalityBase.TargetMethod1r<dotPluginInput_t, int>(_Instance.ExportSetInput); return _Functionality.Invoke1r(ref pInput, _ExportSetInput); }

        private WrapperFunctionalityBase.TargetMethod0<int> _ExportSignalInputEnded;
        /// <summary>
        /// Takes no arguments, like ExportGetPluginId, so it goes through Invoke0 with just its
        /// lazily bound delegate.
        /// </summary>
        public virtual int ExportSignalInputEnded() { if (_ExportSignalInputEnded == null) _ExportSignalInputEnded = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportSignalInputEnded); return _Functionality.Invoke0(_ExportSignalInputEnded); }
    }
}
