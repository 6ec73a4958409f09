/*
 * A FacetedBrep that also carries an array of normal vectors: the constructor passes vertices and
 * wires to the base and stores the normals array as given, and the property can be replaced later.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.Serialization.Formatters.Binary;

namespace GarlaDor.Geometry3d
{
    [Serializable]
    [ComVisible(false)]
    public class FacetedBrepWithNormals : FacetedBrep
    {
        public FacetedBrepWithNormals(Vector[] vertices, Int32[][] outerWires, IDictionary<Int32, Int32[][]> innerWires, Vector[] normals) : base(vertices, outerWires, innerWires)
        {
            this.Normals = normals;
        }

        public Vector[] Normals
        {
            get;
            set;
        }
    }
}
