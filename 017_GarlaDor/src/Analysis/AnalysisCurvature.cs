/*
 * Holds curvature as a radius and a radius direction vector. A new object has radius zero and a
 * fresh Vector, and the setters store values, including null, without checks.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("82787E33-A6BF-4E8F-BDB6-780F464BC850")]
    public sealed class AnalysisCurvature 
    {
        private double _Radius;
        private Vector _RadiusDirection = new Vector();

        public double Radius
        {
            get
            {
                return _Radius;
            }
            set
            {
                _Radius = value;
            }
        }
        public Vector RadiusDirection
        {
            get
            {
                return this._RadiusDirection;
            }
            set
            {
                this._RadiusDirection = value;
            }
        }

    }
}
