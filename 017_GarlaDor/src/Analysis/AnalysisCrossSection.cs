/*
 * Represents a cross-section in an analysis model, holding section properties and a list of
 * sub-sections, and reads or writes it through the export delegate. Insert first inserts each
 * sub-section and then sends this object in a DotAnalysisCrossSection struct. Select looks the
 * section up by ID or by name, applies the result and reloads the sub-sections from the model.
 * Insert, Select and Delete each require a non-empty AnalysisModelName first. GetCrossSectionGroup
 * returns the objects of the cross-section-group type found under this section's ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Model;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7B90FFCB-EF28-4355-ABCF-CDF8D80B0EFC")]
    public sealed class AnalysisCrossSection : AnalysisObject
    {
        /// <summary>
        /// Not null unless a caller assigns null through AnalysisSubSections; CollectData clears
        /// and refills this same list object, including a list a caller assigned.
        /// </summary>
        private List<AnalysisSubSection> analysisSubSections = new List<AnalysisSubSection>();
        /// <summary>
        /// Every numeric property starts at zero, Name at an empty string and Calculated at false.
        /// </summary>
        public AnalysisCrossSection()
        {
            Name = "";
            Calculated = false;
            A = .0;
            Iyy = .0;
            Izz = .0;
            It = .0;
            Iy = .0;
            Iz = .0;
            Wyy = .0;
            Wzz = .0;
            Wplyy = .0;
            Wplzz = .0;
            Avy = .0;
            Avz = .0;
            Iw = .0;
            G = .0;
        }
        public string Name { get; set; }
        public bool Calculated { get; set; }
        public double A { get; set; }
        public double Iyy { get; set; }
        public double Izz { get; set; }
        public double It { get; set; }
        public double Iy { get; set; }
        public double Iz { get; set; }
        public double Wyy { get; set; }
        public double Wzz { get; set; }
        public double Wplyy { get; set; }
        public double Wplzz { get; set; }
        public double Avy { get; set; }
        public double Avz { get; set; }
        public double Iw { get; set; }
        public double G { get; set; }

        public List<AnalysisSubSection> AnalysisSubSections
        {
            get
            {
                return analysisSubSections;
            }
            // The model name is copied to each sub-section only at assignment time, so a later
            // change to AnalysisModelName does not reach them. Assigning null throws a
            // NullReferenceException in the loop.
            set
            {
                analysisSubSections = value;
                foreach (var subSection in analysisSubSections)
                {
                    subSection.AnalysisModelName = AnalysisModelName;
                }
            }
        }
        /// <summary>
        /// Requires a model name only; the sub-sections are inserted before the section itself.
        /// </summary>
        public void Insert()
        {
            if (string.IsNullOrEmpty(this.AnalysisModelName))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            InsertInstance();
        }
        public override void Select()
        {
            if (string.IsNullOrEmpty(this.AnalysisModelName))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            // Either a valid ID or a non-empty Name is enough, so a section can be looked up by
            // name alone; this throws only when both are missing.
            if ((!this.ID.IsValid()) && string.IsNullOrEmpty(this.Name))
            {
                throw new Exception("Neither ID nor name is valid");
            }
            SelectInstance();
        }
        /// <summary>
        /// Deletion needs a valid ID, and a name alone is not accepted, unlike Select.
        /// </summary>
        public void Delete()
        {
            if (string.IsNullOrEmpty(this.AnalysisModelName))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            if (!this.ID.IsValid())
            {
                throw new Exception("Section ID is not valid");
            }
            DeleteInstance();
        }

        /// <summary>
        /// Builds a new list on each call and makes no model-name check. Each enumerated object is
        /// cast to AnalysisCrossSection by the foreach, so an object of another type would throw
        /// InvalidCastException.
        /// </summary>
        public List<AnalysisCrossSection> GetCrossSectionGroup()
        {
            List<AnalysisCrossSection> crossSections = new List<AnalysisCrossSection>();
            foreach (AnalysisCrossSection crossSection in new AnalysisObjectEnumerator(
                AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION_GROUP,
                this.AnalysisModelName,
                this.ID.ID,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION,
                0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0))
            {
                crossSections.Add(crossSection);
            }
            return crossSections;
        }
        #region private helper methods

        /// <summary>
        /// Sub-sections go first through InsertData, then this section is exported; a result of
        /// zero or less throws.
        /// </summary>
        private void InsertInstance()
        {
            InsertData();
            var DotObject = new DotAnalysisCrossSection();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportInsertAnalysisCrossSection(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
                return;
            }
            else
            {
                throw new Exception("Insert AnalysisCrossSection failed");
            }
        }
        private void SelectInstance()
        {

            var DotObject = new DotAnalysisCrossSection();
            // The caller's name is saved before the round trip so it can be restored if the export
            // returns an empty name. For example, with Name "S1" and no valid ID, if FromStruct
            // leaves Name empty it is set back to "S1".
            string callerName = this.Name;
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisCrossSection(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
                // CollectData runs before the name is restored and filters only by ID, so this
                // order does not change which sub-sections are found.
                CollectData();
                if (this.Name == string.Empty && callerName != string.Empty)
                {
                    Name = callerName;
                }
            }
            else
            {
                throw new Exception("ExportSelectAnalysisCrossSection failed");
            }
        }
        /// <summary>
        /// A result of zero or less returns without an exception and FromStruct is not called,
        /// unlike insert and select, which throw.
        /// </summary>
        private void DeleteInstance()
        {
            var DotObject = new DotAnalysisCrossSection();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisCrossSection(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
        }
        /// <summary>
        /// Calls Insert on every sub-section in list order; a null list is skipped.
        /// </summary>
        private void InsertData()
        {
            if (analysisSubSections != null)
            {
                foreach (AnalysisSubSection section in analysisSubSections)
                {
                    section.Insert();
                }
            }
        }
        /// <summary>
        /// Replaces the local sub-sections with those the model holds under this section's ID,
        /// found by type ANALYSIS_SUB_SECTION with a cross-section parent.
        /// </summary>
        private void CollectData()
        {
            analysisSubSections.Clear();
            #region  cross-section's sub-sections
            foreach (AnalysisSubSection subSection in new AnalysisObjectEnumerator(
                AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_SUB_SECTION,
                this.AnalysisModelName,
                this.ID.ID,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION,
                0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0))
            {
                analysisSubSections.Add(subSection);
            }
            #endregion
        }
        #endregion
    }
}
