using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// Bolt assembly standard item
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5E230250-7CA0-4db2-98F9-58DB331325BE")]
	[Serializable]
	public class BoltItem
	{
		/// <summary>
		/// Enum for bolt types.
		/// Bolt
		/// Stud
		/// </summary>
		public enum BoltItemTypeEnum
		{
			BOLT_UNKNOWN = 0,
			BOLT = 1,
			STUD = 2,
		};

		/// <summary>
		/// Class BoltItem constructor
		/// </summary>
		public BoltItem() { }

		private BoltItemTypeEnum _type;
		private double _size;
		private string _grade = string.Empty;

		/// <summary>
		/// Holds the name of bolt standard
		/// </summary>
		public string Standard
		{
			get { return _grade; }
			set { _grade = value; }
		}

		///<summary>
		/// Type of bolts can be BOLT or STUD
		/// If other than BOLT or STUD used then Lengths list will be empty
		/// </summary>
		public BoltItemTypeEnum Type
		{
			get { return _type; }
			set { _type = value; }
		}

		///<summary>
		/// Nominal bolt size in mm
		/// Thread size for BOLT
		/// Diameter value for STUD
		/// </summary>
		public double Size
		{
			get { return _size; }
			set { _size = value; }
		}

		///<summary>
		/// List of available bolt standard lengths in mm
		/// Empty List if invalid size is used
		/// </summary>
		public List<double> Lengths
		{
			get
			{
				// Lengths are fetched from the application on every read, so each access is a
				// remote call and reflects the current catalog.
				return BoltItemEnumerator.GetBoltLengths(_grade, _size);
			}
		}

		/// <summary>
		/// Export the bolt assembly standard to a file on disk
		/// </summary>
		/// <param name="filename">No Description</param>
		/// <returns>true is export is successfull</returns>
		public bool ExportBoltStandard(ref string filename)
		{
			bool retVal = false;
			dotcatBoltItemExport_t BoltItemExport = new dotcatBoltItemExport_t();
			// An empty file name falls back to the standard name, so the file is named after the
			// bolt standard.
			if (string.IsNullOrEmpty(filename))
			{
				filename = Standard;
			}

			// The check is case-sensitive: "X.BASS" still gets ".bass" appended, giving
			// "X.BASS.bass".
			if (!filename.EndsWith(".bass"))
			{
				filename += ".bass";
			}

			BoltItemExport.aFileName = filename;
			BoltItemExport.aStandard = Standard;
			BoltItemExport.Size = Size;

			//No need for string encoding conversion
			//because when calling a function with string as parameter
			//.NET will convert string variable to appropriate encoding 
			//that was implemented in a method on create .NET Framework

			//Prevent app to crash if we try to export single item
			BoltItemExport.IncludeSingleItems = 1;

			int exportBoltAssemblyToFile = DelegateProxy.Delegate.ExportBoltAssemblyToFile(ref BoltItemExport);
			// Only a positive result counts as success; zero and negative both return false.
			if (exportBoltAssemblyToFile > 0)
			{
				retVal = true;
			}

			return retVal;
		}
	}
}
