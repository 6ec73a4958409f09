/*
 * Mirrors a pour object to and from the native model through the dotPourObject_t struct. Select
 * and Modify first check that the identifier is valid. They then copy this object into a fresh
 * struct, call the matching exported delegate, and copy the struct back on a positive result.
 * Insert and Delete do nothing and return false. GetAssembly returns an Assembly only when its own
 * Select against this object succeeds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using GarlaDor.Model;
using GarlaDor;

namespace GarlaDor.ModelInternal
{
    [Guid("06021656-8AAF-4C7E-B7F6-F4F5E4FFE7FE"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class PourObject : ModelObject , IAssemblable
    {
		#region Fields
        int _Class;
        #endregion
        #region Properties
        public int Class
        {
            get { return _Class; }
            set { _Class = value; }
        }
        #endregion
        #region Constructors
        public PourObject()
        {
            Class = 0;
        }
        #endregion
        #region Methods
        public override bool Insert()
        {
            // Not implemented, pour object cannot be inserted
            return false;
        }

        public override bool Select()
        {
            bool ret = false;
            // An invalid identifier returns false without calling the native side.
            if (this.Identifier.IsValid())
            {
				ret = SelectInstance();
            }
            return ret;
        }

        public override bool Modify()
        {
            bool ret = false;
            if (this.Identifier.IsValid())
            {
				ret = ModifyInstance();
            }
            return ret;
        }

        public override bool Delete()
        {
            // Not implemented, pour object cannot be deleted
            return false;
        }

        public GarlaDor.Model.Assembly GetAssembly()
        {
            GarlaDor.Model.Assembly atObject = null;
            if (this.Identifier.IsValid())
            {
                atObject = new GarlaDor.Model.Assembly();
                // A failed select gives null, the same result as an invalid identifier.
                if (!atObject.Select(this))
                    atObject = null;
            }
            return atObject;
        }

		private bool SelectInstance()
		{
			bool ret = false;

			dotPourObject_t dotPourObject = new dotPourObject_t();

			this.ToStruct(ref dotPourObject);

            int result = DelegateProxy.Delegate.ExportSelectPourObject(ref dotPourObject);

			// Only a positive result counts as success; zero or negative leaves this object
			// unchanged.
			if (result > 0)
			{
				ret = true;
				this.FromStruct(ref dotPourObject);
			}
			return ret;
		}

		private bool ModifyInstance()
		{
			bool ret = false;

			dotPourObject_t dotPourObject = new dotPourObject_t();

			this.ToStruct(ref dotPourObject);

            int result = DelegateProxy.Delegate.ExportModifyPourObject(ref dotPourObject);

            // On success the native side's returned values replace this object's fields.
            if (result > 0)
			{
				ret = true;
				this.FromStruct(ref dotPourObject);
			}
			return ret;
		}

        internal void ToStruct(ref dotPourObject_t P)
		{
			base.ToStruct(ref P.ModelObject);
			// This is set after the base copy, so it replaces any type the base wrote.
			P.ModelObject.Type.PrimaryType = GarlaDor.Model.ModelObject.ModelObjectEnum.POUR_OBJECT;
            P.Class = Class;
        }

        internal void FromStruct(ref dotPourObject_t P)
		{
			base.FromStruct(ref P.ModelObject);
			Class = P.Class;
        }
        #endregion
    }
}
