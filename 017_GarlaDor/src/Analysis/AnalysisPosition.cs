/*
 * Represents a position on an analysis part that links to an AnalysisNode. Insert, select and move
 * each pack this object into an interop struct and call the matching export on
 * AnalysisDelegateProxy.Delegate. Insert and select then unpack the struct back into the object.
 */
namespace GarlaDor.Analysis
{
    using System.Runtime.InteropServices;
    using GarlaDor.Analysis.Remoting;
    using GarlaDor.AnalysisInternal;
    using GarlaDor.Geometry3d;
    using GarlaDor.Model;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("29C2C66A-4436-47EB-83F0-27EB778001D9")]
    public sealed class AnalysisPosition : AnalysisObject
    {
        private AnalysisNode _Node = new AnalysisNode();
        /// <summary>
        /// Insert and Move overwrite this node identifier with the object's own ID before packing,
        /// and CollectData uses it to look up the node.
        /// </summary>
        internal Identifier _NodeID = new Identifier();
        private TypeEnum _Type;
        public AnalysisNode Node
        {
            get { return _Node; }
            set { _Node = value; }
        }

        public TypeEnum Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public enum TypeEnum
        {
            TYPE_NORMAL = 0,
            TYPE_SPLIT = 1,
            TYPE_USER_SPLIT = 9
        }

        internal void Insert()
        {
            InsertInstance();
        }

        internal bool Move(Identifier partId, Vector move)
        {
            return this.MoveInstance(partId, move);
        }

        /// <summary>
        /// SelectInstance runs first, so if its export fails CollectData is never reached and Node
        /// keeps its previous instance.
        /// </summary>
        public override void Select()
        {
            SelectInstance();
            CollectData();
        }

        private void InsertInstance()
        {
            var position = new DotAnalysisPosition();
            _NodeID = ID;
            position.ToStruct(this);
            int res = AnalysisDelegateProxy.Delegate.ExportInsertAnalysisPosition(ref position);
            // A result of zero or below throws, so FromStruct only copies data back after a
            // positive result.
            if (res <= 0)
            {
                throw new System.Exception("ExportInsertAnalysisPosition failed");
            }
            position.FromStruct(this);
        }

        private void SelectInstance()
        {
            var position = new DotAnalysisPosition();
            position.ToStruct(this);
            int res = AnalysisDelegateProxy.Delegate.ExportSelectAnalysisPosition(ref position);
            if (res <= 0)
            {
                throw new System.Exception("ExportSelectAnalysisPosition failed");
            }
            position.FromStruct(this);
        }

        private void CollectData()
        {
            try
            {
                // A new AnalysisNode is built on each select instead of refreshing the old one,
                // using this position's model name and _NodeID.
                this._Node = new AnalysisNode();
                this._Node.AnalysisModelName = AnalysisModelName;
                this._Node.ID = _NodeID;
                this._Node.Select();
            }
            catch (System.Exception ex)
            {
                // Rethrows as a plain Exception whose message is the caught exception's full
                // ToString text, so the original type is lost but its message and stack trace
                // survive as text.
                throw new System.Exception(ex.ToString());
            }
        }

        private bool MoveInstance(Identifier partId, Vector move)
        {
            var positionMove = new DotAnalysisPositionMove();
            _NodeID = ID;
            positionMove.ToStruct(this, partId, move);
            int res = AnalysisDelegateProxy.Delegate.ExportMoveAnalysisPosition(ref positionMove);
            // Unlike insert and select this never throws, and it reports any nonzero result as
            // success, negative ones included.
            return res != 0;
        }
    }
}
