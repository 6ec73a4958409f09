/*
 * Represents a beam-type analysis bar whose data and related objects are read from the model
 * through an export delegate. Select checks the model name and ID, then copies this object into a
 * DotAnalysisBar struct that is passed by reference to ExportSelectAnalysisBar. On a positive
 * result the struct is applied back, and CollectData rebuilds the material, both end profiles, the
 * positions, the members and the design-parameter enumerator from the model. When positions are
 * added only through Add, Members holds one entry fewer than Positions. The internal Insert sends
 * the current state without collecting related data afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
    /// <summary>
    /// AutoDual exposes the class to COM with a dual interface, and the fixed Guid gives it a
    /// stable COM class identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2968F1FE-540A-4D24-8707-D3C97EA10A4C")]
    public sealed class AnalysisBar : AnalysisObject
    {
        /// <summary>
        /// Ten reference points with implicit values 0 to 9; CENTROID is 0, so it is also the
        /// default(CardinalPointEnum) value.
        /// </summary>
        public enum CardinalPointEnum
        {
            CARDINAL_POINT_CENTROID,
            CARDINAL_POINT_TOP_LEFT,
            CARDINAL_POINT_TOP_CENTER,
            CARDINAL_POINT_TOP_RIGHT,
            CARDINAL_POINT_MIDDLE_LEFT,
            CARDINAL_POINT_MIDDLE_CENTER,
            CARDINAL_POINT_MIDDLE_RIGHT,
            CARDINAL_POINT_BOTTOM_LEFT,
            CARDINAL_POINT_BOTTOM_CENTER,
            CARDINAL_POINT_BOTTOM_RIGHT
        }
        /// <summary>
        /// Every reference-type property starts as a fresh object or empty list, so Add and
        /// CollectData can read Name or call Clear without null checks. The type is fixed to beam
        /// and the cardinal point to the centroid.
        /// </summary>
        public AnalysisBar()
        {
            AnalysisType = AnalysisPart.AnalysisTypeEnum.ANALYSIS_TYPE_BEAM;
            CardinalPoint = CardinalPointEnum.CARDINAL_POINT_CENTROID;
            Material = new AnalysisMaterial();
            ProfileStart = new AnalysisCrossSection();
            ProfileEnd = new AnalysisCrossSection();
            Curvature = new AnalysisCurvature();
            Composite = new AnalysisCompositeBeam();
            AnalysisDesignCode = new AnalysisDesignCode();
            Label = new AnalysisLabel();
            Positions = new List<AnalysisPosition>();
            Members = new List<AnalysisMember>();
        }
        public AnalysisPart.AnalysisTypeEnum AnalysisType { get; set; }
        public CardinalPointEnum CardinalPoint { get; set; }
        public AnalysisMaterial Material { get; set; }
        public AnalysisCrossSection ProfileStart { get; set; }
        public AnalysisCrossSection ProfileEnd { get; set; }
        public AnalysisCurvature Curvature { get; set; }
        public AnalysisCompositeBeam Composite { get; set; }
        public AnalysisDesignCode AnalysisDesignCode { get; set; }
        public AnalysisLabel Label { get; set; }
        /// <summary>
        /// Filled by Add or rebuilt by Select; the setter accepts any list, including null, which
        /// would make Add and CollectData throw.
        /// </summary>
        public List<AnalysisPosition> Positions { get; set; }
        /// <summary>
        /// Kept in step with Positions: AddAnalysisPosition appends a member only from the second
        /// position on.
        /// </summary>
        public List<AnalysisMember> Members { get; set; }

        /// <summary>
        /// Both checks come before any export call, so an empty AnalysisModelName or an invalid ID
        /// raises an exception without touching the model; the lookup here is by ID only.
        /// </summary>
        public override void Select()
        {
            if (string.IsNullOrEmpty(this.AnalysisModelName))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            if (!this.ID.IsValid() )
            {
                throw new Exception("ID is not valid");
            }
            this.SelectInstance();
        }
        public void Modify()
        {
            throw new Exception("The method or operation is not implemented");
        }
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented");
        }
        /// <summary>
        /// Returns an enumerator over a copy of the current Positions list, so positions added
        /// later do not appear in it, though the position objects themselves are shared.
        /// </summary>
        public AnalysisObjectEnumerator GetPositions()
        {
            return this.CreatePositionEnumerator();
        }
        public AnalysisObjectEnumerator GetMembers()
        {
            return this.CreateMemberEnumerator();
        }
        /// <summary>
        /// Same as Add(position, null): the first position adds nothing to Members, and later ones
        /// each add a default AnalysisMember.
        /// </summary>
        public void Add(AnalysisPosition AnalysisPosition)
        {
            this.AddAnalysisPosition(AnalysisPosition, null);
        }
        /// <summary>
        /// The member is kept only when this is not the first position, so a member passed with the
        /// first position is dropped.
        /// </summary>
        public void Add(AnalysisPosition position, AnalysisMember member)
        {
            this.AddAnalysisPosition(position, member);
        }

        #region Internal Methods
        /// <summary>
        /// Unlike Select, only the model name is checked; a valid ID is not required.
        /// </summary>
        internal void Insert()
        {
            if (string.IsNullOrEmpty(this.AnalysisModelName))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            this.InsertInstance();
        }
        #endregion
        #region Private helper methods

        /// <summary>
        /// Copies this bar into the struct, passes it by reference, and on a positive result
        /// applies the struct back through FromStruct; a result of zero or less throws. CollectData
        /// is not called, so the related objects keep their local values.
        /// </summary>
        private void InsertInstance()
        {
            var DotObject = new DotAnalysisBar();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportInsertAnalysisBar(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
            else
            {
                throw new Exception("ExportInsertAnalysisBar failed");
            }
        }
        /// <summary>
        /// Same round trip as InsertInstance, but after a successful select CollectData replaces
        /// the related objects with the model's versions.
        /// </summary>
        private void SelectInstance()
        {
            var DotObject = new DotAnalysisBar();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisBar(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
                this.CollectData();
            }
            else
            {
                throw new Exception("ExportSelectAnalysisBar failed");
            }
        }
        private void ModifyInstance()
        {
            var DotObject = new DotAnalysisBar();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisBar(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
                this.CollectData();
            }
            else
            {
                throw new Exception("ExportModifyAnalysisBar failed");
            }
        }
        private void DeleteInstance()
        {
            var DotObject = new DotAnalysisBar();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisBar(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
                this.CollectData();
            }
            else
            {
                throw new Exception("ExportDeleteAnalysisBar failed");
            }
        }
        private AnalysisObjectEnumerator CreatePositionEnumerator()
        {
            ArrayList list = new ArrayList();

            foreach (var pos in this.Positions)
            {
                list.Add(pos);
            }

            return new AnalysisObjectEnumerator(list);
        }
        private AnalysisObjectEnumerator CreateMemberEnumerator()
        {
            ArrayList list = new ArrayList();

            foreach (var member in this.Members)
            {
                list.Add(member);
            }

            return new AnalysisObjectEnumerator(list);
        }
        /// <summary>
        /// Must run after FromStruct, because it reads Material.Name, ProfileStart.Name,
        /// ProfileEnd.Name, ID and FatherObjectID as FromStruct left them.
        /// </summary>
        private void CollectData()
        {
            #region Material
            // Only the name survives. The material is replaced by a new object tied to this model
            // and is selected only when the name is not empty, so an empty name leaves a default
            // AnalysisMaterial.
            var currentMaterial = Material.Name;
            this.Material = new AnalysisMaterial();
            Material.AnalysisModelName = AnalysisModelName;
            Material.Name = currentMaterial;
            if (!string.IsNullOrEmpty(this.Material.Name))
            {
                Material.Select();
            }
            #endregion

            #region Analysis cross-sections
            // Each end profile follows the same keep-the-name-and-reselect pattern. A bar with
            // profile names A and B gets two separately selected cross-sections, while an empty
            // name leaves a blank one.
            var currentSectionStart = ProfileStart.Name;
            this.ProfileStart = new AnalysisCrossSection();
            ProfileStart.AnalysisModelName = AnalysisModelName;
            ProfileStart.Name = currentSectionStart;
            if (!string.IsNullOrEmpty(this.ProfileStart.Name))
            {
                ProfileStart.Select();
            }
            var currentSectionEnd = this.ProfileEnd.Name;
            this.ProfileEnd = new AnalysisCrossSection();
            ProfileEnd.AnalysisModelName = AnalysisModelName;
            ProfileEnd.Name = currentSectionEnd;
            if (!string.IsNullOrEmpty(this.ProfileEnd.Name))
            {
                ProfileEnd.Select();
            }
            #endregion

            #region  Analysis bar positions
            // Positions are queried by type ANALYSIS_POSITION_BAR, with the part ID as the first
            // parent and this bar's ID as the second, matching the father IDs that
            // AddAnalysisPosition assigns.
            var enumeratorPositions = new AnalysisObjectEnumerator(
                AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_BAR,
                AnalysisModelName,
                this.FatherObjectID.ID,
                AnalysisObjectEnum.ANALYSIS_PART,
                this.ID.ID,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR,
                0, 0, 0);

            // Clearing first means any locally added positions are discarded and replaced by the
            // model's set.
            this.Positions.Clear();

            foreach (AnalysisPosition position in enumeratorPositions)
            {
                this.Positions.Add(position);
            }
            #endregion
            #region Analysis bar members
            // Members use the same two-parent filter as positions and likewise replace the local
            // list.
            var enumeratorMembers = new AnalysisObjectEnumerator(
                AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                AnalysisObjectEnum.ANALYSIS_MEMBER,
                AnalysisModelName,
                this.FatherObjectID.ID,
                AnalysisObjectEnum.ANALYSIS_PART,
                this.ID.ID,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR,
                0, 0, 0);

            this.Members.Clear();

            foreach (AnalysisMember member in enumeratorMembers)
            {
                this.Members.Add(member);
            }
            #endregion

            #region Update design code
            // Runs after the material is reselected, so the design code and the design-parameter
            // filter both use the material type just read; a default material supplies its default
            // type.
            AnalysisDesignCode.materialType = this.Material.MaterialType;
            AnalysisDesignCode.DesignParameters = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER,
                this.AnalysisModelName,
                this.ID.ID,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR,0,0,
                (int)this.Material.MaterialType);

            #endregion
        }
        /// <summary>
        /// Stamps the position with the bar-position type, the bar's parent as first father and the
        /// bar itself as second father before storing it. For example, adding P1, P2 and P3 yields
        /// three positions and two members, the first member coming with P2.
        /// </summary>
        private void AddAnalysisPosition( AnalysisPosition position, AnalysisMember member)
        {
            position.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_BAR;
            position.FatherObjectID = this.FatherObjectID;
            position.FatherObject2ID = this.ID;
            this.Positions.Add(position);
            if (Positions.Count > 1)
            {
                // A null member is replaced by a new default, so this path never stores null in
                // Members.
                this.Members.Add(member ?? new AnalysisMember());
            }
        }
        #endregion
    }
}
