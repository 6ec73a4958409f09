/*
 * Represents a rigid diaphragm, holding its extreme coordinates, master node, parts and slave
 * nodes, and reloads these from the analysis delegate by id. Select checks the id. SelectInstance
 * then copies the object into an interop struct, calls the delegate and copies the returned struct
 * back.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using TS = GarlaDor.AnalysisInternal;
namespace GarlaDor.Analysis
{
    [Guid("E07C3396-8294-4549-ACC2-5150B30B7E68"), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalysisRigidDiaphragm : AnalysisObject
    {

        #region Public properties
        public GarlaDor.Geometry3d.Vector ExtremaMinimum
        {
            get { return _ExtremaMinimum; }
            set { _ExtremaMinimum = value; }
        }

        public GarlaDor.Geometry3d.Vector ExtremaMaximum
        {
            get { return _ExtremaMaximum; }
            set { _ExtremaMaximum = value; }
        }

        public Identifier MasterNodeID
        {
            get { return _MasterNodeID; }
            set { _MasterNodeID = value; }
        }

        public List<Identifier> PartIDs
        {
            get { return _PartIDs; }
            set { _PartIDs = value; }
        }

        public List<Identifier> SlaveNodeIDs
        {
            get { return _SlaveNodeIDs; }
            set { _SlaveNodeIDs = value; }
        }
        #endregion

        #region Fields
        /// <summary>
        /// The fields start as empty objects, so the getters return non-null values until a setter
        /// replaces them.
        /// </summary>
        private Vector _ExtremaMinimum = new Vector();
        private Vector _ExtremaMaximum = new Vector();
        private Identifier _MasterNodeID = new Identifier();
        private List<Identifier> _PartIDs = new List<Identifier>();
        private List<Identifier> _SlaveNodeIDs = new List<Identifier>();
        #endregion

        #region Constructors
        public AnalysisRigidDiaphragm()
        { }
        #endregion

        #region Public methods
        public override void Select()
        {
            // Checked before any struct is built, so an invalid id never reaches the delegate.
            if (!ID.IsValid())
                throw new Exception("ID is not valid");

            SelectInstance();
        }
        #endregion

        #region Private methods
        private void SelectInstance()
        {
            TS.DotAnalysisRigidDiaphragm data = new TS.DotAnalysisRigidDiaphragm();
            data.ToStruct(this);

            // A result above zero counts as success and overwrites this object's properties
            // through FromStruct; zero or less throws instead.
            if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisRigidDiaphragm(ref data) > 0)
                data.FromStruct(this);
            else
                throw new Exception("ExportSelectAnalysisRigidDiaphragm failed");
        }
        #endregion
    }
}
