using System;
using System.Runtime.InteropServices;

using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// No Description
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2E304724-AFEA-4f33-9401-55A3BEC73AA9")]
	[Serializable]
	public class ComponentItem
	{
		/// <summary>
		/// Enum for component types
		/// </summary>
		public enum ComponentTypeEnum
		{
			/// <summary>
			/// Unkown
			/// </summary>
			UNKNOWN = 0,
			/// <summary>
			/// Connection
			/// </summary>
			CONNECTION = 24,
			/// <summary>
			/// Component
			/// </summary>
			COMPONENT = 25,
			/// <summary>
			/// Seam
			/// </summary>
			SEAM = 26,
			/// <summary>
			/// Detail
			/// </summary>
			DETAIL = 27,
			/// <summary>
			/// Custom part
			/// </summary>
			CUSTOM_PART = 43,
			/// <summary>
			/// Drawing Plugin
			/// </summary>
			DRAWING_PLUGIN = 38,
		}

		private ComponentTypeEnum _type;
		private int _number;
		private string _UIname = string.Empty, _name = string.Empty;

		/// <summary>
		/// No Description
		/// </summary>
		public ComponentItem() { }

		/// <summary>
		/// UI visual name of the component
		/// </summary>
		public string UIName
		{
			get
			{
				return _UIname;
			}
			set
			{
				_UIname = value;
			}
		}


		/// <summary>
		/// Name of the component
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Type of component
		/// </summary>
		public ComponentTypeEnum Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}


		/// <summary>
		/// Component number which is unique to the component
		/// </summary>
		public int Number
		{
			get
			{
				return _number;
			}
			set
			{
				_number = value;
			}
		}

		/// <summary>
		/// Attribute file for the component
		/// </summary>
		public string AttributeFileExtension
		{
			get
			{
				// Looked up on every read from the shared component cache, matching by number when
				// it is positive and by name otherwise.
				return ComponentItemEnumerator.GetAttributeFileExtension(_name, _number, (int)_type);
			}
		}

		/// <summary>
		/// Select the component item for the current number and name
		/// </summary>
		/// <param name="name">Name of the component</param>
		/// <param name="number">Component number which is unique to the component</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Select(string name, int number)
		{
			bool retVal = false;

			// Uses the item's current Type as the filter; zero or less means any type.
			ComponentItem SelectedComponent = ComponentItemEnumerator.SelectComponentItem(name, number, (int)_type);

			if (SelectedComponent != null)
			{
				Name = SelectedComponent.Name;
				Number = SelectedComponent.Number;
				UIName = SelectedComponent.UIName;
				Type = SelectedComponent.Type;
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Select the component item for the current number and type and name
		/// </summary>
		/// <param name="name">Name of the component</param>
		/// <param name="number">Component number which is unique to the component</param>
		/// <param name="type">Type of component</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Select(string name, int number, ComponentTypeEnum type)
		{
			bool retVal = false;

			ComponentItem SelectedComponent = ComponentItemEnumerator.SelectComponentItem(name, number, (int)type);

			if (SelectedComponent != null)
			{
				Name = SelectedComponent.Name;
				Number = SelectedComponent.Number;
				UIName = SelectedComponent.UIName;
				Type = SelectedComponent.Type;
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Export selected component bycalling select method to a file
		/// </summary>
		/// <param name="filename">File name in to which the component will be exported</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public virtual bool Export(ref string filename)
		{
			bool retVal = false;
			// Only items numbered -1 export; anything else returns false without a remote call.
			if (Number == -1)
			{
				dotcatComponentName_t component = new dotcatComponentName_t();
				component.aName = Name;
				if (string.IsNullOrEmpty(filename))
				{
					filename = Name;
				}
				// Case-sensitive check, as with the bolt export: a name ending in ".UEL" still
				// gets ".uel" appended.
				if (!filename.EndsWith(".uel"))
				{
					filename += ".uel";
				}
				//No need for string encoding conversion
				//because when calling a function with string as parameter
				//.NET will convert string variable to appropriate encoding 
				//that was implemented in a method on create .NET Framework
				int exportCustomComponentItemToFile = DelegateProxy.Delegate.ExportCustomComponentItemToFile(ref component, filename);
				if (exportCustomComponentItemToFile > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}
		/// <summary>
		/// Get version for the connection component item by name.
		/// </summary>
		/// <param name="version">Connection component version</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetVersion(ref int version)
		{
			bool retVal = false;
			// int.MinValue means "no version"; it is also what GetVersion returns when the name is
			// not found.
			version = int.MinValue;

			if (!string.IsNullOrEmpty(_name) && _number == -1)
			{
				version = ComponentItemEnumerator.GetVersion(_name);

				if (version > int.MinValue)
				{
					retVal = true;
				}
			}

			return retVal;
		}
	}
}
