/*
 * Holds analysis-model settings and analysis objects as COM-visible property bags, and sends them
 * to or loads them from the delegate behind Remoting.AnalysisDelegateProxy. Every operation makes
 * the same round trip. An entry point checks the model name or ID. A private *Instance method then
 * copies the object into a GarlaDor.AnalysisInternal Dot* struct with ToStruct and passes that
 * struct by ref to an Export call. It throws if the call returns zero or less, and otherwise
 * copies the struct back with FromStruct. The three property classes get the model name as an
 * argument, while AnalysisNode and AnalysisNodeLink inherit name, ID and parent links from
 * AnalysisObject.
 */
namespace GarlaDor.Analysis {
    using System.Runtime.InteropServices;

    /// <summary>
    /// AutoDual makes COM build a dual interface from the public members, and the Guid fixes the
    /// class's COM identity, so renaming, reordering or removing public members or changing the
    /// Guid changes what COM clients bind to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0912520C-2E55-44F5-85B7-0492288A8CDF")]
    public sealed class AnalysisModelOutputProperties {
        /// <summary>
        /// Written by Modify and Select before their empty check, so a call rejected for an empty
        /// name still overwrites the name stored from an earlier call.
        /// </summary>
        internal string _AnalysisModelName = "";
        private bool _OutputJointCoordinates = false;
        private bool _OutputMemberInformation = false;
        private bool _OutputElementInformation = false;
        private bool _OutputMemberProperties = false;
        private bool _OutputMaterialProperties = false;
        private bool _OutputSupportInformation = false;
        private bool _OutputJointDisplacements = false;
        /// <summary>
        /// Member forces and support reactions are the only output switches that start as true;
        /// every other flag starts false.
        /// </summary>
        private bool _OutputMemberForces = true;
        private bool _OutputAnalysisResults = false;
        private bool _OutputMemberSectionForces = false;
        private bool _OutputMemberStresses = false;
        private bool _OutputElementJointStresses = false;
        private bool _OutputElementForces = false;
        private bool _OutputElementJointStressesSolid = false;
        private bool _OutputModeShapes = false;
        private bool _OutputSupportReactions = true;
        private bool _OutputEntireSteelTable = false;
        private bool _OutputStoryDrift = false;
        public bool OutputJointCoordinates { get => _OutputJointCoordinates; set => _OutputJointCoordinates = value; }
        public bool OutputMemberInformation { get => _OutputMemberInformation; set => _OutputMemberInformation = value; }
        public bool OutputElementInformation { get => _OutputElementInformation; set => _OutputElementInformation = value; }
        public bool OutputMemberProperties { get => _OutputMemberProperties; set => _OutputMemberProperties = value; }
        public bool OutputMaterialProperties { get => _OutputMaterialProperties; set => _OutputMaterialProperties = value; }
        public bool OutputSupportInformation { get => _OutputSupportInformation; set => _OutputSupportInformation = value; }
        public bool OutputJointDisplacements { get => _OutputJointDisplacements; set => _OutputJointDisplacements = value; }
        public bool OutputMemberForces { get => _OutputMemberForces; set => _OutputMemberForces = value; }
        public bool OutputAnalysisResults { get => _OutputAnalysisResults; set => _OutputAnalysisResults = value; }
        public bool OutputMemberSectionForces { get => _OutputMemberSectionForces; set => _OutputMemberSectionForces = value; }
        public bool OutputMemberStresses { get => _OutputMemberStresses; set => _OutputMemberStresses = value; }
        public bool OutputElementJointStresses { get => _OutputElementJointStresses; set => _OutputElementJointStresses = value; }
        public bool OutputElementForces { get => _OutputElementForces; set => _OutputElementForces = value; }
        public bool OutputElementJointStressesSolid { get => _OutputElementJointStressesSolid; set => _OutputElementJointStressesSolid = value; }
        public bool OutputModeShapes { get => _OutputModeShapes; set => _OutputModeShapes = value; }
        public bool OutputSupportReactions { get => _OutputSupportReactions; set => _OutputSupportReactions = value; }
        public bool OutputEntireSteelTable { get => _OutputEntireSteelTable; set => _OutputEntireSteelTable = value; }
        public bool OutputStoryDrift { get => _OutputStoryDrift; set => _OutputStoryDrift = value; }
        /// <summary>
        /// Stores the name, rejects an exact empty string and then pushes the current flags. A null
        /// name fails inside Equals with a NullReferenceException instead of this message, and a
        /// name of only spaces passes the check.
        /// </summary>
        internal void Modify(string AnalysisModelName) {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals("")) { throw new System.Exception("AnalysisModelName is not valid"); }
            ModifyInstance();
        }
        /// <summary>
        /// Select sends the current flags too, because SelectInstance calls ToStruct before the
        /// export. The fields reflect the loaded settings only after FromStruct copies the struct
        /// back.
        /// </summary>
        internal void Select(string AnalysisModelName) {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals("")) { throw new System.Exception("AnalysisModelName is not valid"); }
            SelectInstance();
        }
        /// <summary>
        /// Exports the flags as a struct and then copies the struct back into this object, so any
        /// value the export call rewrites shows up in the properties afterwards. On a return of
        /// zero or less it throws before FromStruct, and the object keeps the values it had before
        /// the call.
        /// </summary>
        private void ModifyInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties lData = new GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModelOutputProperties(ref lData) <= 0) { throw new System.Exception("ExportModifyAnalysisModelOutputProperties failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Same round trip as ModifyInstance with the select export; a failed select throws and
        /// leaves the current field values untouched.
        /// </summary>
        private void SelectInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties lData = new GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelOutputProperties(ref lData) <= 0) { throw new System.Exception("ExportSelectAnalysisModelOutputProperties failed"); }
            lData.FromStruct(this);
        }
    }
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0A250CB4-0AE9-4E1A-B663-946B29F7D736")]
    public sealed class AnalysisModelSeismicProperties {
        internal string _AnalysisModelName = "";
        /// <summary>
        /// All three lists start empty, so a fresh instance exports empty lists rather than null.
        /// </summary>
        private System.Collections.Generic.List<double> _SeismicParameters = new System.Collections.Generic.List<double>();
        private bool _SeismicIncludeSelfWeightMass = false;
        private System.Collections.Generic.List<Identifier> _SeismicMassLoadGroupIds = new System.Collections.Generic.List<Identifier>();
        private System.Collections.Generic.List<double> _SeismicMassLoadGroupFactors = new System.Collections.Generic.List<double>();
        /// <summary>
        /// The getters hand out the stored list objects themselves, so adding to a returned list
        /// changes what the next ToStruct sends. The setters replace the list reference outright,
        /// and null is accepted as any other value.
        /// </summary>
        public System.Collections.Generic.List<double> SeismicParameters { get => _SeismicParameters; set => _SeismicParameters = value; }
        public bool SeismicIncludeSelfWeightMass { get => _SeismicIncludeSelfWeightMass; set => _SeismicIncludeSelfWeightMass = value; }
        public System.Collections.Generic.List<Identifier> SeismicMassLoadGroupIds { get => _SeismicMassLoadGroupIds; set => _SeismicMassLoadGroupIds = value; }
        public System.Collections.Generic.List<double> SeismicMassLoadGroupFactors { get => _SeismicMassLoadGroupFactors; set => _SeismicMassLoadGroupFactors = value; }
        /// <summary>
        /// Same rules as the other property classes: the name is stored first, only an exact empty
        /// string is rejected, and the instance is then pushed through the modify export.
        /// </summary>
        internal void Modify(string AnalysisModelName) {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals("")) { throw new System.Exception("AnalysisModelName is not valid"); }
            ModifyInstance();
        }
        /// <summary>
        /// Sends the current values and loads the stored seismic settings back into the fields
        /// through FromStruct.
        /// </summary>
        internal void Select(string AnalysisModelName) {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals("")) { throw new System.Exception("AnalysisModelName is not valid"); }
            SelectInstance();
        }
        /// <summary>
        /// Converts to DotAnalysisModelSeismicProperties, calls the modify export and copies the
        /// struct back; a result of zero or less throws before the copy-back.
        /// </summary>
        private void ModifyInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties lData = new GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModelSeismicProperties(ref lData) <= 0) { throw new System.Exception("ExportModifyAnalysisModelSeismicProperties failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Select round trip for the seismic struct; on failure the exception leaves the lists as
        /// they were before the call.
        /// </summary>
        private void SelectInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties lData = new GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelSeismicProperties(ref lData) <= 0) { throw new System.Exception("ExportSelectAnalysisModelSeismicProperties failed"); }
            lData.FromStruct(this);
        }
    }
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8AAAD95E-ACFF-4CB2-A3A9-B9C45C81FBD1")]
    public sealed class AnalysisModelSpectrumProperties {
        internal string _AnalysisModelName = "";
        /// <summary>
        /// A fresh instance starts with a mode count of 6, a combination code of 1, a type code of
        /// 1 and an interpolation code of 0. These values are exported as they stand if the caller
        /// changes nothing.
        /// </summary>
        private int _SpectrumModeCount = 6;
        private int _SpectrumCombination = 1;
        private int _SpectrumType = 1;
        private int _SpectrumInterpolation = 0;
        /// <summary>
        /// All three direction switches start off, so a fresh instance sends no enabled direction
        /// until the caller sets at least one.
        /// </summary>
        private bool _SpectrumXdirectionEnable = false;
        private bool _SpectrumYdirectionEnable = false;
        private bool _SpectrumZdirectionEnable = false;
        private int _SpectrumDampingType = 0;
        private bool _SpectrumMissingMassEnable = false;
        private bool _SpectrumModalDampingRatioEnable = false;
        private double _SpectrumXdirection = 0;
        private double _SpectrumYdirection = 0;
        private double _SpectrumZdirection = 0;
        private double _SpectrumDampingFactor = 0;
        /// <summary>
        /// The scale is the only double here that starts at 1.0; every other double field starts at
        /// 0.
        /// </summary>
        private double _SpectrumScale = 1.0;
        private double _SpectrumMissingMass = 0;
        private double _SpectrumASCEf1 = 0;
        private double _SpectrumASCEf2 = 0;
        private double _SpectrumMinimumDampingRatio = 0;
        private double _SpectrumMaximumDampingRatio = 0;
        /// <summary>
        /// These list fields start as empty lists, so a new instance never sends a null list unless
        /// a caller assigns one through a setter.
        /// </summary>
        private System.Collections.Generic.List<double> _SpectrumPeriod = new System.Collections.Generic.List<double>();
        private System.Collections.Generic.List<double> _SpectrumAcceleration = new System.Collections.Generic.List<double>();
        private System.Collections.Generic.List<double> _SpectrumModalDampingRatio = new System.Collections.Generic.List<double>();
        private System.Collections.Generic.List<Identifier> _SpectrumDampingPointId = new System.Collections.Generic.List<Identifier>();
        private System.Collections.Generic.List<double> _SpectrumCompositeDampingRatioX = new System.Collections.Generic.List<double>();
        private System.Collections.Generic.List<double> _SpectrumCompositeDampingRatioY = new System.Collections.Generic.List<double>();
        private System.Collections.Generic.List<double> _SpectrumCompositeDampingRatioZ = new System.Collections.Generic.List<double>();
        public int SpectrumModeCount { get => _SpectrumModeCount; set => _SpectrumModeCount = value; }
        public int SpectrumCombination { get => _SpectrumCombination; set => _SpectrumCombination = value; }
        public int SpectrumType { get => _SpectrumType; set => _SpectrumType = value; }
        public int SpectrumInterpolation { get => _SpectrumInterpolation; set => _SpectrumInterpolation = value; }
        public bool SpectrumXdirectionEnable { get => _SpectrumXdirectionEnable; set => _SpectrumXdirectionEnable = value; }
        public bool SpectrumYdirectionEnable { get => _SpectrumYdirectionEnable; set => _SpectrumYdirectionEnable = value; }
        public bool SpectrumZdirectionEnable { get => _SpectrumZdirectionEnable; set => _SpectrumZdirectionEnable = value; }
        public int SpectrumDampingType { get => _SpectrumDampingType; set => _SpectrumDampingType = value; }
        public bool SpectrumMissingMassEnable { get => _SpectrumMissingMassEnable; set => _SpectrumMissingMassEnable = value; }
        public bool SpectrumModalDampingRatioEnable { get => _SpectrumModalDampingRatioEnable; set => _SpectrumModalDampingRatioEnable = value; }
        public double SpectrumXdirection { get => _SpectrumXdirection; set => _SpectrumXdirection = value; }
        public double SpectrumYdirection { get => _SpectrumYdirection; set => _SpectrumYdirection = value; }
        public double SpectrumZdirection { get => _SpectrumZdirection; set => _SpectrumZdirection = value; }
        public double SpectrumDampingFactor { get => _SpectrumDampingFactor; set => _SpectrumDampingFactor = value; }
        public double SpectrumScale { get => _SpectrumScale; set => _SpectrumScale = value; }
        public double SpectrumMissingMass { get => _SpectrumMissingMass; set => _SpectrumMissingMass = value; }
        public double SpectrumASCEf1 { get => _SpectrumASCEf1; set => _SpectrumASCEf1 = value; }
        public double SpectrumASCEf2 { get => _SpectrumASCEf2; set => _SpectrumASCEf2 = value; }
        public double SpectrumMinimumDampingRatio { get => _SpectrumMinimumDampingRatio; set => _SpectrumMinimumDampingRatio = value; }
        public double SpectrumMaximumDampingRatio { get => _SpectrumMaximumDampingRatio; set => _SpectrumMaximumDampingRatio = value; }
        public System.Collections.Generic.List<double> SpectrumPeriod { get => _SpectrumPeriod; set => _SpectrumPeriod = value; }
        public System.Collections.Generic.List<double> SpectrumAcceleration { get => _SpectrumAcceleration; set => _SpectrumAcceleration = value; }
        public System.Collections.Generic.List<double> SpectrumModalDampingRatio { get => _SpectrumModalDampingRatio; set => _SpectrumModalDampingRatio = value; }
        /// <summary>
        /// The public name ends in ID while the field ends in Id. Because of AutoDual, the property
        /// name is part of the COM interface, so renaming it changes what COM clients see.
        /// </summary>
        public System.Collections.Generic.List<Identifier> SpectrumDampingPointID { get => _SpectrumDampingPointId; set => _SpectrumDampingPointId = value; }
        public System.Collections.Generic.List<double> SpectrumCompositeDampingRatioX { get => _SpectrumCompositeDampingRatioX; set => _SpectrumCompositeDampingRatioX = value; }
        public System.Collections.Generic.List<double> SpectrumCompositeDampingRatioY { get => _SpectrumCompositeDampingRatioY; set => _SpectrumCompositeDampingRatioY = value; }
        public System.Collections.Generic.List<double> SpectrumCompositeDampingRatioZ { get => _SpectrumCompositeDampingRatioZ; set => _SpectrumCompositeDampingRatioZ = value; }
        /// <summary>
        /// The name is stored before validation, so an empty name is kept in _AnalysisModelName
        /// even though the call throws.
        /// </summary>
        internal void Modify(string AnalysisModelName) {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals("")) { throw new System.Exception("AnalysisModelName is not valid"); }
            ModifyInstance();
        }
        /// <summary>
        /// Sends the current spectrum values and then overwrites the fields from the struct the
        /// select export returns.
        /// </summary>
        internal void Select(string AnalysisModelName) {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals("")) { throw new System.Exception("AnalysisModelName is not valid"); }
            SelectInstance();
        }
        /// <summary>
        /// Modify round trip for the spectrum struct; a result of zero or less throws before
        /// FromStruct, so no field changes on failure.
        /// </summary>
        private void ModifyInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties lData = new GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModelSpectrumProperties(ref lData) <= 0) { throw new System.Exception("ExportModifyAnalysisModelSpectrumProperties failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Select round trip; list properties may point to different list contents after
        /// FromStruct, depending on how it fills them.
        /// </summary>
        private void SelectInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties lData = new GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelSpectrumProperties(ref lData) <= 0) { throw new System.Exception("ExportSelectAnalysisModelSpectrumProperties failed"); }
            lData.FromStruct(this);
        }
    }
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F8997A9F-73D8-4FD0-A4DD-7CB2FDC1CC42")]
    public sealed class AnalysisNode : AnalysisObject {
        public GarlaDor.Geometry3d.CoordinateSystem CoordinateSystem { get; set; }
        public bool IsUserNode { get; set; }
        public bool IsUserSupport { get; set; }
        public AnalysisLabel Label { get; set; }
        public GarlaDor.Geometry3d.Vector Position { get; set; }
        public AnalysisSupport Support { get; set; }
        /// <summary>
        /// Sets the object type and creates every reference-typed member, so ToStruct has a
        /// non-null coordinate system, label, position and support to read. Both user flags start
        /// false, unlike AnalysisNodeLink, whose user flags start true.
        /// </summary>
        public AnalysisNode() {
            AnalysisObjectType = AnalysisObjectEnum.ANALYSIS_NODE;
            CoordinateSystem = new GarlaDor.Geometry3d.CoordinateSystem();
            Label = new AnalysisLabel();
            Position = new GarlaDor.Geometry3d.Vector();
            Support = new AnalysisSupport();
            IsUserNode = false;
            IsUserSupport = false;
        }
        /// <summary>
        /// Insert only needs a model name: it uses IsNullOrEmpty, so null and empty both raise this
        /// message, and no ID check is made before the insert.
        /// </summary>
        public void Insert() {
            if (string.IsNullOrEmpty(AnalysisModelName)) { throw new System.Exception("AnalysisModelName is not valid"); }
            InsertInstance();
        }
        /// <summary>
        /// Select, Modify and Delete each need a valid ID, and each throws before any export call
        /// when it is missing.
        /// </summary>
        public override void Select() {
            if (!ID.IsValid()) { throw new System.Exception("ID is not valid"); }
            SelectInstance();
        }
        public void Modify() {
            if (!ID.IsValid()) { throw new System.Exception("ID is not valid"); }
            ModifyInstance();
        }
        public void Delete() {
            if (!ID.IsValid()) { throw new System.Exception("ID is not valid"); }
            DeleteInstance();
        }
        /// <summary>
        /// Builds an enumerator of kind ANALYSIS_PARTS_BY_NODE over ANALYSIS_PART objects, keyed by
        /// this node's model name and raw ID.ID. The second filter pair stays ANALYSIS_NOT_DEFINED
        /// with zeros. No ID check is made here.
        /// </summary>
        public AnalysisObjectEnumerator GetAnalysisParts() {
            return new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ANALYSIS_PARTS_BY_NODE, AnalysisObjectEnum.ANALYSIS_PART, AnalysisModelName, ID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0);
        }
        /// <summary>
        /// Same pattern as GetAnalysisParts with kind ANALYSIS_NODELINKS_BY_NODE, yielding
        /// ANALYSIS_NODE_LINK objects that reference this node.
        /// </summary>
        public AnalysisObjectEnumerator GetAnalysisNodeLinks() {
            return new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ANALYSIS_NODELINKS_BY_NODE, AnalysisObjectEnum.ANALYSIS_NODE_LINK, AnalysisModelName, ID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0);
        }
        /// <summary>
        /// Sends the node to the insert export and copies the struct back, so the node reflects the
        /// result of the insert on success.
        /// </summary>
        private void InsertInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNode lData = new GarlaDor.AnalysisInternal.DotAnalysisNode();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportInsertAnalysisNode(ref lData) <= 0) { throw new System.Exception("ExportInsertAnalysisNode failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Loads the stored node into this object; the ID check in Select has already run.
        /// </summary>
        private void SelectInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNode lData = new GarlaDor.AnalysisInternal.DotAnalysisNode();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisNode(ref lData) <= 0) { throw new System.Exception("ExportSelectAnalysisNode failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Pushes all node fields through the modify export and reloads them from the returned
        /// struct.
        /// </summary>
        private void ModifyInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNode lData = new GarlaDor.AnalysisInternal.DotAnalysisNode();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisNode(ref lData) <= 0) { throw new System.Exception("ExportModifyAnalysisNode failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Even a delete copies the struct back through FromStruct after the export succeeds, so
        /// the object's fields may change after deletion.
        /// </summary>
        private void DeleteInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNode lData = new GarlaDor.AnalysisInternal.DotAnalysisNode();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisNode(ref lData) <= 0) { throw new System.Exception("ExportDeleteAnalysisNode failed"); }
            lData.FromStruct(this);
        }
    }
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("89366724-897D-4989-8E9D-103DA5F5CF76")]
    public sealed class AnalysisNodeLink : AnalysisObject {
        public GarlaDor.Geometry3d.CoordinateSystem CoordinateSystem { get; set; }
        public AnalysisNode StartNode { get; set; }
        public AnalysisNode EndNode { get; set; }
        public AnalysisConnectivity StartConnectivity { get; set; }
        public AnalysisConnectivity EndConnectivity { get; set; }
        public bool Disabled { get; set; }
        public bool IsUserNodeLink { get; set; }
        public bool IsUserConnectivity { get; set; }
        public System.Collections.Generic.List<Identifier> OwnerPartIDs { get; set; }
        /// <summary>
        /// Both end nodes start as fresh AnalysisNode objects, so Insert fails on the node ID
        /// checks until the caller supplies nodes with valid IDs. The user flags start true and the
        /// link starts enabled.
        /// </summary>
        public AnalysisNodeLink() {
            AnalysisObjectType = AnalysisObjectEnum.ANALYSIS_NODE_LINK;
            CoordinateSystem = new GarlaDor.Geometry3d.CoordinateSystem();
            StartNode = new AnalysisNode();
            EndNode = new AnalysisNode();
            StartConnectivity = new AnalysisConnectivity();
            EndConnectivity = new AnalysisConnectivity();
            Disabled = false;
            IsUserNodeLink = true;
            IsUserConnectivity = true;
            OwnerPartIDs = new System.Collections.Generic.List<Identifier>();
        }
        /// <summary>
        /// Checks are made in a fixed order of model name, start node ID and end node ID, and the
        /// first failure decides the message.
        /// </summary>
        public void Insert() {
            if (string.IsNullOrEmpty(AnalysisModelName)) { throw new System.Exception("AnalysisModelName is not valid"); }
            if (!StartNode.ID.IsValid()) { throw new System.Exception("StartNodeID is not valid"); }
            if (!EndNode.ID.IsValid()) { throw new System.Exception("EndNodeID is not valid"); }
            InsertInstance();
        }
        /// <summary>
        /// Requires this link's ID; the end nodes are checked later, inside CollectData.
        /// </summary>
        public override void Select() {
            if (!ID.IsValid()) { throw new System.Exception("ID is not valid"); }
            SelectInstance();
        }
        public void Modify() {
            if (!ID.IsValid()) { throw new System.Exception("ID is not valid"); }
            ModifyInstance();
        }
        public void Delete() {
            if (!ID.IsValid()) { throw new System.Exception("ID is not valid"); }
            DeleteInstance();
        }
        /// <summary>
        /// Insert round trip for the link struct; nothing is sent when any of the three checks in
        /// Insert failed.
        /// </summary>
        private void InsertInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNodeLink lData = new GarlaDor.AnalysisInternal.DotAnalysisNodeLink();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportInsertAnalysisNodeLink(ref lData) <= 0) { throw new System.Exception("ExportInsertAnalysisNodeLink failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// CollectData runs only after FromStruct, so the end-node selects use the node objects as
        /// they stand once the link data has been copied back. If a node select throws, the link's
        /// own fields are already updated.
        /// </summary>
        private void SelectInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNodeLink lData = new GarlaDor.AnalysisInternal.DotAnalysisNodeLink();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisNodeLink(ref lData) <= 0) { throw new System.Exception("ExportSelectAnalysisNodeLink failed"); }
            lData.FromStruct(this);
            CollectData();
        }
        /// <summary>
        /// Modify sends the end-node objects as part of the struct but does not reload them
        /// afterwards, unlike Select.
        /// </summary>
        private void ModifyInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNodeLink lData = new GarlaDor.AnalysisInternal.DotAnalysisNodeLink();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisNodeLink(ref lData) <= 0) { throw new System.Exception("ExportModifyAnalysisNodeLink failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Delete round trip; the struct is copied back after a successful delete, as in
        /// AnalysisNode.
        /// </summary>
        private void DeleteInstance() {
            GarlaDor.AnalysisInternal.DotAnalysisNodeLink lData = new GarlaDor.AnalysisInternal.DotAnalysisNodeLink();
            lData.ToStruct(this);
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisNodeLink(ref lData) <= 0) { throw new System.Exception("ExportDeleteAnalysisNodeLink failed"); }
            lData.FromStruct(this);
        }
        /// <summary>
        /// Selects the start node before the end node. If the start node's ID is invalid, its
        /// Select throws and the end node is never fetched.
        /// </summary>
        private void CollectData() {
            StartNode.Select();
            EndNode.Select();
        }
    }
    [Guid("CBFADE1E-28D8-4E04-A10E-81BE38D9101A")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class AnalysisObject {
        /// <summary>
        /// Members after ANALYSIS_NOT_DEFINED take consecutive implicit values: ANALYSIS_MODEL is
        /// 1, ANALYSIS_PART is 2, ANALYSIS_NODE is 24 and ANALYSIS_NODE_LINK is 25. Inserting a
        /// member in the middle renumbers every later one.
        /// </summary>
        public enum AnalysisObjectEnum {
            ANALYSIS_NOT_DEFINED = 0,
            ANALYSIS_MODEL,
            ANALYSIS_PART,
            ANALYSIS_BAR,
            ANALYSIS_AREA,
            ANALYSIS_VOLUME,
            ANALYSIS_MEMBER,
            ANALYSIS_DECOMPOSED_LOAD_NODE,
            ANALYSIS_DECOMPOSED_LOAD_BAR,
            ANALYSIS_DECOMPOSED_LOAD_AREA,
            ANALYSIS_DECOMPOSED_LOAD_MEMBER,
            ANALYSIS_DECOMPOSED_LOAD_SELFWEIGHT,
            ANALYSIS_DECOMPOSED_LOAD_TEMPERATURE,
            ANALYSIS_AREA_POLYGON,
            ANALYSIS_AREA_HOLE,
            ANALYSIS_EDGE,
            ANALYSIS_EDGE_HOLE,
            ANALYSIS_POSITION_BAR,
            ANALYSIS_POSITION_AREA,
            ANALYSIS_POSITION_AREA_INNER,
            ANALYSIS_POSITION_AREA_HOLE,
            ANALYSIS_POSITION_EDGE_SPLIT,
            ANALYSIS_POSITION_EDGE_SPLIT_HOLE,
            ANALYSIS_POSITION_FACE,
            ANALYSIS_NODE,
            ANALYSIS_NODE_LINK,
            ANALYSIS_DESIGN_PARAMETER,
            ANALYSIS_DESIGN_PARAMETER_MULTI,
            ANALYSIS_MODEL_CONNECTIVITY_RULE,
            ANALYSIS_FACE,
            ANALYSIS_VOLUME_ITEM,
            ANALYSIS_CROSS_SECTION,
            ANALYSIS_SUB_SECTION,
            ANALYSIS_MATERIAL,
            ANALYSIS_CROSS_SECTION_GROUP,
            ANALYSIS_RIGID_DIAPHRAGM,
            ANALYSIS_LOAD_GROUP,
            ANALYSIS_LOAD_COMBINATION,
            ANALYSIS_MODEL_LOAD
        }
        /// <summary>
        /// Starts as an empty string, so Insert on AnalysisNode or AnalysisNodeLink throws until a
        /// name is assigned.
        /// </summary>
        public string AnalysisModelName { get; set; }
        public Identifier ID { get; set; }
        public AnalysisObjectEnum AnalysisObjectType { get; set; }
        /// <summary>
        /// Two parent slots, each pairing an Identifier with an object type; both start as new
        /// Identifier objects with type ANALYSIS_NOT_DEFINED.
        /// </summary>
        public Identifier FatherObjectID { get; set; }
        public AnalysisObjectEnum FatherObjectType { get; set; }
        public Identifier FatherObject2ID { get; set; }
        public AnalysisObjectEnum FatherObject2Type { get; set; }
        /// <summary>
        /// Every Identifier is created here, so derived classes can call ID.IsValid without a null
        /// check unless a caller assigns null.
        /// </summary>
        public AnalysisObject() {
            AnalysisModelName = string.Empty;
            ID = new Identifier();
            AnalysisObjectType = AnalysisObjectEnum.ANALYSIS_NOT_DEFINED;
            FatherObjectID = new Identifier();
            FatherObjectType = AnalysisObjectEnum.ANALYSIS_NOT_DEFINED;
            FatherObject2ID = new Identifier();
            FatherObject2Type = AnalysisObjectEnum.ANALYSIS_NOT_DEFINED;
        }
        /// <summary>
        /// Each concrete class checks its ID and reloads itself from the delegate here.
        /// AnalysisNodeLink calls this on its end nodes to load them.
        /// </summary>
        public abstract void Select();
    }
}
