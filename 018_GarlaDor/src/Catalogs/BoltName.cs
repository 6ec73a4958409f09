/*
 * Holds one bolt name string and copies it to and from the aName field of a dotcatBoltName_t
 * struct through ToStruct and FromStruct.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// No Description
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("B7A44D98-A942-4CC7-9E38-CB56C49A8E07")]
	public sealed class BoltName
	{
		private string _Name;

		/// <summary>
		/// No Description
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		/// <summary>
		/// The struct is passed by ref, so the caller's copy is changed in place.
		/// </summary>
		internal void ToStruct(ref CatalogInternal.dotcatBoltName_t P)
		{
			P.aName = Name;
		}

		internal void FromStruct(ref CatalogInternal.dotcatBoltName_t P)
		{
			Name = P.aName;
		}

        /// <summary>
        /// No Description
        /// </summary>
		public BoltName()
		{
		}
	}
}
