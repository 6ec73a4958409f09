/*
 * Turns native and managed requests for rebar, shape and profile attributes into managed events,
 * and writes dialog attribute values through the native proxy. Register hands three static
 * callbacks to DelegateProxy. When one fires, CoreInpDialogInterface wraps the raw handle in a
 * NativeDialogOwner and raises its static event. Each request handler subscribes to both that core
 * event and the matching managed interface event. It then builds an attributes object and raises
 * its own EventHandler with a dialog-owner wrapper. DialogDataStorage splits strings of 79 or more
 * characters into indexed attributes and joins them again on read, while LocalDataStorage keeps
 * values in a process-wide dictionary.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Dialog;
using GarlaDor.Dialog.UIControls;

namespace GarlaDor.DialogInternal
{
	internal static class CoreInpDialogInterface
    {
		public delegate bool AttributeRequestedDelegate(NativeDialogOwner handle, string size, string grade, double radius, int usage);
		public delegate bool ProfileAttributeRequestedDelegate(NativeDialogOwner handle, string profile, int flag);
		public delegate bool ShapeAttributeRequestedDelegate(NativeDialogOwner handle, string shape);

		public static event AttributeRequestedDelegate AttributeRequestedEvent;
		public static event ShapeAttributeRequestedDelegate ShapeAttributeRequestedEvent;
        public static event ProfileAttributeRequestedDelegate ProfileAttributeRequestedEvent;


        /// <summary>
        /// Static fields keep these delegates reachable for as long as native code may call them.
        /// Each one binds to the AttributeRequestedCallback overload whose parameter list matches
        /// its delegate type.
        /// </summary>
        private static readonly RebarAttibuteCallback_t callback = new RebarAttibuteCallback_t(AttributeRequestedCallback);
        private static readonly ShapeAttibuteCallback_t shapeCallback = new ShapeAttibuteCallback_t(AttributeRequestedCallback);
        private static readonly ProfileAttributeCallback_t profileCallback = new ProfileAttributeCallback_t(AttributeRequestedCallback);

        /// <summary>
        /// Any exception from the proxy is replaced by an InvalidOperationException, and the
        /// original exception is discarded. The method returns 1 when all three registrations
        /// succeed.
        /// </summary>
        [DotNetKit.Callback("GarlaDor.DialogInternal.RegisterInpDialogInterfaces")]
		public static int Register(string param)
		{
			try
			{
				var proxy = DelegateProxy.Delegate;
				proxy.RegisterObjectDialogAttributeCallback(callback);

				// UseOldShapeCatalog reads the advanced option on each access, so the choice is
				// fixed when Register runs and later changes to the option have no effect until it
				// runs again.
				if (ManagedShapeSelectionDialogInterface.UseOldShapeCatalog)
				{
					//registering callback as null apparently is enough for hiding the catalog dialog
					proxy.RegisterShapeObjectDialogAttributeCallback(null);
				}
				else
				{
					proxy.RegisterShapeObjectDialogAttributeCallback(shapeCallback);
				}

				// The profile callback is registered whatever UseOldProfileCatalog returns; that
				// option is not read here.
				proxy.RegisterProfileObjectDialogAttributeCallback(profileCallback);
            }
            catch (Exception)
			{
				throw new InvalidOperationException("Connection to GarlaDor failed. Please check that TS is running.");
			}
			return 1;
		}

        /// <summary>
        /// Passing null to each registration detaches all three callbacks, in the same order
        /// Register attached them. A proxy failure is wrapped the same way as in Register.
        /// </summary>
        public static void Unregister()
		{
			try
			{
				var proxy = DelegateProxy.Delegate;
				proxy.RegisterObjectDialogAttributeCallback(null);
				proxy.RegisterShapeObjectDialogAttributeCallback(null);
                proxy.RegisterProfileObjectDialogAttributeCallback(null);
            }
            catch (Exception)
            {
				throw new InvalidOperationException("Connection to GarlaDor failed. Please check that TS is running.");
            }
		}

		/// <summary>
		/// Forwards a value change for a native dialog handle to the proxy. Any failure surfaces as
		/// InvalidOperationException.
		/// </summary>
		public static void ProcessValueChanged(IntPtr handle, string parameter)
		{
			try
			{
				DelegateProxy.Delegate.ProcessValueChangedEvent(handle, parameter);
			}
			catch (Exception)
			{
				throw new InvalidOperationException("Connection to GarlaDor failed. Please check that TS is running.");
			}
		}

		/// <summary>
		/// The handle is passed by ref so the proxy can write back to the caller's variable.
		/// </summary>
		public static void FreeHandle(ref IntPtr handle)
		{
			try
			{
				DelegateProxy.Delegate.FreeDialogOwnerHandle(ref handle);
			}
			catch (Exception)
			{
				throw new InvalidOperationException("Connection to GarlaDor failed. Please check that TS is running.");
			}
		}

		/// <summary>
		/// Returns false when nothing is subscribed, so the native caller is told the request was
		/// not handled. With several subscribers, the invocation yields the last subscriber's
		/// return value. A radius equal to zero under Datatype.Double.Equals is replaced by NaN:
		/// radius 0 reaches subscribers as NaN, and 12.5 passes unchanged.
		/// </summary>
		private static bool AttributeRequestedCallback(IntPtr handle, string size, string grade, double radius, int usage)
		{
			if (AttributeRequestedEvent == null) 
				return false;

			GarlaDor.Datatype.Double zeroRadius = new GarlaDor.Datatype.Double(0);
			NativeDialogOwner dialogHandle = new NativeDialogOwner(handle);
			bool success = AttributeRequestedEvent(dialogHandle, size, grade, zeroRadius.Equals(radius) ? double.NaN : radius, usage);

			return success;
		}

        /// <summary>
        /// Shape variant: same null check and wrapping, with no value conversion.
        /// </summary>
        private static bool AttributeRequestedCallback(IntPtr handle, string shape)
        {
            if (ShapeAttributeRequestedEvent == null)
                return false;

            NativeDialogOwner dialogHandle = new NativeDialogOwner(handle);
            bool success = ShapeAttributeRequestedEvent(dialogHandle, shape);

            return success;
        }

        /// <summary>
        /// Profile variant: the flag is passed through untouched.
        /// </summary>
        private static bool AttributeRequestedCallback(IntPtr handle, string profile, int flag)
        {
            if (ProfileAttributeRequestedEvent == null)
                return false;

            NativeDialogOwner dialogHandle = new NativeDialogOwner(handle);
			bool success = ProfileAttributeRequestedEvent(dialogHandle, profile, flag);
            return success;
        }
    }

	/// <summary>
	/// Managed entry point for profile requests. It uses the same event pattern as the core
	/// interface, but the caller already supplies an IDialogOwner, so no handle wrapping is needed.
	/// </summary>
	internal static class ManagedProfileSelectionDialogInterface
	{
		public delegate bool AttributeRequestedDelegate(IDialogOwner owner, string profile, int flag);

		public static event AttributeRequestedDelegate AttributeRequestedEvent;

        /// <summary>
        /// The local starts as false, so the property stays false unless GetAdvancedOption writes
        /// through the ref. The setting is read again on every access.
        /// </summary>
        internal static bool UseOldProfileCatalog
        {
            get
            {
                bool useOldCatalog = false;
                GarlaDorSettings.GetAdvancedOption("XS_USE_OLD_PROFILE_CATALOG", ref useOldCatalog);
                return useOldCatalog;
            }
        }

        internal static bool AttributeRequestedCallback(IDialogOwner caller, string profile, int flag)
		{
			if (AttributeRequestedEvent == null)
				return false;

			return AttributeRequestedEvent(caller, profile, flag);
		}
	}

	/// <summary>
	/// The constructor subscribes one method to both the native and the managed source. The core
	/// event's NativeDialogOwner parameter binds to this IDialogOwner parameter through delegate
	/// contravariance. The subscriptions live on static events and last until Dispose.
	/// </summary>
	public sealed class ProfileAttributeRequestHandler : IDisposable
	{
		bool disposedValue;
		public ProfileAttributeRequestHandler()
		{
			CoreInpDialogInterface.ProfileAttributeRequestedEvent += OnAttributeRequestedEvent;
			ManagedProfileSelectionDialogInterface.AttributeRequestedEvent += OnAttributeRequestedEvent;
		}

		public event EventHandler<ProfileAttributeRequestArgs> AttributeRequestedEvent;

        /// <summary>
        /// Only the profile name is copied into the attributes; the flag is not used. Returning
        /// true even with no subscribers makes both source callbacks report success whenever a
        /// handler instance exists.
        /// </summary>
        bool OnAttributeRequestedEvent(IDialogOwner handle, string profile, int flag)
        {
            ProfileAttributeRequestArgs args = new ProfileAttributeRequestArgs(new ProfileAttributes { Profile = profile});
			AttributeRequestedEvent?.Invoke(new ProfileDialogOwner(handle), args);

            return true;
        }

		/// <summary>
		/// disposedValue stops a second Dispose from unsubscribing again. There is no finalizer, so
		/// disposing is true on every call shown.
		/// </summary>
		void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					CoreInpDialogInterface.ProfileAttributeRequestedEvent -= OnAttributeRequestedEvent;
					ManagedProfileSelectionDialogInterface.AttributeRequestedEvent -= OnAttributeRequestedEvent;
				}					

				disposedValue = true;
			}
		}
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(disposing: true);
		}
	}


	public class ProfileAttributeRequestArgs : EventArgs
    {
        public ProfileAttributes Attributes { get; }

        public ProfileAttributeRequestArgs(ProfileAttributes attributes)
        {
            Attributes = attributes;
        }
    }

	/// <summary>
	/// SelectedCallback and ClosedCallback are not set by the handler and stay null unless a
	/// subscriber assigns them.
	/// </summary>
	public class ProfileAttributes
    {
        public string Profile { get; set; }
        public Action<string> SelectedCallback { get; set; }
        public Action ClosedCallback { get; set; }
    }

    /// <summary>
    /// Wraps whichever owner raised the request. Dispose releases only a NativeDialogOwner and
    /// leaves managed owners untouched.
    /// </summary>
    public sealed class ProfileDialogOwner : IDialogOwner, IDisposable
    {
        private IDialogOwner dialogHandle;

        public ProfileDialogOwner(IDialogOwner dialogHandle)
        {
            this.dialogHandle = dialogHandle;
        }

        public void Dispose()
        {
            (dialogHandle as NativeDialogOwner)?.Dispose();
        }

        /// <summary>
        /// The cast to object sends the call to the object overload instead of back into this
        /// method.
        /// </summary>
        public void OnValueChanged(ProfileAttributes attributes)
        {
            OnValueChanged((object)attributes);
        }

        public void OnValueChanged(object data)
        {
            dialogHandle.OnValueChanged(data);
        }
    }
    /// <summary>
    /// Managed rebar entry point. It applies the same zero-to-NaN radius rule as the native
    /// callback, so subscribers see the same values from either source.
    /// </summary>
    internal static class ManagedRebarSelectionDialogInterface
	{
		public delegate bool AttributeRequestedDelegate(IDialogOwner owner, string size, string grade, double radius, int usage);

		public static event AttributeRequestedDelegate AttributeRequestedEvent;

		internal static bool AttributeRequestedCallback(IDialogOwner caller, string size, string grade, double radius, int usage)
		{
			if (AttributeRequestedEvent == null)
				return false;

			GarlaDor.Datatype.Double zeroRadius = new GarlaDor.Datatype.Double(0);
			bool success = AttributeRequestedEvent(caller, size, grade, zeroRadius.Equals(radius) ? double.NaN : radius, usage);

			return success;
		}
	}

	/// <summary>
	/// Rebar counterpart of the profile handler, with the same dual subscription and dispose guard.
	/// </summary>
	public sealed class RebarAttibuteRequestHandler : IDisposable
	{
		bool disposedValue;
		public RebarAttibuteRequestHandler()
		{
			CoreInpDialogInterface.AttributeRequestedEvent += OnAttributeRequestedEvent;
			ManagedRebarSelectionDialogInterface.AttributeRequestedEvent += OnAttributeRequestedEvent;
		}

		public event EventHandler<RebarAttributeRequestArgs> AttributeRequestedEvent;

		/// <summary>
		/// All four values are copied into RebarAttributes. Radius already arrives as NaN when the
		/// source passed zero.
		/// </summary>
		bool OnAttributeRequestedEvent(IDialogOwner handle, string size, string grade, double radius, int usage)
		{
			RebarAttributeRequestArgs args = new RebarAttributeRequestArgs(new RebarAttributes { Size = size, Grade = grade, BendingRadius = radius, Usage = usage});

			AttributeRequestedEvent?.Invoke(new RebarDialogOwner(handle), args);

			return true;
		}

		void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					CoreInpDialogInterface.AttributeRequestedEvent -= OnAttributeRequestedEvent;
					ManagedRebarSelectionDialogInterface.AttributeRequestedEvent -= OnAttributeRequestedEvent;
				}

				disposedValue = true;
			}
		}
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(disposing: true);
		}
	}

	public class RebarAttributeRequestArgs : EventArgs
	{
		public RebarAttributes Attributes { get; }

		public RebarAttributeRequestArgs(RebarAttributes attributes)
		{
			Attributes = attributes;
		}
	}

	public class RebarAttributes
	{
		public string Size { get; set; }

		public string Grade { get; set; }

		public double BendingRadius { get; set; }

		public int Usage { get; set; }
		public Action<string, string, double, string> SelectedCallback { get; set; }
		public Action ClosedCallback { get; set; }
	}

	/// <summary>
	/// Dispose only acts when the wrapped owner is native, so managed owners are never disposed
	/// here.
	/// </summary>
	public sealed class RebarDialogOwner : IDialogOwner, IDisposable
	{
		IDialogOwner dialogHandle;
		public RebarDialogOwner(IDialogOwner dialogHandle)
		{
			this.dialogHandle = dialogHandle;
		}

		public void Dispose()
		{
			if (dialogHandle is NativeDialogOwner)
			{
				(dialogHandle as NativeDialogOwner).Dispose();
			}
		}

		/// <summary>
		/// The cast to object routes to the object overload, which forwards to the wrapped owner.
		/// </summary>
		public void OnValueChanged(RebarAttributes attributes)
		{
			OnValueChanged((object)attributes);
		}

		public void OnValueChanged(object data)
		{
			dialogHandle.OnValueChanged(data);
		}
	}

	/// <summary>
	/// Managed shape entry point. It only forwards to subscribers and returns false when there are
	/// none.
	/// </summary>
	internal static class ManagedShapeSelectionDialogInterface
	{
		public delegate bool AttributeRequestedDelegate(IDialogOwner owner, string shape);

		public static event AttributeRequestedDelegate AttributeRequestedEvent;

        /// <summary>
        /// Read on every access, starting from false. Register consults it to decide whether the
        /// shape callback is attached.
        /// </summary>
        internal static bool UseOldShapeCatalog
        {
			get
			{
				bool useOldCatalog = false;
				GarlaDorSettings.GetAdvancedOption("XS_USE_OLD_SHAPE_CATALOG", ref useOldCatalog);
				return useOldCatalog;
			}
		}

		internal static bool AttributeRequestedCallback(IDialogOwner caller, string shape)
		{
			if (AttributeRequestedEvent == null)
				return false;

			bool success = AttributeRequestedEvent(caller, shape);

			return success;
		}
	}

	/// <summary>
	/// Shape counterpart of the rebar and profile handlers. It subscribes to both sources in the
	/// constructor and unsubscribes once on Dispose.
	/// </summary>
	public sealed class ShapeAttibuteRequestHandler : IDisposable
	{
		bool disposedValue;
		public ShapeAttibuteRequestHandler()
		{
			CoreInpDialogInterface.ShapeAttributeRequestedEvent += OnAttributeRequestedEvent;
			ManagedShapeSelectionDialogInterface.AttributeRequestedEvent += OnAttributeRequestedEvent;
		}

		public event EventHandler<ShapeAttributeRequestArgs> AttributeRequestedEvent;

		/// <summary>
		/// Only the shape name is carried. The return value is true regardless of subscribers.
		/// </summary>
		bool OnAttributeRequestedEvent(IDialogOwner handle, string shape)
		{
            ShapeAttributeRequestArgs args = new ShapeAttributeRequestArgs(new ShapeAttributes { Shape = shape});
			AttributeRequestedEvent?.Invoke(new ShapeDialogOwner(handle), args);

            return true;
		}

		void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					CoreInpDialogInterface.ShapeAttributeRequestedEvent -= OnAttributeRequestedEvent;
					ManagedShapeSelectionDialogInterface.AttributeRequestedEvent -= OnAttributeRequestedEvent;
				}					

				disposedValue = true;
			}
		}
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(disposing: true);
		}
	}
		
	public class ShapeAttributeRequestArgs : EventArgs
    {
        public ShapeAttributes Attributes { get; }

        public ShapeAttributeRequestArgs(ShapeAttributes attributes)
        {
            Attributes = attributes;
        }
    }

	public class ShapeAttributes
    {
        public string Shape { get; set; }

		public Action<string> SelectedCallback { get; set; }
		public Action ClosedCallback { get; set; }
	}

    /// <summary>
    /// Same wrapper pattern as the rebar and profile owners, disposing only a native inner owner.
    /// </summary>
    public sealed class ShapeDialogOwner : IDialogOwner, IDisposable
    {
        IDialogOwner dialogHandle;
        public ShapeDialogOwner(IDialogOwner dialogHandle)
        {
            this.dialogHandle = dialogHandle;
        }

        public void Dispose()
        {
            if (dialogHandle is NativeDialogOwner)
            {
                (dialogHandle as NativeDialogOwner).Dispose();
            }
        }

        /// <summary>
        /// The cast selects the object overload rather than recursing.
        /// </summary>
        public void OnValueChanged(ShapeAttributes attributes)
		{
			OnValueChanged((object)attributes);
		}

		public void OnValueChanged(object data)
        {
			dialogHandle.OnValueChanged(data);
        }
    }
}
namespace GarlaDor.DialogInternal
{
	/// <summary>
	/// _dataMap records every value written through SetVariable or SetVariableToStack, keyed by
	/// attribute name; a later write to the same name replaces the earlier one.
	/// </summary>
	internal class DialogDataStorage : DialogDataStorageBase
	{
		Hashtable _dataMap = new Hashtable();

		/// <summary>
		/// Rebuilds text that was split across indexed attributes. For example, if the field holds
		/// 79 characters, index 0 returns 79 and index 1 returns 42, then the 42-character chunk
		/// ends the loop and 200 characters are returned. Text shorter than 79 characters is
		/// returned as is, with no extra reads.
		/// </summary>
		string GetFullStringValue(string propertyName, string stringValue)
		{
			//Dotnet dialog fields have length restriction, but text can be longer. So we need to read more text from TS
			StringBuilder builder = new StringBuilder();
			builder.Append(stringValue);
			if (stringValue.Length >= 79)
			{
				//it is indexed, adding attribute name extenstion.

				int index = 0;
				bool addvalue = true;
				string value = string.Empty;
				// index++ makes the first extra read use index 0. value is reset after each chunk
				// because GetNextStringValue writes it only on a successful string read. Otherwise
				// a stale 79-character chunk would be appended again.
				while (addvalue && GetNextStringValue(propertyName, index++, ref value))
				{
					builder.Append(value);
					addvalue = (value.Length >= 79);
					value = string.Empty;
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Defines a string attribute in the named dialog, with a toggle named "sel:" plus the
		/// attribute name. SetStringVariable calls it before writing each indexed overflow value.
		/// </summary>
		private void RegisterStringAttribute(string dialogName, string attributeName)
		{
			//register attribute as f:s:
			dotdiaAttributeDefinition_t attribut = new dotdiaAttributeDefinition_t();
			attribut.name = attributeName;
			attribut.toggleName = "sel:" + attribut.name;
			attribut.valueType = (int)dotdiaAttributeValueType_e.StringValue;
			attribut.fieldType = (int)dotdiaAttributeDialogFieldType_e.StringField;
			attribut.dialogName = dialogName;
			var proxy = DelegateProxy.Delegate;
			proxy.ExportAddAttribute(ref attribut);
		}

		/// <summary>
		/// Chooses how to send the value by its runtime type. Integers and doubles go out as a
		/// single typed value, strings may be split, and distance lists become text. A value
		/// matching none of these is only recorded in _dataMap.
		/// </summary>
		public override void SetVariable(AttributeInfo info, string dialogname)
		{
			//save for later retrieval
			_dataMap[info.Name] = info.Value;

			dotdiaAttributeValue_t attributeValue = new dotdiaAttributeValue_t();
			attributeValue.dialogName = dialogname;

			//send to dialog
			if (info.Value is GarlaDor.Datatype.IIntDataType)
			{
				attributeValue.type = dotdiaAttributeDataType_e.Integer;
				attributeValue.intValue = ((IIntDataType)info.Value).Value;
				var proxy = DelegateProxy.Delegate;
				proxy.ExportSetDialogValue(info.Name, ref attributeValue);
			}
			else if (info.Value is GarlaDor.Datatype.IDoubleDataType)
			{
				attributeValue.type = dotdiaAttributeDataType_e.Double;
				// Distance is tested inside the double branch, so distances reach the dialog as
				// millimeters rather than through IDoubleDataType.Value.
				if (info.Value is GarlaDor.Datatype.Distance)
				{
					attributeValue.doubleValue = ((Distance)info.Value).Millimeters;
				}
				else
				{
					attributeValue.doubleValue = ((IDoubleDataType)info.Value).Value;
				}
				var proxy = DelegateProxy.Delegate;
				proxy.ExportSetDialogValue(info.Name, ref attributeValue);
			}
			else if (info.Value is GarlaDor.Datatype.IStringDataType)
			{
				SetStringVariable(dialogname, info.Name, ((IStringDataType)info.Value).Value);
				// The return skips nothing further, since SetStringVariable already performs every
				// proxy write for the string.
				return;
			}
			else if (info.Value is System.Collections.Generic.IList<GarlaDor.Datatype.Distance>)
			{
				// The "0.00" format with InvariantCulture gives two decimals and a period
				// separator whatever the user's locale.
				string value = ((DistanceList)info.Value).ToString("0.00", CultureInfo.InvariantCulture, Distance.UnitType.Undefined);
				SetStringVariable(dialogname, info.Name, value);
			}
		}

		/// <summary>
		/// Same type dispatch as SetVariable, but it writes to the attribute stack with no dialog
		/// name. A distance list is sent as one string value, without the 79-character splitting
		/// used for strings.
		/// </summary>
		internal override void SetVariableToStack(string name, object data)
		{
			dotdiaAttributeValue_t attributeValue = new dotdiaAttributeValue_t();

			//save for later retrieval
			_dataMap[name] = data;

			//send to dialog
			if (data is GarlaDor.Datatype.IIntDataType)
			{
				attributeValue.type = dotdiaAttributeDataType_e.Integer;
				attributeValue.intValue = ((IIntDataType)data).Value;
				var proxy = DelegateProxy.Delegate;
				proxy.ExportAddAttributeToStack(name, ref attributeValue);
			}
			else if (data is GarlaDor.Datatype.IDoubleDataType)
			{
				attributeValue.type = dotdiaAttributeDataType_e.Double;
				if (data is GarlaDor.Datatype.Distance)
				{
					attributeValue.doubleValue = ((Distance)data).Millimeters;
				}
				else
				{
					attributeValue.doubleValue = ((IDoubleDataType)data).Value;
				}
				var proxy = DelegateProxy.Delegate;
				proxy.ExportAddAttributeToStack(name, ref attributeValue);
			}
			else if (data is GarlaDor.Datatype.IStringDataType)
			{
				SetStringStackVariable(name, ((IStringDataType)data).Value);
				return;
			}
			else if (data is System.Collections.Generic.IList<GarlaDor.Datatype.Distance>)
			{
				attributeValue.type = dotdiaAttributeDataType_e.String;
				attributeValue.stringValue = ((DistanceList)data).ToString("0.00", CultureInfo.InvariantCulture, Distance.UnitType.Undefined);
				var proxy = DelegateProxy.Delegate;
				proxy.ExportAddAttributeToStack(name, ref attributeValue);
			}
		}

		/// <summary>
		/// Builds the indexed attribute name and copies the result only when the proxy returns 1
		/// and the value is a string. It reports whether value is non-empty, so an empty or missing
		/// chunk ends the reading loop.
		/// </summary>
		bool GetNextStringValue(string attributeName, int index, ref string value)
		{
			dotdiaAttributeValue_t attributeValue = new dotdiaAttributeValue_t();
			string name = GarlaDorDatabaseHelper.GetIndexedAttributeName(attributeName, index);
			var proxy = DelegateProxy.Delegate;
			if (proxy.ExportGetDialogValue(name, ref attributeValue) == 1)
			{
				if (attributeValue.type == dotdiaAttributeDataType_e.String)
				{
					value = attributeValue.stringValue;
				}
			}
			return value.Length > 0;
		}

		/// <summary>
		/// First writes the whole value under the base name. Then, while 79 or more characters
		/// remain, it drops the first 79 and writes the remainder under the next indexed name. For
		/// 200 characters, index 0 receives 121 and index 1 receives 42. For exactly 79, index 0
		/// receives an empty string.
		/// </summary>
		void SetStringVariable(string dialogName, string attributeName, string value)
		{
			int index = 0;

			dotdiaAttributeValue_t attributeValue = new dotdiaAttributeValue_t();
			attributeValue.dialogName = dialogName;
			attributeValue.type = dotdiaAttributeDataType_e.String;
			attributeValue.stringValue = value;
			var proxy = DelegateProxy.Delegate;
			proxy.ExportSetDialogValue(attributeName, ref attributeValue);
			
			while (value.Length >= 79)
			{
				value = value.Remove(0, 79);
				string name = GarlaDorDatabaseHelper.GetIndexedAttributeName(attributeName, index++);
				RegisterStringAttribute(dialogName, name);

				attributeValue.stringValue = value;
				proxy.ExportSetDialogValue(name, ref attributeValue);
			}
		}

		/// <summary>
		/// Stack version of SetStringVariable, with the same 79-character stepping. It registers no
		/// indexed attributes and sets no dialog name.
		/// </summary>
		void SetStringStackVariable(string attributeName, string value)
		{
			int index = 0;
			dotdiaAttributeValue_t attributeValue = new dotdiaAttributeValue_t();
			attributeValue.type = dotdiaAttributeDataType_e.String;
			attributeValue.stringValue = value;
			var proxy = DelegateProxy.Delegate;
			proxy.ExportAddAttributeToStack(attributeName, ref attributeValue);
			while (value.Length >= 79)
			{
				value = value.Remove(0, 79);
				string name = GarlaDorDatabaseHelper.GetIndexedAttributeName(attributeName, index++);
				attributeValue.stringValue = value;
				proxy.ExportAddAttributeToStack(name, ref attributeValue);
			}
		}

		/// <summary>
		/// Quotes each element and joins them inside braces. The input a, b gives {"a", "b"}, an
		/// empty array gives {}, and a null element becomes "".
		/// </summary>
		string ObjectArrayToString(object[] objects)
		{
			List<string> list = new List<string>();
			foreach (var o in objects)
			{
				list.Add(string.Format("\"{0}\"", o));
			}
			return string.Format("{{{0}}}", string.Join(", ", list.ToArray()));
		}
	}

	/// <summary>
	/// _storage is static, so every LocalDataStorage instance shares one dictionary. The dialog
	/// name is ignored, and a name never set reads back as null.
	/// </summary>
	internal class LocalDataStorage : DialogDataStorageBase
	{
		static Dictionary<String, object> _storage = new Dictionary<String, object>();

		public override object GetVariable(AttributeInfo info)
		{
			object result;
			if (!_storage.TryGetValue(info.Name, out result))
			{
				result = null;
			}
			return result;
		}

		public override void SetVariable(AttributeInfo info, string dialogname)
		{
			_storage[info.Name] = info.Value;
		}

		internal override void SetVariableToStack(string name, object data)
		{
			// Stack writes are unsupported for local storage, and any call throws.
			throw new NotImplementedException("Writing to stack is not supported for local data");
		}
	}
}
namespace GarlaDor.DialogInternal
{
	/// <summary>
	/// Process-wide settable flag that starts as false.
	/// </summary>
	public static class AreWeUnitTesting
	{
		public static bool Value { get; set; }
	}
}
