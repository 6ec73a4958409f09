/*
 * Describes one part of an analysis cross-section and moves it to and from the native analysis
 * side. Its data is a type and subtype code, offsets, dimension fields, a hole flag, a material
 * and a point list. Insert and Select both flatten the object with DotAnalysisSubSection.ToStruct,
 * pass the struct to AnalysisDelegateProxy.Delegate and copy the reply back with FromStruct.
 * Select also passes the point list by reference so the native call can refill it, and then
 * reloads the material by its name. Insert needs AnalysisModelName to be set first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.InteropExtension;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("402A9AA0-C5A1-4619-B5D0-44F873A54344")]
    public sealed class AnalysisSubSection : AnalysisObject
    {
        #region subsection types & subtypes
        /// <summary>
        /// Main shape codes of a subsection. UNKNOWN_TYPE is zero, so a new instance whose _Type
        /// was never set reports UNKNOWN_TYPE.
        /// </summary>
        public enum AnalysisSubSectionTypeEnum
        {
            UNKNOWN_TYPE = 0,

            PL = 1,
            T = 2,
            T_MIRRORED = 3,
            I = 4,
            UNSYMMETRICAL_I = 5,
            L = 6,
            Z = 7,
            C = 8,
            P = 9,
            U = 8,
            D = 10,
            PD = 11,
            USER_DEFINED = 12,

            TWIN_L_1 = 13,
            TWIN_L_2 = 14,
            TWIN_U_1 = 15,
            TWIN_U_2 = 16
        }

        public enum AnalysisSubSectionSubTypeEnum
        {
            UNKNOWN_SUBTYPE = 0,

            // I
            I_HOT_ROLLED = 1001,
            I_WELDED_SYMMETRICAL = 1002,
            I_WELDED_UNSYMMETRICAL = 1003,
            I_WELDED_SYMMETRICAL2 = 1004,
            I_WELDED_UNSYMMETRICAL2 = 1005,

            // L
            L_HOT_ROLLED = 2001,
            L_COLD_ROLLED = 2002,

            // Z
            Z_COLD_ROLLED = 3001,

            // U
            U_HOT_ROLLED = 4001,
            U_COLD_ROLLED = 4002,

            // PL
            PL_DEFAULT = 5001,

            // D
            D_CIRCULAR = 6001,
            D_ELLIPTICAL = 6002,

            // PD
            PD_CIRCULAR = 7001,
            PD_ELLIPTICAL = 7002,
            PD_CIRCULAR_TAPERED = 7003,

            // P
            P_SQUARE = 8001,
            P_RECTANGULAR = 8002,
            P_ALTERING_HEIGHT = 8003,

            // C
            C_HOT_ROLLED = 9001,
            C_COLD_ROLLED = 9002,

            // T 
            T_HOT_ROLLED = 10001,
            T_PARAMETRIC = 10002,

            // HK 
            HK_SYMMETRICAL = 11001,
            HK_UNSYMMETRICAL = 11002,

            // HQ 
            HQ_CENTERED = 13001,
            HQ_NOT_CENTERED = 13002,

            // ZZ
            ZZ_SYMMETRICAL = 15001,
            ZZ_NOT_SYMMETRICAL = 15002,

            // CC
            CC_SYMMETRICAL = 16001,
            CC_NOT_SYMMETRICAL = 16002,

            // CW
            CW_SYMMETRICAL = 17001,
            CW_UNSYMMETRICAL = 17002,

            // CU
            CU_SYMMETRICAL = 18001,
            CU_NOT_SYMMETRICAL = 18002,

            // EB
            EB_SYMMETRICAL = 19001,
            EB_NOT_SYMMETRICAL = 19002,

            // BF
            BF_DEFAULT = 20001,

            // SPD
            SPD_CIRCULAR = 21001,
            SPD_ELLIPTICAL = 21002,
            SPD_CIRCULAR_TAPERED = 21003,

            // EC
            EC_SYMMETRICAL = 22001,
            EC_NOT_SYMMETRICAL = 22002,

            // ED
            ED_DEFAULT = 23001,

            // EE
            EE_DEFAULT = 24001,

            // EF
            EF_DEFAULT = 25001,

            // EZ
            EZ_DEFAULT = 26001,

            // EW
            EW_DEFAULT = 27001,

            // RCDL
            RCDL_SYMMETRICAL = 102001,
            RCDL_UNSYMMETRICAL = 102002,

            // RCXX
            RCXX_DEFAULT = 103001,

            // RCL
            RCL_DEFAULT = 104001,

            // RCDX
            RCDX_SYMMETRICAL = 105001,
            RCDX_UNSYMMETRICAL = 105002,
            RCDX_UNSYMMETRICAL2 = 105003,

            // RCX
            RCX_DEFAULT = 106001,

            COMPONENT_FIRST = 999001

        }
        #endregion
        
        /// <summary>
        /// Type, subtype and every geometry field default to zero, and nothing in this class checks
        /// them before they are sent to the native side.
        /// </summary>
        internal AnalysisSubSectionTypeEnum _Type;                          // Subsection type
        internal AnalysisSubSectionSubTypeEnum _SubType;                    // Subsection subtype
        internal double _OffsetY;                                           // Subsection offset y
        internal double _OffsetZ;                                           // Subsection offset z
        internal double _OffsetAngle;                                       // Subsection offset angle
        internal double _B;                                                 // Subsection width
        internal double _B1;                                                // Subsection width 1
        internal double _B2;                                                // Subsection width 2
        internal double _B3;                                                // Subsection width 3
        internal double _B4;                                                // Subsection width 4
        internal double _H;                                                 // Subsection height
        internal double _H1;                                                // Subsection height 1
        internal double _H2;                                                // Subsection height 2
        internal double _R1;                                                // Subsection radius 1
        internal double _R2;                                                // Subsection radius 2
        internal double _T1;                                                // Subsection thickness 1
        internal double _T2;                                                // Subsection thickness 2
        internal double _T3;                                                // Subsection thickness 3
        internal double _T4;                                                // Subsection thickness 4
        internal double _TW;                                                // Subsection web thickness
        internal double _TF;                                                // Subsection flange thickness
        internal bool _IsHole;                                              // Describes if subsection is hole or not
        /// <summary>
        /// Starts as an empty material. Select replaces it with a new instance loaded by name, so a
        /// reference taken before Select no longer belongs to this subsection afterwards.
        /// </summary>
        private AnalysisMaterial _Material = new AnalysisMaterial();        // Subsection material
        /// <summary>
        /// Starts as an empty list rather than null. Select passes it through the native call,
        /// which may refill it.
        /// </summary>
        internal List<Point> _Points = new List<Point>();                   // Cross-section points

        /// <summary>
        /// Pass-through accessors with no validation. The Points and Material setters keep the
        /// caller's objects themselves, so later changes the caller makes to those objects show up
        /// here.
        /// </summary>
        public double B { get => _B; set => _B = value; }
        public double B1 { get => _B1; set => _B1 = value; }
        public double B2 { get => _B2; set => _B2 = value; }
        public double B3 { get => _B3; set => _B3 = value; }
        public double B4 { get => _B4; set => _B4 = value; }
        public double H { get => _H; set => _H = value; }
        public double H1 { get => _H1; set => _H1 = value; }
        public double H2 { get => _H2; set => _H2 = value; }
        public bool IsHole { get => _IsHole; set => _IsHole = value; }
        public AnalysisMaterial Material { get => _Material; set => _Material = value; }
        public double OffsetAngle { get => _OffsetAngle; set => _OffsetAngle = value; }
        public double OffsetY { get => _OffsetY; set => _OffsetY = value; }
        public double OffsetZ { get => _OffsetZ; set => _OffsetZ = value; }
        public List<Point> Points { get => _Points; set => _Points = value; }
        public double R1 { get => _R1; set => _R1 = value; }
        public double R2 { get => _R2; set => _R2 = value; }
        public AnalysisSubSectionSubTypeEnum SubType { get => _SubType; set => _SubType = value; }
        public double T1 { get => _T1; set => _T1 = value; }
        public double T2 { get => _T2; set => _T2 = value; }
        public double T3 { get => _T3; set => _T3 = value; }
        public double T4 { get => _T4; set => _T4 = value; }
        public double TF { get => _TF; set => _TF = value; }
        public double TW { get => _TW; set => _TW = value; }
        public AnalysisSubSectionTypeEnum Type { get => _Type; set => _Type = value; }

        /// <summary>
        /// A null or empty AnalysisModelName throws here, before anything reaches the native side.
        /// </summary>
        internal void Insert()
        {
            if (string.IsNullOrEmpty(AnalysisModelName) == true)
            {
                throw new Exception("AnalysisModelName is not valid");
            }

            InsertInstance();
        }
        /// <summary>
        /// Reads the stored subsection back into this instance and then reloads its material. Any
        /// failure surfaces as an exception from SelectInstance.
        /// </summary>
        public override void Select()
        {
            SelectInstance();
        }

        private void InsertInstance()
        {
            DotAnalysisSubSection adSubSection = new DotAnalysisSubSection();
            List<dotPoint_t> points = new List<dotPoint_t>();
            // ToStruct fills the struct and builds the point list that the insert call takes
            // alongside it.
            adSubSection.ToStruct(this, ref points);
            // A result of zero or less counts as failure and throws, so the struct is copied back
            // only on success.
            if (AnalysisDelegateProxy.Delegate.ExportInsertAnalysisSubSection(ref adSubSection, points) <= 0)
            {
                throw new Exception("Insert AnalysisSubSection failed");
            }
            // Copies back what the native call wrote into the struct. Null is passed in place of
            // the point list here.
            adSubSection.FromStruct(this, null);
        }

        private void SelectInstance()
        {
            DotAnalysisSubSection adSubSection = new DotAnalysisSubSection();
            List<dotPoint_t> points = new List<dotPoint_t>();
            // The points are built first and then passed by reference, so the native side can
            // replace them with the stored ones.
            adSubSection.ToStruct(this, ref points);

            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisSubSection(ref adSubSection, ref points) <= 0)
            {
                throw new Exception("Select AnalysisSubSection failed");
            }
            // FromStruct receives the refreshed point list. CollectData runs last so that it reads
            // the material name as it stands after FromStruct.
            adSubSection.FromStruct(this, points);
            CollectData();
        }

        /// <summary>
        /// Keeps only the material name and builds a new AnalysisMaterial bound to this model. The
        /// new material is selected only when the name is not empty, so an unnamed material stays a
        /// blank instance. A null Material throws here when its name is read.
        /// </summary>
        private void CollectData()
        {
            // SubSection
            string materialName = _Material.Name;
            _Material = new AnalysisMaterial();
            _Material.AnalysisModelName = AnalysisModelName;
            _Material.Name = materialName;
            if (!string.IsNullOrEmpty(_Material.Name))
            {
                _Material.Select();
            }
        }
    }
}
