/*
 * Implements ICDelegate by forwarding every member to a second ICDelegate through a
 * WrapperFunctionalityBase, which receives the arguments and a delegate bound to the target's
 * method and returns that method's result. Each member keeps its own delegate field, left null
 * until the member's first call and reused after that. The Invoke and TargetMethod name suffixes
 * give the shape of the call: 0 takes no argument, 1v or 1r takes one argument by value or by
 * reference, and 2vv or 2vr takes two, the second by value or by reference. Ref arguments are
 * handed on by reference, so whatever the functionality leaves in them reaches the caller.
 * Deriving from MarshalByRefObject means callers in another application domain reach the object
 * through a proxy rather than a copy.
 */
using System;
using GarlaDor.Internal;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// Forwards each ICDelegate call to the wrapped instance through the given functionality, which
    /// decides the thread the call runs on. Each method binds its delegate on first use.
    /// </summary>
    internal class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// The object every call ends in; it is never replaced, so each lazily bound delegate stays
        /// valid for the wrapper's lifetime.
        /// </summary>
        private readonly ICDelegate _Instance;
        /// <summary>
        /// Decides how each forwarded call is carried out; CDelegate passes a
        /// SynchronizeInvokeFunctionality built over the same implementation it wraps.
        /// </summary>
        private readonly WrapperFunctionalityBase _Functionality;

        /// <summary>
        /// Neither argument is checked here; a null Instance shows up only when a member first
        /// binds its delegate, and a null Functionality only when a member first invokes.
        /// </summary>
        public CDelegateWrapper(ICDelegate Instance, WrapperFunctionalityBase Functionality)
        {
            _Instance = Instance;
            _Functionality = Functionality;
        }

        /// <summary>
        /// Cached delegate for ExportAddExternalWindow; TargetMethod2vv&lt;string, IntPtr, int&gt;
        /// means two by-value arguments and an int result. When two first calls race, each may
        /// build a delegate and either may be stored, but both target the same method of the same
        /// instance.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, System.IntPtr, int> _ExportAddExternalWindow;
        public virtual int ExportAddExternalWindow(string Name, System.IntPtr Handle) { if (_ExportAddExternalWindow == null) _ExportAddExternalWindow = new WrapperFunctionalityBase.TargetMethod2vv<string, System.IntPtr, int>(_Instance.ExportAddExternalWindow); return _Functionality.Invoke2vv(Name, Handle, _ExportAddExternalWindow); }

        /// <summary>
        /// Same shape as ExportAddExternalWindow: a name and a window handle in, an int result out.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, System.IntPtr, int> _ExportRemoveExternalWindow;
        public virtual int ExportRemoveExternalWindow(string Name, System.IntPtr Handle) { if (_ExportRemoveExternalWindow == null) _ExportRemoveExternalWindow = new WrapperFunctionalityBase.TargetMethod2vv<string, System.IntPtr, int>(_Instance.ExportRemoveExternalWindow); return _Functionality.Invoke2vv(Name, Handle, _ExportRemoveExternalWindow); }

        /// <summary>
        /// One by-value name argument; the int result is whatever the wrapped implementation
        /// returns.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportRegisterDialog;
        public virtual int ExportRegisterDialog(string Name) { if (_ExportRegisterDialog == null) _ExportRegisterDialog = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportRegisterDialog); return _Functionality.Invoke1v(Name, _ExportRegisterDialog); }

        /// <summary>
        /// Path is passed on by reference through Invoke1r, so the value the implementation writes
        /// is what the caller reads after the call.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<string, int> _ExportGetModelPath;
        public virtual int ExportGetModelPath(ref string Path) { if (_ExportGetModelPath == null) _ExportGetModelPath = new WrapperFunctionalityBase.TargetMethod1r<string, int>(_Instance.ExportGetModelPath); return _Functionality.Invoke1r(ref Path, _ExportGetModelPath); }

        /// <summary>
        /// The attribute definition struct goes by reference, so any change the implementation
        /// makes to it comes back to the caller's copy.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotdiaAttributeDefinition_t, int> _ExportAddAttribute;
        public virtual int ExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute) { if (_ExportAddAttribute == null) _ExportAddAttribute = new WrapperFunctionalityBase.TargetMethod1r<dotdiaAttributeDefinition_t, int>(_Instance.ExportAddAttribute); return _Functionality.Invoke1r(ref Attribute, _ExportAddAttribute); }

        /// <summary>
        /// One by-value dialog name; same pattern as ExportRegisterDialog.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportStoreAppliedValues;
        public virtual int ExportStoreAppliedValues(string dialogName) { if (_ExportStoreAppliedValues == null) _ExportStoreAppliedValues = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportStoreAppliedValues); return _Functionality.Invoke1v(dialogName, _ExportStoreAppliedValues); }

        /// <summary>
        /// No-argument member; Invoke0 only runs the delegate and hands its int back.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _ExportGetCB;
        public virtual int ExportGetCB() { if (_ExportGetCB == null) _ExportGetCB = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportGetCB); return _Functionality.Invoke0(_ExportGetCB); }

        /// <summary>
        /// Same no-argument shape as ExportGetCB, with its own delegate field.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _ExportModifyCB;
        public virtual int ExportModifyCB() { if (_ExportModifyCB == null) _ExportModifyCB = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportModifyCB); return _Functionality.Invoke0(_ExportModifyCB); }

        /// <summary>
        /// The file name goes by value and FullFilePath by reference, the 2vr shape, so the found
        /// path can come back in FullFilePath.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, string, int> _ExportFindAttributeFile;
        public virtual int ExportFindAttributeFile(string pFileName, ref string FullFilePath) { if (_ExportFindAttributeFile == null) _ExportFindAttributeFile = new WrapperFunctionalityBase.TargetMethod2vr<string, string, int>(_Instance.ExportFindAttributeFile); return _Functionality.Invoke2vr(pFileName, ref FullFilePath, _ExportFindAttributeFile); }

        /// <summary>
        /// One by-value name, forwarded through Invoke1v.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportSetActiveDialog;
        public virtual int ExportSetActiveDialog(string Name) { if (_ExportSetActiveDialog == null) _ExportSetActiveDialog = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportSetActiveDialog); return _Functionality.Invoke1v(Name, _ExportSetActiveDialog); }

        /// <summary>
        /// The int toggle value is passed by value; both the argument type and the result type of
        /// the delegate are int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _ExportSetDialogToggles;
        public virtual int ExportSetDialogToggles(int ToggleValue) { if (_ExportSetDialogToggles == null) _ExportSetDialogToggles = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_Instance.ExportSetDialogToggles); return _Functionality.Invoke1v(ToggleValue, _ExportSetDialogToggles); }

        /// <summary>
        /// The name goes by value and the value struct by reference, so the caller's struct is what
        /// the implementation receives and may change.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotdiaAttributeValue_t, int> _ExportSetDialogValue;
        public virtual int ExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value) { if (_ExportSetDialogValue == null) _ExportSetDialogValue = new WrapperFunctionalityBase.TargetMethod2vr<string, dotdiaAttributeValue_t, int>(_Instance.ExportSetDialogValue); return _Functionality.Invoke2vr(Name, ref Value, _ExportSetDialogValue); }

        /// <summary>
        /// Same signature as ExportSetDialogValue; the by-reference Value is how a read value can
        /// come back to the caller.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotdiaAttributeValue_t, int> _ExportGetDialogValue;
        public virtual int ExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value) { if (_ExportGetDialogValue == null) _ExportGetDialogValue = new WrapperFunctionalityBase.TargetMethod2vr<string, dotdiaAttributeValue_t, int>(_Instance.ExportGetDialogValue); return _Functionality.Invoke2vr(Name, ref Value, _ExportGetDialogValue); }

        /// <summary>
        /// The unit type enum is passed by value and the int result returned unchanged.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<GarlaDor.Dialog.dotdiaUnitTypes_e, int> _ExportGetUnitDecimals;
        public virtual int ExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e UnitType) { if (_ExportGetUnitDecimals == null) _ExportGetUnitDecimals = new WrapperFunctionalityBase.TargetMethod1v<GarlaDor.Dialog.dotdiaUnitTypes_e, int>(_Instance.ExportGetUnitDecimals); return _Functionality.Invoke1v(UnitType, _ExportGetUnitDecimals); }

        /// <summary>
        /// The operation struct is passed by reference, so results the implementation writes into
        /// it reach the caller.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotUnitOperation_t, int> _ExportUnitOperation;
        public virtual int ExportUnitOperation(ref dotUnitOperation_t pOperation) { if (_ExportUnitOperation == null) _ExportUnitOperation = new WrapperFunctionalityBase.TargetMethod1r<dotUnitOperation_t, int>(_Instance.ExportUnitOperation); return _Functionality.Invoke1r(ref pOperation, _ExportUnitOperation); }

        /// <summary>
        /// Settings travels by reference through Invoke1r, which is how the implementation can fill
        /// the caller's struct.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotdiaSettings_t, int> _ExportGetSettings;
        public virtual int ExportGetSettings(ref dotdiaSettings_t Settings) { if (_ExportGetSettings == null) _ExportGetSettings = new WrapperFunctionalityBase.TargetMethod1r<dotdiaSettings_t, int>(_Instance.ExportGetSettings); return _Functionality.Invoke1r(ref Settings, _ExportGetSettings); }

        /// <summary>
        /// The active dialog name comes back through the by-reference Name argument; the int is the
        /// implementation's return value.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<string, int> _ExportGetActiveDialog;
        public virtual int ExportGetActiveDialog(ref string Name) { if (_ExportGetActiveDialog == null) _ExportGetActiveDialog = new WrapperFunctionalityBase.TargetMethod1r<string, int>(_Instance.ExportGetActiveDialog); return _Functionality.Invoke1r(ref Name, _ExportGetActiveDialog); }

        /// <summary>
        /// Same by-reference string shape as ExportGetActiveDialog, bound to a different
        /// implementation method.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<string, int> _ExportGetAttributeFileName;
        public virtual int ExportGetAttributeFileName(ref string Name) { if (_ExportGetAttributeFileName == null) _ExportGetAttributeFileName = new WrapperFunctionalityBase.TargetMethod1r<string, int>(_Instance.ExportGetAttributeFileName); return _Functionality.Invoke1r(ref Name, _ExportGetAttributeFileName); }

        /// <summary>
        /// Shares the 2vr shape with ExportSetDialogValue: a by-value name and a by-reference value
        /// struct.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotdiaAttributeValue_t, int> _ExportAddAttributeToStack;
        public virtual int ExportAddAttributeToStack(string Name, ref dotdiaAttributeValue_t Value) { if (_ExportAddAttributeToStack == null) _ExportAddAttributeToStack = new WrapperFunctionalityBase.TargetMethod2vr<string, dotdiaAttributeValue_t, int>(_Instance.ExportAddAttributeToStack); return _Functionality.Invoke2vr(Name, ref Value, _ExportAddAttributeToStack); }

        /// <summary>
        /// The profile struct is passed by reference, so the converted values can be written back
        /// into the caller's struct.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotdiaProfile_t, int> _ExportConvertFromCurrentUnits;
        public virtual int ExportConvertFromCurrentUnits(ref dotdiaProfile_t Profile) { if (_ExportConvertFromCurrentUnits == null) _ExportConvertFromCurrentUnits = new WrapperFunctionalityBase.TargetMethod1r<dotdiaProfile_t, int>(_Instance.ExportConvertFromCurrentUnits); return _Functionality.Invoke1r(ref Profile, _ExportConvertFromCurrentUnits); }

        /// <summary>
        /// Mirrors ExportConvertFromCurrentUnits with the same by-reference profile argument.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotdiaProfile_t, int> _ExportConvertToCurrentUnits;
        public virtual int ExportConvertToCurrentUnits(ref dotdiaProfile_t Profile) { if (_ExportConvertToCurrentUnits == null) _ExportConvertToCurrentUnits = new WrapperFunctionalityBase.TargetMethod1r<dotdiaProfile_t, int>(_Instance.ExportConvertToCurrentUnits); return _Functionality.Invoke1r(ref Profile, _ExportConvertToCurrentUnits); }

        /// <summary>
        /// The form reference itself is passed by reference, so the implementation may replace the
        /// reference the caller holds.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<Tekla.Technology.Akit.IAkitForm, int> _ExportAddAkitForm;
        public virtual int ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm) { if (_ExportAddAkitForm == null) _ExportAddAkitForm = new WrapperFunctionalityBase.TargetMethod1r<Tekla.Technology.Akit.IAkitForm, int>(_Instance.ExportAddAkitForm); return _Functionality.Invoke1r(ref akitForm, _ExportAddAkitForm); }

        /// <summary>
        /// Same by-reference form argument as ExportAddAkitForm.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<Tekla.Technology.Akit.IAkitForm, int> _ExportRemoveAkitForm;
        public virtual int ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm) { if (_ExportRemoveAkitForm == null) _ExportRemoveAkitForm = new WrapperFunctionalityBase.TargetMethod1r<Tekla.Technology.Akit.IAkitForm, int>(_Instance.ExportRemoveAkitForm); return _Functionality.Invoke1r(ref akitForm, _ExportRemoveAkitForm); }

        /// <summary>
        /// Ptr is an int passed by reference; the implementation's value for it comes back to the
        /// caller along with the int result.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<int, int> _ExportGetMainFrameHandle;
        public virtual int ExportGetMainFrameHandle(ref int Ptr) { if (_ExportGetMainFrameHandle == null) _ExportGetMainFrameHandle = new WrapperFunctionalityBase.TargetMethod1r<int, int>(_Instance.ExportGetMainFrameHandle); return _Functionality.Invoke1r(ref Ptr, _ExportGetMainFrameHandle); }

        /// <summary>
        /// Two by-value strings, the attribute file name then the dialog name, with a bool result
        /// instead of an int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> _LoadAttributeFileNameToDialogAndApply;
        public virtual bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName) { if (_LoadAttributeFileNameToDialogAndApply == null) _LoadAttributeFileNameToDialogAndApply = new WrapperFunctionalityBase.TargetMethod2vv<string, string, bool>(_Instance.LoadAttributeFileNameToDialogAndApply); return _Functionality.Invoke2vv(pAttributeFileName, pDialogName, _LoadAttributeFileNameToDialogAndApply); }

        /// <summary>
        /// Same shape and argument order as LoadAttributeFileNameToDialogAndApply; only the bound
        /// implementation method differs.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> _LoadAttributeFileNameToDialogAndModify;
        public virtual bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName) { if (_LoadAttributeFileNameToDialogAndModify == null) _LoadAttributeFileNameToDialogAndModify = new WrapperFunctionalityBase.TargetMethod2vv<string, string, bool>(_Instance.LoadAttributeFileNameToDialogAndModify); return _Functionality.Invoke2vv(pAttributeFileName, pDialogName, _LoadAttributeFileNameToDialogAndModify); }

        /// <summary>
        /// HelpViewer.DisplayHelpTopic reaches the implementation through this member when
        /// DelegateProxy.Delegate refers to a wrapper; the bool comes straight from the wrapped
        /// method.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> _DisplayHtmlHelpTopic;
        public virtual bool DisplayHtmlHelpTopic(string pHelpTopic) { if (_DisplayHtmlHelpTopic == null) _DisplayHtmlHelpTopic = new WrapperFunctionalityBase.TargetMethod1v<string, bool>(_Instance.DisplayHtmlHelpTopic); return _Functionality.Invoke1v(pHelpTopic, _DisplayHtmlHelpTopic); }

        /// <summary>
        /// The callback delegate is passed by value as an ordinary argument; the wrapper does not
        /// keep it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<RebarAttibuteCallback_t, bool> _RegisterObjectDialogAttributeCallback;
        public virtual bool RegisterObjectDialogAttributeCallback(RebarAttibuteCallback_t AttributeCB) { if (_RegisterObjectDialogAttributeCallback == null) _RegisterObjectDialogAttributeCallback = new WrapperFunctionalityBase.TargetMethod1v<RebarAttibuteCallback_t, bool>(_Instance.RegisterObjectDialogAttributeCallback); return _Functionality.Invoke1v(AttributeCB, _RegisterObjectDialogAttributeCallback); }

        /// <summary>
        /// Same registration shape as RegisterObjectDialogAttributeCallback, with a different
        /// callback type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<ShapeAttibuteCallback_t, bool> _RegisterShapeObjectDialogAttributeCallback;
        public virtual bool RegisterShapeObjectDialogAttributeCallback(ShapeAttibuteCallback_t AttributeCB) { if (_RegisterShapeObjectDialogAttributeCallback == null) _RegisterShapeObjectDialogAttributeCallback = new WrapperFunctionalityBase.TargetMethod1v<ShapeAttibuteCallback_t, bool>(_Instance.RegisterShapeObjectDialogAttributeCallback); return _Functionality.Invoke1v(AttributeCB, _RegisterShapeObjectDialogAttributeCallback); }

        /// <summary>
        /// Same registration shape again, for a profile callback type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<ProfileAttributeCallback_t, bool> _RegisterProfileObjectDialogAttributeCallback;
        public virtual bool RegisterProfileObjectDialogAttributeCallback(ProfileAttributeCallback_t AttributeCB) { if (_RegisterProfileObjectDialogAttributeCallback == null) _RegisterProfileObjectDialogAttributeCallback = new WrapperFunctionalityBase.TargetMethod1v<ProfileAttributeCallback_t, bool>(_Instance.RegisterProfileObjectDialogAttributeCallback); return _Functionality.Invoke1v(AttributeCB, _RegisterProfileObjectDialogAttributeCallback); }

        /// <summary>
        /// A window handle and a parameter string, both by value, with a bool result.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<System.IntPtr, string, bool> _ProcessValueChangedEvent;
        public virtual bool ProcessValueChangedEvent(System.IntPtr Handle, string Parameter) { if (_ProcessValueChangedEvent == null) _ProcessValueChangedEvent = new WrapperFunctionalityBase.TargetMethod2vv<System.IntPtr, string, bool>(_Instance.ProcessValueChangedEvent); return _Functionality.Invoke2vv(Handle, Parameter, _ProcessValueChangedEvent); }

        /// <summary>
        /// The handle is passed by reference, so a value the implementation stores in it reaches
        /// the caller.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<System.IntPtr, bool> _FreeDialogOwnerHandle;
        public virtual bool FreeDialogOwnerHandle(ref System.IntPtr Handle) { if (_FreeDialogOwnerHandle == null) _FreeDialogOwnerHandle = new WrapperFunctionalityBase.TargetMethod1r<System.IntPtr, bool>(_Instance.FreeDialogOwnerHandle); return _Functionality.Invoke1r(ref Handle, _FreeDialogOwnerHandle); }

    }
}
