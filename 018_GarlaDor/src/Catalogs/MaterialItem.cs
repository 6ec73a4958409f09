using System;
using GarlaDor.CatalogInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs 
{
    /// <summary>
    /// Defines a material item.
    /// </summary>
    [Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5E230250-7CA0-4db2-98F9-58DB331325BE")]
    public class MaterialItem
    {
        /// <summary>
        /// Gets and sets the name of the material.
        /// </summary>
        public string MaterialName
        {
            get { return _material; }
            set { _material = value; }
        }

        /// <summary>
        /// Gets and sets the first alias name of the material.
        /// </summary>
        public string AliasName1
        {
            get { return aliasName1; }
            set { aliasName1 = value; }
        }

        /// <summary>
        /// Gets and sets the second alias name of the material.
        /// </summary>
        public string AliasName2
        {
            get { return aliasName2; }
            set { aliasName2 = value; }
        }

        /// <summary>
        /// Gets and sets the third alias name of the material.
        /// </summary>
        public string AliasName3
        {
            get { return aliasName3; }
            set { aliasName3 = value; }
        }

        /// <summary>
        /// Gets and sets the type of the material.
        /// </summary>
        public MaterialItemTypeEnum Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets and sets the profile density of the material.
        /// </summary>
        public double ProfileDensity
        {
            get { return profileDensity; }
            set { profileDensity = value; }
        }

        /// <summary>
        /// Gets and sets the plate density of the material.
        /// </summary>
        public double PlateDensity
        {
            get { return plateDensity; }
            set { plateDensity = value; }
        }

        /// <summary>
        /// Gets and sets the modulusOfElasticity of the material.
        /// </summary>
        public double ModulusOfElasticity
        {
            get { return modulusOfElasticity; }
            set { modulusOfElasticity = value; }
        }

        /// <summary>
        /// Gets and sets the poissonsRatio of the material.
        /// </summary>
        public double PoissonsRatio
        {
            get { return poissonsRatio; }
            set { poissonsRatio = value; }
        }

        /// <summary>
        /// Gets and sets the thermal dilatation of the material.
        /// </summary>
        public double ThermalDilatation
        {
            get { return thermalDilatation; }
            set { thermalDilatation = value; }
        }

        /// <summary>
        /// Gets and sets the design code of the material.
        /// </summary>
        public int DesignCode
        {
            get { return designCode; }
            set { designCode = value; }
        }

		/// <summary>
		/// The limit comes from the native catalog. Names are not checked against it here.
		/// </summary>
		public static int MaterialNameMaxLength()
		{
			return DelegateProxy.Delegate.ExportMaterialNameMaxLength();
		}

        /// <summary>
        /// Selects a material item by name.
        /// </summary>
        /// <param name="materialName">the name of the MaterialItem</param>
        /// <returns>False if selection failed</returns>
        public bool Select(string materialName)
        {
            // The name is overwritten even if the selection then fails.
            _material = materialName;
            return Select();
        }


        /// <summary>
        /// Selects a material item.
        /// </summary>
        /// <returns>False if selection failed</returns>
        public bool Select()
        {
            bool RetVal = false;
            dotcatMaterialItem_t MI = this.ToStruct();

            // A positive result means the item was found. Only then are all fields replaced by the
            // catalog values. On failure the other fields keep their old values.
            if (DelegateProxy.Delegate.ExportSelectMaterialItem(ref MI) > 0)
            {
                this.FromStruct(ref MI);
                RetVal = true;
            }
            return RetVal;
        }
        /// <summary>
        /// Inserts a material item to users database.
        /// </summary>
        public bool Insert()
        {
            // Every field is sent as it stands, including zero densities and the default type.
            dotcatMaterialItem_t MI = this.ToStruct();

            return (DelegateProxy.Delegate.ExportInsertMaterialItem(ref MI) > 0);
        }

        /// <summary>
        /// Modifies existing material item in users database.
        /// </summary>
        public bool Modify()
        {
            dotcatMaterialItem_t MI = this.ToStruct();

            return (DelegateProxy.Delegate.ExportModifyMaterialItem(ref MI) > 0);
        }

        /// <summary>
        /// Deletes a material item from users database.
        /// </summary>
        public bool Delete()
        {
            dotcatMaterialItem_t MI = this.ToStruct();

            return (DelegateProxy.Delegate.ExportDeleteMaterialItem(ref MI) > 0);
        }

		/// <summary>
		/// Exports MaterialItem to file
		/// </summary>
		/// <param name="filename">name of file where to save it, if no name defined it is created from MaterialName</param>
		/// <returns>True if material item was successfully exported.</returns>
        public virtual bool Export(ref string filename)
        {
            bool RetVal = false;

            // Without a material name nothing is exported and filename stays unchanged.
            if (!string.IsNullOrEmpty(this.MaterialName))
            {
                dotcatMaterialItem_t MI = this.ToStruct();

                // A null or empty filename becomes the material name. The final name, with ".lis"
                // appended, is returned through ref.
                if (string.IsNullOrEmpty(filename))
                {
                    filename = this.MaterialName;
                }

                // The suffix check is case-sensitive.
                if (!filename.EndsWith(".lis"))
                {
                    filename = filename + ".lis";
                }


                if (DelegateProxy.Delegate.ExportMaterialItemToFile(ref MI, filename) > 0)
                {
                    RetVal = true;
                }
            }
            return RetVal;
        }

        internal bool Exists()
        {
            dotcatMaterialItem_t MI = this.ToStruct();
            int result = DelegateProxy.Delegate.ExportMaterialExists(ref MI);
            return result > 0;
        }

        /// <summary>
        /// String fields are passed as they are. A null alias reaches the native struct as null.
        /// </summary>
        internal dotcatMaterialItem_t ToStruct()
        {
            dotcatMaterialItem_t struc = new dotcatMaterialItem_t();

            struc.MaterialName.aName      = this._material;
            struc.AliasName1.aName        = this.AliasName1;
            struc.AliasName2.aName        = this.AliasName2;
            struc.AliasName3.aName        = this.AliasName3;
            struc.MaterialType            = this._type;
            struc.ProfileDensity          = this.ProfileDensity;
            struc.PlateDensity            = this.PlateDensity;
            struc.ModulusOfElasticity     = this.ModulusOfElasticity;
            struc.PoissonsRatio           = this.PoissonsRatio;
            struc.ThermalDilatation       = this.ThermalDilatation;
            struc.DesignCode              = this.DesignCode;                                                                     

            return struc;
        }

        internal void FromStruct(ref dotcatMaterialItem_t M)
        {
             this._material                    = M.MaterialName.aName;
             this.AliasName1  =                  M.AliasName1.aName;
             this.AliasName2  =                  M.AliasName2.aName;
             this.AliasName3  =                  M.AliasName3.aName;
             this._type       =                  M.MaterialType;
             this.ProfileDensity         =      M.ProfileDensity;
             this.PlateDensity           =      M.PlateDensity;
             this.ModulusOfElasticity    =      M.ModulusOfElasticity;
             this.PoissonsRatio          =      M.PoissonsRatio;
             this.ThermalDilatation      =      M.ThermalDilatation;
             this.DesignCode             =      M.DesignCode;
        }

		/// <summary>
		/// The type defaults to MATERIAL_UNKNOWN, the first member.
		/// </summary>
		private MaterialItemTypeEnum _type;
		private string _material = string.Empty;
        private double profileDensity = 0.0;
        private double plateDensity = 0.0;
        private double modulusOfElasticity = 0.0;
        private double poissonsRatio = 0.0;
        private double thermalDilatation = 0.0;
        private string aliasName1 = string.Empty;
        private string aliasName2 = string.Empty;
        private string aliasName3 = string.Empty;
        private int designCode = 0;

        /// <summary>
        /// Material type enumerator
        /// </summary>
        public enum MaterialItemTypeEnum
        {
            /// <summary>
            /// The order of these members has to match the integer codes the native catalog
            /// returns, because the values are cast directly.
            /// </summary>
            MATERIAL_UNKNOWN,
            MATERIAL_STEEL,
            MATERIAL_CONCRETE,
            MATERIAL_TIMBER,
            MATERIAL_MISC,
            MATERIAL_REBAR,
            MATERIAL_REBAR_MESH,
        };

    }
}
