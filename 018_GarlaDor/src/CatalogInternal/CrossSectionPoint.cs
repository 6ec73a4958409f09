using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace GarlaDor.CatalogInternal {
    /// <summary>
    /// Cross sectional point according to Chamfer.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("c95154af-031e-48a2-afc0-25d755a318a8")]
    public sealed class CrossSectionPoint : GarlaDor.Geometry3d.Point {
        public CrossSectionPoint() {
            this.Chamfer = new GarlaDor.Model.Chamfer();
        }

        internal CrossSectionPoint(double X, double Y, double Z, GarlaDor.Model.Chamfer Chamfer) {
            this.Chamfer = Chamfer;
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }

        public GarlaDor.Model.Chamfer Chamfer { get; set; }

        /// <summary>
        /// Chamfer.X and Chamfer.Y are filled from the chamfer's own X and Y values.
        /// </summary>
        internal void ToStruct(ref dotCrossSectionPoint_t P) {
            P.Chamfer.Type = (int)Chamfer.Type;
            P.Chamfer.X = Chamfer.X;
            P.Chamfer.Y = Chamfer.Y;
            P.Point.ToStruct(this);
        }

        /// <summary>
        /// The chamfer sizes are written into the chamfer's X and Y, and then the point struct fills
        /// X, Y and Z. Chamfer must be non-null, which the internal constructor does not
        /// ensure.
        /// </summary>
        internal void FromStruct(dotCrossSectionPoint_t P) {
            Chamfer.Type = (GarlaDor.Model.Chamfer.ChamferTypeEnum)P.Chamfer.Type;
            Chamfer.X = P.Chamfer.X;
            Chamfer.Y = P.Chamfer.Y;
            P.Point.FromStruct(this);
        }
    }
}
