/*
 * Stores a faceted mesh as a model object and exchanges it with the native side through a
 * dotPolymeshObject_t struct. Insert, Select and Modify each build a fresh struct with ToStruct,
 * pass it by ref to the matching export delegate, and treat a positive return as success. Only
 * Select reads the struct back, through FromStruct. Delete goes through the base DeleteInstance.
 */
using GarlaDor;
using System;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7232FD98-20BD-4453-8788-9219F3D5DF20")]
    public class PourBreak : ModelObject
    {
        public GarlaDor.Geometry3d.FacetedBrep Polymesh { get; set; }
        protected ModelObject.ModelObjectEnum ModelObjectType { get { return GarlaDor.Model.ModelObject.ModelObjectEnum.POUR_BREAK; } }

        public override bool Insert()
        {
            // Insert reports failure without calling the native side when there is no mesh to
            // send.
            if (Polymesh == null)
            {
                return false;
            }

            dotPolymeshObject_t pourBreak = new dotPolymeshObject_t();
            this.ToStruct(ref pourBreak);

            if (this.CreateInstanceDelegate(ref pourBreak) > 0)
            {
                pourBreak.ModelObject.Object.Identifier.FromStruct(this.Identifier);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Select()
        {
            // Select looks the object up by its identifier, so an unset identifier fails at once.
            if (!this.Identifier.IsValid())
            {
                return false;
            }

            dotPolymeshObject_t pourBreak = new dotPolymeshObject_t();
            this.ToStruct(ref pourBreak);

            if (this.SelectInstanceDelegate(ref pourBreak) > 0)
            {
                this.FromStruct(ref pourBreak);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Modify()
        {
            dotPolymeshObject_t pourBreak = new dotPolymeshObject_t();
            this.ToStruct(ref pourBreak);

            // Unlike Select, Modify neither checks the identifier nor reads the struct back, so
            // this object keeps its local values.
            return this.ModifyInstanceDelegate(ref pourBreak) > 0;
        }

        public override bool Delete()
        {
            return this.DeleteInstance();
        }

        internal virtual void ToStruct(ref dotPolymeshObject_t output)
        {
            base.ToStruct(ref output.ModelObject);
            output.Polymesh.ClientId = dotClientId_t.GetClientId();

            // The primary type comes from ModelObjectType, so the struct is always tagged
            // POUR_BREAK.
            output.ModelObject.Type.PrimaryType = this.ModelObjectType;

            // With a null Polymesh, the struct's mesh fields other than ClientId keep their
            // defaults.
            if (this.Polymesh != null)
            {
                GarlaDor.Model.Polymesh.ConvertToStruct(this.Polymesh, ref output.Polymesh);
            }
        }

        internal virtual void FromStruct(ref dotPolymeshObject_t input)
        {
            base.FromStruct(ref input.ModelObject);
            // Only the first converted mesh is kept, and FirstOrDefault gives null when none comes
            // back.
            this.Polymesh = GarlaDor.Model.Polymesh.Convert(ref input.Polymesh).FirstOrDefault();
        }
        protected int CreateInstanceDelegate(ref dotPolymeshObject_t pourBreak)
        {
            return DelegateProxy.Delegate.ExportCreatePourBreak(ref pourBreak);
        }

        protected int SelectInstanceDelegate(ref dotPolymeshObject_t pourBreak)
        {
            return DelegateProxy.Delegate.ExportSelectPourBreak(ref pourBreak);
        }

        protected int ModifyInstanceDelegate(ref dotPolymeshObject_t pourBreak)
        {
            return DelegateProxy.Delegate.ExportModifyPourBreak(ref pourBreak);
        }

    }
}
