/*
 * Plain data holder for a composite beam's slab, rib and stud settings, with no logic beyond
 * storing values. A new object has Composite false, an empty SlabMaterial, every numeric field at
 * zero and RibDirection set to a new Vector.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6DEAEFDA-8E85-42AF-A335-45B956B88857")]
    public sealed class AnalysisCompositeBeam 
    {
        /// <summary>
        /// Each property below reads or writes its backing field without validation, so negative
        /// sizes or a null RibDirection are stored as given.
        /// </summary>
        private bool _Composite;
        /// <summary>
        /// Starts as an empty string rather than null, so reading SlabMaterial on a new object
        /// gives a string.
        /// </summary>
        private string _SlabMaterial = "";
        private double _SlabThickness;
        private double _SlabWidthLeft;
        private double _SlabWidthRight;
        private double _ConcreteStrength;
        private double _RibHeight;
        private double _RibWidth;
        /// <summary>
        /// Initialised so RibDirection is not null on a new object. The getter returns this same
        /// Vector, so changing its components through the getter changes this object.
        /// </summary>
        private Vector _RibDirection = new Vector();
        private double _StudDiameter;
        private double _StudLength;

        /// <summary>
        /// Stored independently of the slab, rib and stud fields; nothing here clears or checks
        /// them when it is false.
        /// </summary>
        public bool Composite
        {
            get
            {
                return _Composite;
            }
            set
            {
                _Composite = value;
            }
        }
        public string SlabMaterial
        {
            get
            {
                return _SlabMaterial;
            }
            set
            {
                _SlabMaterial = value;
            }
        }
        public double SlabThickness
        {
            get
            {
                return _SlabThickness;
            }
            set
            {
                _SlabThickness = value;
            }
        }
        public double SlabWidthLeft
        {
            get
            {
                return _SlabWidthLeft;
            }
            set
            {
                _SlabWidthLeft = value;
            }
        }
        public double SlabWidthRight
        {
            get
            {
                return _SlabWidthRight;
            }
            set
            {
                _SlabWidthRight = value;
            }
        }
        public double ConcreteStrength
        {
            get
            {
                return _ConcreteStrength;
            }
            set
            {
                _ConcreteStrength = value;
            }
        }
        public double RibHeight
        {
            get
            {
                return _RibHeight;
            }
            set
            {
                _RibHeight = value;
            }
        }
        public double RibWidth
        {
            get
            {
                return _RibWidth;
            }
            set
            {
                _RibWidth = value;
            }
        }
        public Vector RibDirection
        {
            get
            {
                return _RibDirection;
            }
            set
            {
                _RibDirection = value;
            }
        }
        public double StudDiameter
        {
            get
            {
                return _StudDiameter;
            }
            set
            {
                _StudDiameter = value;
            }
        }
        public double StudLength
        {
            get
            {
                return _StudLength;
            }
            set
            {
                _StudLength = value;
            }
        }
    }
}
