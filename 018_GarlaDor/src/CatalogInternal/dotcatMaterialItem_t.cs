/*
 * Single material record with a primary name, three aliases, a type value and its mechanical and
 * thermal properties as doubles, laid out sequentially for native interop.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	using GarlaDor.Catalogs;
	
	[Guid("F6261C1A-E1DD-4245-BEE6-EDCE90E53E51")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatMaterialItem_t
	{
		public dotcatMaterialName_t MaterialName;
		
		public dotcatMaterialName_t AliasName1;
		
		public dotcatMaterialName_t AliasName2;
		
		public dotcatMaterialName_t AliasName3;
		
		/// <summary>
		/// The enum's underlying type decides how many bytes this field takes, so it must match the
		/// native field width.
		/// </summary>
		public MaterialItem.MaterialItemTypeEnum MaterialType;
		
		public Double ProfileDensity;
		
		public Double PlateDensity;
		
		public Double ModulusOfElasticity;
		
		public Double PoissonsRatio;
		
		public Double ThermalDilatation;
		
		public Int32 DesignCode;
		}
		}
