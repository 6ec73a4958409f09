/*
 * Lists the calls a client can make on the host's dialogs. Remoter publishes these calls on the
 * dialog channel with a CDelegate behind them, and DelegateProxy hands out either that real object
 * or a proxy of it. Most calls return an int and pass data back through their ref parameters. The
 * attribute-file, help and callback calls return bool instead.
 */
namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// The dialog interface of the host: attribute definitions and values of the plug-in dialogs,
    /// attribute files, units and the selection-dialog callbacks. Every member matches the
    /// signature list of the generated proxy and host.
    /// </summary>
    [Brimeto.Remoting.RemotingServiceAttribute(typeof(ICDelegateMarshaler))]
    public interface ICDelegate
    {
        int ExportAddExternalWindow(string Name, System.IntPtr Handle);
        int ExportRemoveExternalWindow(string Name, System.IntPtr Handle);
        int ExportRegisterDialog(string Name);
        int ExportGetModelPath(ref string Path);
        /// <summary>
        /// The definition's dialog name, name and toggle name each go in a 256-character buffer, so
        /// longer names are cut.
        /// </summary>
        int ExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute);
        int ExportStoreAppliedValues(string dialogName);
        int ExportGetCB();
        int ExportModifyCB();
        int ExportFindAttributeFile(string pFileName, ref string FullFilePath);
        int ExportSetActiveDialog(string Name);
        int ExportSetDialogToggles(int ToggleValue);
        /// <summary>
        /// The value's type tag picks which of the int, double or string slots is meaningful; a
        /// string value must fit the fixed 80-character stringValue buffer.
        /// </summary>
        int ExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value);
        int ExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value);
        int ExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e UnitType);
        int ExportUnitOperation(ref dotUnitOperation_t pOperation);
        int ExportGetSettings(ref dotdiaSettings_t Settings);
        int ExportGetActiveDialog(ref string Name);
        int ExportGetAttributeFileName(ref string Name);
        int ExportAddAttributeToStack(string Name, ref dotdiaAttributeValue_t Value);
        /// <summary>
        /// The conversion works in place: the same 1024-character profile buffer carries the input
        /// string in and, through ref, the converted string out.
        /// </summary>
        int ExportConvertFromCurrentUnits(ref dotdiaProfile_t Profile);
        int ExportConvertToCurrentUnits(ref dotdiaProfile_t Profile);
        int ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm);
        int ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm);
        int ExportGetMainFrameHandle(ref int Ptr);
        bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName);
        bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName);
        bool DisplayHtmlHelpTopic(string pHelpTopic);
        bool RegisterObjectDialogAttributeCallback(RebarAttibuteCallback_t AttributeCB);
        bool RegisterShapeObjectDialogAttributeCallback(ShapeAttibuteCallback_t AttributeCB);
        bool RegisterProfileObjectDialogAttributeCallback(ProfileAttributeCallback_t AttributeCB);
        bool ProcessValueChangedEvent(System.IntPtr Handle, string Parameter);
        bool FreeDialogOwnerHandle(ref System.IntPtr Handle);
    }
}
