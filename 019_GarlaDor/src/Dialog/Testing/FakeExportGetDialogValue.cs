using System;
using GarlaDor.DialogInternal;
using Tekla.Technology.Akit;

namespace GarlaDor.Dialog.Testing
{
	internal class FakeExportGetDialogValue : ICDelegate
	{
		/// <summary>
		/// The one attribute name this fake answers to, compared case-sensitively in
		/// ExportGetDialogValue.
		/// </summary>
		private readonly string _name;
		/// <summary>
		/// Built once in the constructor and handed out unchanged on every matching lookup.
		/// </summary>
		private readonly dotdiaAttributeValue_t _value;

		/// <summary>
		/// The three overloads differ only in which data type tag they set and which value member
		/// they fill, so each value keeps the type the test chose.
		/// </summary>
		public FakeExportGetDialogValue(string name, string value)
		{
			_name = name;
			// Only stringValue is assigned; the double and int members keep their default values,
			// and the type tag tells readers which member to use.
			_value = new dotdiaAttributeValue_t {type = dotdiaAttributeDataType_e.String, stringValue = value};
			FixCDelegate();
		}

		public FakeExportGetDialogValue(string name, double value)
		{
			_name = name;
			_value = new dotdiaAttributeValue_t { type = dotdiaAttributeDataType_e.Double, doubleValue = value };
			FixCDelegate();
		}

		public FakeExportGetDialogValue(string name, int value)
		{
			_name = name;
			_value = new dotdiaAttributeValue_t { type = dotdiaAttributeDataType_e.Integer, intValue = value };
			FixCDelegate();
		}

		/// <summary>
		/// Called at the end of each constructor so the fields are already set when the instance
		/// becomes reachable through DelegateProxy.Delegate.
		/// </summary>
		private void FixCDelegate()
		{
			AreWeUnitTesting.Value = true;
			DelegateProxy.Delegate = this;
		}
		/// <summary>
		/// Returns 1 and overwrites Value when Name matches exactly, and returns 0 with Value left
		/// as the caller passed it otherwise. For example, with new
		/// FakeExportGetDialogValue("Width", 12.5), asking for "Width" gives 1 and a Double value
		/// of 12.5, while asking for "width" gives 0.
		/// </summary>
		public int ExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value)
		{
			// Equals is called on Name, so a null Name throws NullReferenceException rather than
			// returning 0.
			if (Name.Equals(_name))
				Value = _value;
			else
				return 0;
			return 1;
		}

		/// <summary>
		/// This and each member below throw NotImplementedException, so a test whose code reaches
		/// any of them gets an exception instead of a silent default.
		/// </summary>
		public int ExportDauGetMainFrameHandle(ref IntPtr Ptr, string wname)
		{
			throw new NotImplementedException();
		}

		public int ExportAddExternalWindow(string Name, IntPtr Handle)
		{
			throw new NotImplementedException();
		}

		public int ExportRemoveExternalWindow(string Name, IntPtr Handle)
		{
			throw new NotImplementedException();
		}

		public int ExportRegisterDialog(string Name)
		{
			throw new NotImplementedException();
		}

		public int ExportGetModelPath(ref string Path)
		{
			throw new NotImplementedException();
		}

		public int ExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute)
		{
			throw new NotImplementedException();
		}

		public int ExportStoreAppliedValues()
		{
			throw new NotImplementedException();
		}

		public int ExportGetCB()
		{
			throw new NotImplementedException();
		}

		public int ExportModifyCB()
		{
			throw new NotImplementedException();
		}

		public int ExportFindAttributeFile(string pFileName, ref string FullFilePath)
		{
			throw new NotImplementedException();
		}

		public int ExportSetActiveDialog(string Name)
		{
			throw new NotImplementedException();
		}

		public int ExportSetDialogToggles(int ToggleValue)
		{
			throw new NotImplementedException();
		}

		public int ExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value)
		{
			throw new NotImplementedException();
		}

		public int ExportGetUnitDecimals(dotdiaUnitTypes_e UnitType)
		{
			throw new NotImplementedException();
		}

		public int ExportGetSettings(ref dotdiaSettings_t Settings)
		{
			throw new NotImplementedException();
		}

		public int ExportGetActiveDialog(ref string Name)
		{
			throw new NotImplementedException();
		}

		public int ExportGetAttributeFileName(ref string Name)
		{
			throw new NotImplementedException();
		}

		public int ExportAddAttributeToStack(string Name, ref dotdiaAttributeValue_t Value)
		{
			throw new NotImplementedException();
		}

		public int ExportConvertFromCurrentUnits(ref dotdiaProfile_t Profile)
		{
			throw new NotImplementedException();
		}

		public int ExportConvertToCurrentUnits(ref dotdiaProfile_t Profile)
		{
			throw new NotImplementedException();
		}

		public int ExportAddAkitForm(ref IAkitForm akitForm)
		{
			throw new NotImplementedException();
		}

		public int ExportRemoveAkitForm(ref IAkitForm akitForm)
		{
			throw new NotImplementedException();
		}

		// The members below came into ICDelegate after this fake was written; like the others they throw.
		public int ExportStoreAppliedValues(string dialogName) => throw new NotImplementedException();
		public int ExportUnitOperation(ref dotUnitOperation_t pOperation) => throw new NotImplementedException();
		public int ExportGetMainFrameHandle(ref int Ptr) => throw new NotImplementedException();
		public bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName) => throw new NotImplementedException();
		public bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName) => throw new NotImplementedException();
		public bool DisplayHtmlHelpTopic(string pHelpTopic) => throw new NotImplementedException();
		public bool RegisterObjectDialogAttributeCallback(RebarAttibuteCallback_t AttributeCB) => throw new NotImplementedException();
		public bool RegisterShapeObjectDialogAttributeCallback(ShapeAttibuteCallback_t AttributeCB) => throw new NotImplementedException();
		public bool RegisterProfileObjectDialogAttributeCallback(ProfileAttributeCallback_t AttributeCB) => throw new NotImplementedException();
		public bool ProcessValueChangedEvent(IntPtr Handle, string Parameter) => throw new NotImplementedException();
		public bool FreeDialogOwnerHandle(ref IntPtr Handle) => throw new NotImplementedException();
	}
}
