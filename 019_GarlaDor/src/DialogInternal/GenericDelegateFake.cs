/*
 * Test double for the whole ICDelegate interface in which no member does real work; each one asks
 * the ReturnStrategy type argument for a value of its own return type and hands that back. The
 * strategy is created anew inside every call through the new() constraint, so what it returns or
 * throws cannot depend on earlier calls to this fake. All arguments are ignored, and ref
 * parameters are left exactly as the caller passed them. Subclasses such as DelegateFake fix the
 * strategy, and tests can override single Export members to script specific answers.
 */
using System.Diagnostics.CodeAnalysis;
using GarlaDor.RemotingHelper;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// ReturnStrategy must have a public parameterless constructor, which is what lets each member
    /// write new ReturnStrategy() without holding a field or taking an injected instance.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class GenericDelegateFake<ReturnStrategy> : ICDelegate
        where ReturnStrategy : IReturnStrategy, new()
    {
        /// <summary>
        /// Export members are virtual so a test subclass can replace just the calls it cares about.
        /// For example, it can return 1 from ExportRegisterDialog while every other member still
        /// goes to the strategy.
        /// </summary>
        public virtual int ExportAddExternalWindow(string Name, nint Handle)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportRemoveExternalWindow(string Name, nint Handle)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportRegisterDialog(string Name)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <summary>
        /// Path is never assigned, so after the call the caller still holds the same string it
        /// passed in, unless the strategy throws first.
        /// </summary>
        public virtual int ExportGetModelPath(ref string Path)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportStoreAppliedValues(string dialogName)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetCB()
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportModifyCB()
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportFindAttributeFile(string pFileName, ref string FullFilePath)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportSetActiveDialog(string Name)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportSetDialogToggles(int ToggleValue)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetUnitDecimals(Dialog.dotdiaUnitTypes_e UnitType)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportUnitOperation(ref dotUnitOperation_t pOperation)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetSettings(ref dotdiaSettings_t Settings)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetActiveDialog(ref string Name)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetAttributeFileName(ref string Name)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportAddAttributeToStack(string Name, ref dotdiaAttributeValue_t Value)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportConvertFromCurrentUnits(ref dotdiaProfile_t Profile)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportConvertToCurrentUnits(ref dotdiaProfile_t Profile)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm akitForm)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportGetMainFrameHandle(ref int Ptr)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <summary>
        /// Unlike the Export members, these bool members are not virtual. A subclass can only hide
        /// them with new, and calls made through an ICDelegate reference still reach this
        /// implementation unless the subclass re-implements the interface.
        /// </summary>
        public bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName)
        {
            return new ReturnStrategy().Return<bool>();
        }

        public bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName)
        {
            return new ReturnStrategy().Return<bool>();
        }

        public bool DisplayHtmlHelpTopic(string pHelpTopic)
        {
            return new ReturnStrategy().Return<bool>();
        }

        public bool RegisterObjectDialogAttributeCallback(RebarAttibuteCallback_t AttributeCB)
        {
            return new ReturnStrategy().Return<bool>();
        }

        public bool RegisterShapeObjectDialogAttributeCallback(ShapeAttibuteCallback_t AttributeCB)
        {
            return new ReturnStrategy().Return<bool>();
        }

        public bool RegisterProfileObjectDialogAttributeCallback(ProfileAttributeCallback_t AttributeCB)
        {
            return new ReturnStrategy().Return<bool>();
        }

        public bool ProcessValueChangedEvent(nint Handle, string Parameter)
        {
            return new ReturnStrategy().Return<bool>();
        }

        /// <summary>
        /// Handle is passed by ref but left untouched here, so the caller's handle value survives
        /// the call unchanged.
        /// </summary>
        public bool FreeDialogOwnerHandle(ref nint Handle)
        {
            return new ReturnStrategy().Return<bool>();
        }
    }
}
