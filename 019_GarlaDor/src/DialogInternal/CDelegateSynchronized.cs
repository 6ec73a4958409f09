/*
 * Forwards each ICDelegate member to the entry point of garlador_application.dll whose name is the
 * member's name with a "dot" prefix, passing the arguments unchanged and returning the native
 * result. The class does no work of its own: each wrapper is a single call, and the only state is
 * what the native side keeps. The DotNetKit.SynchronizeInvoke base is what lets CDelegate hand it
 * to SynchronizeInvokeFunctionality, so the calls can be queued onto one thread before they reach
 * the native code.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// The host side of ICDelegate: each call goes to the application's native entry point of the
    /// same name with a "dot" prefix. Calls must run on the host's synchronization thread; as
    /// ISynchronizeInvoke this queues them there.
    /// </summary>
    internal sealed class CDelegateSynchronized : DotNetKit.SynchronizeInvoke, ICDelegate
    {
        /// <summary>
        /// The platform loader resolves this library on the first call to any import below, so a
        /// missing library or entry point surfaces as an exception at call time, not when the class
        /// is loaded.
        /// </summary>
        private const string Application = "garlador_application.dll";

        /// <summary>
        /// No CharSet is given, so every string parameter here and below is marshaled with the
        /// default character set; IntPtr passes a pointer-sized value unchanged.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportAddExternalWindow")]
        private static extern int dotExportAddExternalWindow(string Name, System.IntPtr Handle);

        [DllImport(Application, EntryPoint = "dotExportRemoveExternalWindow")]
        private static extern int dotExportRemoveExternalWindow(string Name, System.IntPtr Handle);

        [DllImport(Application, EntryPoint = "dotExportRegisterDialog")]
        private static extern int dotExportRegisterDialog(string Name);

        /// <summary>
        /// A ref string is marshaled in both directions: the native side gets the current text and
        /// whatever string it writes back replaces Path.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetModelPath")]
        private static extern int dotExportGetModelPath(ref string Path);

        /// <summary>
        /// Structures passed by ref go as a pointer, so the native side can read and change the
        /// caller's copy, which is then copied back.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportAddAttribute")]
        private static extern int dotExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute);

        [DllImport(Application, EntryPoint = "dotExportStoreAppliedValues")]
        private static extern int dotExportStoreAppliedValues(string dialogName);

        [DllImport(Application, EntryPoint = "dotExportGetCB")]
        private static extern int dotExportGetCB();

        [DllImport(Application, EntryPoint = "dotExportModifyCB")]
        private static extern int dotExportModifyCB();

        [DllImport(Application, EntryPoint = "dotExportFindAttributeFile")]
        private static extern int dotExportFindAttributeFile(string pFileName, ref string FullFilePath);

        [DllImport(Application, EntryPoint = "dotExportSetActiveDialog")]
        private static extern int dotExportSetActiveDialog(string Name);

        [DllImport(Application, EntryPoint = "dotExportSetDialogToggles")]
        private static extern int dotExportSetDialogToggles(int ToggleValue);

        [DllImport(Application, EntryPoint = "dotExportSetDialogValue")]
        private static extern int dotExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value);

        [DllImport(Application, EntryPoint = "dotExportGetDialogValue")]
        private static extern int dotExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value);

        /// <summary>
        /// The enum is passed as its underlying integer value.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetUnitDecimals")]
        private static extern int dotExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e UnitType);

        [DllImport(Application, EntryPoint = "dotExportUnitOperation")]
        private static extern int dotExportUnitOperation(ref dotUnitOperation_t pOperation);

        [DllImport(Application, EntryPoint = "dotExportGetSettings")]
        private static extern int dotExportGetSettings(ref dotdiaSettings_t Settings);

        [DllImport(Application, EntryPoint = "dotExportGetActiveDialog")]
        private static extern int dotExportGetActiveDialog(ref string Name);

        [DllImport(Application, EntryPoint = "dotExportGetAttributeFileName")]
        private static extern int dotExportGetAttributeFileName(ref string Name);

        [DllImport(Application, EntryPoint = "dotExportAddAttributeToStack")]
        private static extern int dotExportAddAttributeToStack(string Name, ref dotdiaAttributeValue_t Value);

        [DllImport(Application, EntryPoint = "dotExportConvertFromCurrentUnits")]
        private static extern int dotExportConvertFromCurrentUnits(ref dotdiaProfile_t Profile);

        [DllImport(Application, EntryPoint = "dotExportConvertToCurrentUnits")]
        private static extern int dotExportConvertToCurrentUnits(ref dotdiaProfile_t Profile);

        /// <summary>
        /// The interface is passed as a COM interface pointer by reference, so the native side may
        /// replace the reference the caller holds.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportAddAkitForm")]
        private static extern int dotExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm);

        [DllImport(Application, EntryPoint = "dotExportRemoveAkitForm")]
        private static extern int dotExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm);

        /// <summary>
        /// Ptr is a 32-bit int, so the native side writes back a 32-bit value.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetMainFrameHandle")]
        private static extern int dotExportGetMainFrameHandle(ref int Ptr);

        /// <summary>
        /// MarshalAs I1 reads the native result as a one-byte boolean; without it the runtime would
        /// read a four-byte BOOL and take stray bytes into the result.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotLoadAttributeFileNameToDialogAndApply")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotLoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName);

        [DllImport(Application, EntryPoint = "dotLoadAttributeFileNameToDialogAndModify")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotLoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName);

        [DllImport(Application, EntryPoint = "dotDisplayHtmlHelpTopic")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotDisplayHtmlHelpTopic(string pHelpTopic);

        /// <summary>
        /// The delegate is passed as a function pointer that stays valid only while the delegate
        /// object is reachable, so the caller must keep a reference for as long as the native side
        /// may call it.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotRegisterObjectDialogAttributeCallback")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotRegisterObjectDialogAttributeCallback(RebarAttibuteCallback_t AttributeCB);

        [DllImport(Application, EntryPoint = "dotRegisterShapeObjectDialogAttributeCallback")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotRegisterShapeObjectDialogAttributeCallback(ShapeAttibuteCallback_t AttributeCB);

        [DllImport(Application, EntryPoint = "dotRegisterProfileObjectDialogAttributeCallback")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotRegisterProfileObjectDialogAttributeCallback(ProfileAttributeCallback_t AttributeCB);

        [DllImport(Application, EntryPoint = "dotProcessValueChangedEvent")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotProcessValueChangedEvent(System.IntPtr Handle, string Parameter);

        /// <summary>
        /// The handle is passed by reference, so the native side can change the caller's variable.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotFreeDialogOwnerHandle")]
        [return: MarshalAs(UnmanagedType.I1)] private static extern bool dotFreeDialogOwnerHandle(ref System.IntPtr Handle);

        /// <summary>
        /// Each wrapper passes its arguments straight through, including ref parameters, so values
        /// written by the native side reach the ICDelegate caller.
        /// </summary>
        public int ExportAddExternalWindow(string Name, System.IntPtr Handle) => dotExportAddExternalWindow(Name, Handle);
        public int ExportRemoveExternalWindow(string Name, System.IntPtr Handle) => dotExportRemoveExternalWindow(Name, Handle);
        public int ExportRegisterDialog(string Name) => dotExportRegisterDialog(Name);
        public int ExportGetModelPath(ref string Path) => dotExportGetModelPath(ref Path);
        public int ExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute) => dotExportAddAttribute(ref Attribute);
        public int ExportStoreAppliedValues(string dialogName) => dotExportStoreAppliedValues(dialogName);
        public int ExportGetCB() => dotExportGetCB();
        public int ExportModifyCB() => dotExportModifyCB();
        public int ExportFindAttributeFile(string pFileName, ref string FullFilePath) => dotExportFindAttributeFile(pFileName, ref FullFilePath);
        public int ExportSetActiveDialog(string Name) => dotExportSetActiveDialog(Name);
        public int ExportSetDialogToggles(int ToggleValue) => dotExportSetDialogToggles(ToggleValue);
        public int ExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value) => dotExportSetDialogValue(Name, ref Value);
        public int ExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value) => dotExportGetDialogValue(Name, ref Value);
        public int ExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e UnitType) => dotExportGetUnitDecimals(UnitType);
        public int ExportUnitOperation(ref dotUnitOperation_t pOperation) => dotExportUnitOperation(ref pOperation);
        public int ExportGetSettings(ref dotdiaSettings_t Settings) => dotExportGetSettings(ref Settings);
        public int ExportGetActiveDialog(ref string Name) => dotExportGetActiveDialog(ref Name);
        public int ExportGetAttributeFileName(ref string Name) => dotExportGetAttributeFileName(ref Name);
        public int ExportAddAttributeToStack(string Name, ref dotdiaAttributeValue_t Value) => dotExportAddAttributeToStack(Name, ref Value);
        public int ExportConvertFromCurrentUnits(ref dotdiaProfile_t Profile) => dotExportConvertFromCurrentUnits(ref Profile);
        public int ExportConvertToCurrentUnits(ref dotdiaProfile_t Profile) => dotExportConvertToCurrentUnits(ref Profile);
        public int ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm) => dotExportAddAkitForm(ref akitForm);
        public int ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm) => dotExportRemoveAkitForm(ref akitForm);
        public int ExportGetMainFrameHandle(ref int Ptr) => dotExportGetMainFrameHandle(ref Ptr);
        /// <summary>
        /// These bool wrappers return the one-byte native result read through the MarshalAs
        /// declarations above.
        /// </summary>
        public bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName) => dotLoadAttributeFileNameToDialogAndApply(pAttributeFileName, pDialogName);
        public bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName) => dotLoadAttributeFileNameToDialogAndModify(pAttributeFileName, pDialogName);
        public bool DisplayHtmlHelpTopic(string pHelpTopic) => dotDisplayHtmlHelpTopic(pHelpTopic);
        public bool RegisterObjectDialogAttributeCallback(RebarAttibuteCallback_t AttributeCB) => dotRegisterObjectDialogAttributeCallback(AttributeCB);
        public bool RegisterShapeObjectDialogAttributeCallback(ShapeAttibuteCallback_t AttributeCB) => dotRegisterShapeObjectDialogAttributeCallback(AttributeCB);
        public bool RegisterProfileObjectDialogAttributeCallback(ProfileAttributeCallback_t AttributeCB) => dotRegisterProfileObjectDialogAttributeCallback(AttributeCB);
        public bool ProcessValueChangedEvent(System.IntPtr Handle, string Parameter) => dotProcessValueChangedEvent(Handle, Parameter);
        public bool FreeDialogOwnerHandle(ref System.IntPtr Handle) => dotFreeDialogOwnerHandle(ref Handle);
    }
}
