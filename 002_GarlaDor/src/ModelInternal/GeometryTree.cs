/*
 * Keeps a rooted, directed tree of geometry nodes in which each node has an integer id and the
 * root is fixed at id 0. Nodes are stored both by id and by object. Edges maps a parent id to its
 * set of child ids, and NodeIdToParentId maps a child back to its parent. AddEdge, RemoveEdge and
 * RemoveNode keep these maps in step with each other. The branch methods copy or delete whole
 * subtrees depth-first, and Split uses them to cut the tree at user-defined polygon nodes. The
 * other queries list leaf sections and neighbors, and find the contour segments where two directly
 * linked bend or polygon nodes meet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Undocumented, internal use only
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("11EF85D9-8456-46E2-950D-DA92DAE5687D")]
    [Serializable]
    public sealed class GeometryTree
    {
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public const int InvalidGeometryNodeId = -1;

        /// <summary>
        /// Written by binary serialization together with Edges and NodeIdToParentId, so a read
        /// tree keeps its nodes.
        /// </summary>
        private Dictionary<int, IGeometryNode> _NodesById = new Dictionary<int, IGeometryNode>();
        /// <summary>
        /// Reverse of _NodesById, mapping each node object to its id, so that GetNodeId and AddNode
        /// can find an id without scanning the id map.
        /// </summary>
        private Dictionary<IGeometryNode, int> _NodesId = new Dictionary<IGeometryNode, int>();
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>

        public GeometryTree(IGeometryNode node)
        {
            // These assignments replace the dictionaries created by the field initializers, so
            // every new tree starts from empty maps.
            NodesById = new Dictionary<int, IGeometryNode>();
            Edges = new Dictionary<int, HashSet<int>>();
            NodesId = new Dictionary<IGeometryNode, int>();
            NodeIdToParentId = new Dictionary<int, int>();
            NodesById[0] = node;
            NodesId[node] = 0;
            // The root's parent entry is -1, which is the same value as InvalidGeometryNodeId, so
            // GetParentNode and RemoveNode find no valid parent for the root.
            NodeIdToParentId[0] = -1;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IGeometryNode Root
        {
            get { return NodesById[0]; }
            set { NodesById[0] = value; }
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public Dictionary<int, IGeometryNode> NodesById
        {
            get { return _NodesById; }
            private set { _NodesById = value; }
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public Dictionary<int, HashSet<int>> Edges { get; private set; }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        private Dictionary<IGeometryNode, int> NodesId
        {
            get { return _NodesId; }
            set { _NodesId = value; }
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        private Dictionary<int, int> NodeIdToParentId { get; set; }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public GeometryTree Clone()
        {
            GeometryTree clone = new GeometryTree(this.Root);
            clone.AddBranch(this, this.Root);
            return clone;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public int GetNodeId(IGeometryNode node)
        {
            // TryGetValue overwrites index even when it fails, so the early return is what
            // guarantees -1 for a node that is not in the tree.
            int index = InvalidGeometryNodeId;
            if (NodesId.TryGetValue(node, out index) == false)
            {
                return InvalidGeometryNodeId;
            }
            return index;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IGeometryNode GetNodeByIndex(int index)
        {
            IGeometryNode node = null;
            if (NodesById.TryGetValue(index, out node) == false)
            {
                return null;
            }
            return node;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public int AddNode(IGeometryNode node)
        {
            // When the node is already stored, its existing id is returned and no second entry is
            // made, so calling AddNode twice with the same object is harmless.
            int nodeId = GetNodeId(node);
            if (nodeId < 0)
            {
                // A new id is the current node count. A tree holding ids 0, 1 and 2 gives the next
                // node id 3.
                nodeId = NodesById.Count;
                NodesById[nodeId] = node;
                NodesId[node] = nodeId;
            }
            return nodeId;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public void AddEdge(IGeometryNode from, IGeometryNode to)
        {
            int fromIndex = AddNode(from);
            int toIndex = AddNode(to);
            // Both nodes are registered before the edge is checked. If the edge is then refused,
            // the nodes remain in the tree with no edge between them.
            AddEdge(fromIndex, toIndex);
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public void AddEdge(int fromIndex, int toIndex)
        {
            // A negative index, or an id not present in NodesById, is rejected before any map is
            // touched.
            if (!IsValidId(fromIndex) || !IsValidId(toIndex))
            {
                throw new System.ArgumentException("Invalid node index.");
            }
            // Throws when either node can already be reached from the other. That covers
            // fromIndex == toIndex, an edge that already exists and an edge back to an ancestor.
            if (!IsTransitivelyConnectedTo(fromIndex, toIndex) && !IsTransitivelyConnectedTo(toIndex, fromIndex))
            {
                if (Edges.ContainsKey(fromIndex) == false)
                {
                    Edges.Add(fromIndex, new HashSet<int>());
                }
                Edges[fromIndex].Add(toIndex);

                // The parent map holds one parent per child, so this records only the most recent
                // parent of toIndex.
                NodeIdToParentId[toIndex] = fromIndex;
            }
            else
            {
                throw new System.InvalidOperationException("Adding edge would create a cycle in the geometry tree.");
            }
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public void RemoveEdge(IGeometryNode from, IGeometryNode to)
        {
            // A node that is not in the tree gets id -1. That id fails the check in RemoveEdge, so
            // the call throws instead of doing nothing.
            int fromIndex = GetNodeId(from);
            int toIndex = GetNodeId(to);
            RemoveEdge(fromIndex, toIndex);
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public void RemoveEdge(int fromIndex, int toIndex)
        {
            if (Edges.Keys.Contains(fromIndex) && Edges[fromIndex].Contains(toIndex))
            {
                NodeIdToParentId.Remove(toIndex);
                // The child set is dropped when it would become empty, so Edges only holds keys
                // for nodes that still have children. GetChildren and IsTransitivelyConnectedTo
                // both rely on a missing key meaning "no children".
                if (Edges[fromIndex].Count == 1)
                {
                    Edges.Remove(fromIndex);
                }
                else
                {
                    Edges[fromIndex].Remove(toIndex);
                }
            }
            else
            {
                throw new System.InvalidOperationException("Primitives are not connected.");
            }
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public GeometryTree GetBranch(IGeometryNode node)
        {
            // The branch shares the node objects with this tree but numbers them again: the given
            // node becomes id 0 and its descendants get ids in depth-first order.
            GeometryTree branch = new GeometryTree(node);
            branch.AddBranch(this, node);
            return branch;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public void AddBranch(GeometryTree branchSource, IGeometryNode branchRoot)
        {
            // A null source adds nothing. Otherwise each child of branchRoot in the source is
            // linked under the same object here, and then its own children are copied before the
            // next sibling.
            if (branchSource != null)
            {
                foreach (IGeometryNode subNode in branchSource.GetChildren(branchRoot))
                {
                    AddEdge(branchRoot, subNode);
                    AddBranch(branchSource, subNode);
                }
            }
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public void RemoveBranch(IGeometryNode branchRoot)
        {
            // GetChildren returns a new list, so removing edges while looping over it does not
            // change the collection being enumerated. Children are removed, deepest first, before
            // branchRoot itself.
            foreach (IGeometryNode subNode in GetChildren(branchRoot))
            {
                RemoveEdge(branchRoot, subNode);
                RemoveBranch(subNode);
            }

            // This also removes the edge from branchRoot to its own parent, because RemoveNode
            // looks up the parent entry.
            RemoveNode(branchRoot);
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public bool IsValidId(int index)
        {
            return index >= 0 && NodesById.ContainsKey(index);
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IList<IGeometryNode> GetChildren(IGeometryNode node)
        {
            // An unknown node, or a node with no Edges entry, yields an empty list rather than
            // null. The order of the children follows the enumeration order of the HashSet.
            List<IGeometryNode> children = new List<IGeometryNode>();
            int NodeID = GetNodeId(node);
            HashSet<int> subEdges = null;
            if (IsValidId(NodeID) && Edges.TryGetValue(NodeID, out subEdges))
            {
                foreach (int nodeId in subEdges)
                {
                    children.Add(NodesById[nodeId]);
                }
            }
            return children;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IGeometryNode GetParentNode(IGeometryNode node)
        {
            int nodeId = GetNodeId(node);
            int parent = InvalidGeometryNodeId;
            // The root's parent -1 and an unknown node both fail this test, so either one returns
            // null.
            if (NodeIdToParentId.TryGetValue(nodeId, out parent) && IsValidId(parent))
            {
                return GetNodeByIndex(parent);
            }

            return null;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IList<GeometryTree> Split(int nodeIndex)
        {
            if (!IsValidId(nodeIndex))
            {
                throw new System.ArgumentException("Invalid node index");
            }

            IList<GeometryTree> ret = new List<GeometryTree>();

            // Example of a split on a chain of user polygon P0, bend B1, user polygon P2, bend B3,
            // user polygon P4, with P2 selected. Because P2 is a user polygon, the walk starts at
            // its parent B1. B1 is not a user polygon, so B1 becomes the current node and P0
            // becomes the parent, where the loop stops. The clone loses branch B1, leaving tree
            // {P0}, and P4 becomes its own tree. The result is [{P0}, {P4}], and P2 and B3 are not
            // kept.
            IGeometryNode selectedNode = NodesById[nodeIndex];
            // The clone holds the same node objects, so the branch can be removed from it by
            // object without any id translation.
            GeometryTree cloned = Clone();

            IGeometryNode currentSelectedNode = selectedNode;
            IGeometryNode currentSelectedNodeParent = selectedNode;
            if (IsUserDefinedPolygonNode(selectedNode))
            {
                currentSelectedNodeParent = GetParentNode(currentSelectedNodeParent);
            }

            // The loop climbs until the parent is a user-defined polygon or null. If it reaches
            // the root without finding one, the parent is null and no remainder tree is produced.
            while (currentSelectedNodeParent != null &&
                   !IsUserDefinedPolygonNode(currentSelectedNodeParent))
            {
                currentSelectedNode = currentSelectedNodeParent;
                currentSelectedNodeParent = GetParentNode(currentSelectedNodeParent);
            }

            // Only remove the branch if the currently selected node is not a root node in the tree.
            if (currentSelectedNodeParent != null)
            {
                // We do not want to split down to a specific line/arc, but rather remove
                // the whole branch to the nearest polygonnode..., the rest after is just to
                // split down to next polygonnode treenodes..
                cloned.RemoveBranch(currentSelectedNode); // Could be a bendnode too in the path..
                ret.Add(cloned);
            }

            // The search starts at the selected node itself, so these trees hold everything below
            // the nearest user polygons under it, whatever was cut above.
            foreach (IGeometryNode selectedChild in FindFirstUserPolygonsChildren(selectedNode))
            {
                ret.Add(GetBranch(selectedChild));
            }

            return ret;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public bool IsTransitivelyConnectedTo(int fromIndex, int toIndex)
        {
            // The search follows edges only in the parent-to-child direction. AddEdge calls it
            // both ways to detect any existing path between the two nodes.
            if (!IsValidId(fromIndex) || !IsValidId(toIndex))
            {
                return false;
            }
            if (fromIndex == toIndex)
            {
                return true;
            }

            Queue<int> queue = new Queue<int>();
            queue.Enqueue(fromIndex);

            HashSet<int> visited = new HashSet<int>();
            // Nodes are marked as visited when they are queued, so each node is expanded at most
            // once even if it appears in several child sets.
            visited.Add(fromIndex);

            while (queue.Count > 0)
            {
                int current = queue.Dequeue();
                HashSet<int> children = null;
                if (Edges.TryGetValue(current, out children))
                {
                    foreach (int node in children)
                    {
                        if (node == toIndex)
                        {
                            return true;
                        }
                        if (!visited.Contains(node))
                        {
                            queue.Enqueue(node);
                            visited.Add(node);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IList<GeometrySection> GetGeometryTreeLeafSections()
        {
            // Find all geometry tree sections that are leaves
            IList<GeometrySection> geometryTreeLeafSections = new List<GeometrySection>();
            Dictionary<int, IGeometryNode> nodesById = this.NodesById;

            // A root with exactly one child counts as a leaf section, at index 0. A root with no
            // children is handled by the loop below if the root is not automatic.
            if (GetChildren(this.Root).Count == 1)
            {
                geometryTreeLeafSections.Add(new GeometrySection(0, this.Root));
            }

            foreach (int nodeIndex in this.NodesById.Keys)
            {
                IGeometryNode node = nodesById[nodeIndex];
                // Automatic nodes are never listed, even when they have no children. The section
                // index is the node id.
                if (!node.IsAutomatic && GetChildren(node).Count == 0)
                {
                    geometryTreeLeafSections.Add(new GeometrySection(nodeIndex, node));
                }
            }

            return geometryTreeLeafSections;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public bool IsValidLeafToRemove(GeometrySection geometrySection)
        {
            // Only the index is compared, so any section whose id matches a current leaf id
            // passes, whatever node it holds.
            foreach (GeometrySection geometryTreeLeafSection in this.GetGeometryTreeLeafSections())
            {
                if (geometryTreeLeafSection.Index == geometrySection.Index)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsUserDefinedPolygonNode(IGeometryNode node)
        {
            // A user-defined polygon is a PolygonNode whose IsAutomatic is false. Split uses these
            // as the points where it cuts.
            return node.IsAutomatic == false && node is PolygonNode;
        }

        private void RemoveNode(IGeometryNode node)
        {
            int nodeId = GetNodeId(node);
            // An unknown node is ignored here, whereas the integer overload throws on an invalid
            // id.
            if (IsValidId(nodeId))
            {
                RemoveNode(nodeId);
            }
        }

        private void RemoveNode(int nodeId)
        {
            if (!IsValidId(nodeId))
            {
                throw new System.ArgumentException("Invalid node index");
            }

            int parentNodeId;
            if (NodeIdToParentId.TryGetValue(nodeId, out parentNodeId) && IsValidId(parentNodeId))
            {
                // This goes through RemoveEdge so that the parent's child set, and the parent's
                // Edges key if the set becomes empty, are kept consistent.
                RemoveEdge(parentNodeId, nodeId);
            }

            // Any children's ids stay in NodesById, and their parent entries now point to a
            // removed id, so GetParentNode returns null for them. RemoveBranch avoids this by
            // removing the children first.
            Edges.Remove(nodeId);

            IGeometryNode nodeToRemove = NodesById[nodeId];
            NodesId.Remove(nodeToRemove);
            NodesById.Remove(nodeId);
        }
        private IList<IGeometryNode> FindFirstUserPolygonsChildren(IGeometryNode node)
        {
            List<IGeometryNode> polygonNodes = new List<IGeometryNode>();
            // The list works as a stack. Each node's children are inserted right after it, and the
            // node is then removed from the front, giving a depth-first preorder that does not
            // descend past the first user polygon on each path.
            List<IGeometryNode> searchedSubTree = new List<IGeometryNode> { node };
            while (searchedSubTree.Count > 0)
            {
                IGeometryNode current = searchedSubTree[0];
                // The start node is skipped even if it is itself a user polygon, so its
                // descendants are searched instead. For P2 with child B3 and grandchild P4, only
                // P4 is returned.
                if (IsUserDefinedPolygonNode(current) && current != node)
                {
                    polygonNodes.Add(current);
                }
                else
                {
                    searchedSubTree.InsertRange(1, GetChildren(current));
                }

                searchedSubTree.RemoveAt(0);
            }

            return polygonNodes;
        }

        private bool LargerSegmentIncludesSmallerSegment(Point startPoint, Point endPoint, LineSegment segment)
        {
            LineSegment inverseSegment = new LineSegment(endPoint, startPoint);
            // This returns true when one segment contains the other within a 0.01 tolerance. The
            // first test places both given points on segment, and the second test places both ends
            // of segment on the reversed given segment.
            if (Distance.PointToLineSegment(startPoint, segment) <= 0.01 &&
                Distance.PointToLineSegment(endPoint, segment) <= 0.01)
            {
                return true;
            }

            if (Distance.PointToLineSegment(segment.Point1, inverseSegment) <= 0.01 &&
                Distance.PointToLineSegment(segment.Point2, inverseSegment) <= 0.01)
            {
                return true;
            }

            return false;
        }

        private IList<LineSegment> FindBendNodeConnection(IGeometryNode node1, IGeometryNode node2)
        {
            IList<LineSegment> exitList = new List<LineSegment>();
            BendSurfaceNode bendNode = node1 as BendSurfaceNode;
            PolygonNode polynode = node2 as PolygonNode;
            if (bendNode != null && polynode != null)
            {
                ArrayList contourPoints = polynode.Contour.ContourPoints;
                LineSegment bent1 = bendNode.Surface.SideBoundary1;
                LineSegment bent2 = bendNode.Surface.SideBoundary2;
                if (contourPoints.Count > 2)
                {
                    bool found = false;
                    // The scan starts with the closing edge from the last contour point back to
                    // the first, so all sides of the polygon are tested.
                    Point prevContPoint = (Point)contourPoints[contourPoints.Count - 1];
                    for (int index = 0; index < contourPoints.Count && !found; ++index)
                    {
                        Point currContPoint = (Point)contourPoints[index];
                        LineSegment contIteratorSegment = new LineSegment(prevContPoint, currContPoint);
                        if (LargerSegmentIncludesSmallerSegment(currContPoint, prevContPoint, bent1))
                        {
                            // The result pairs the bend boundary with the contour edge it lies
                            // along, in that order. The list stays empty when neither the node
                            // types nor any edge match.
                            exitList.Add(bent1);
                            exitList.Add(contIteratorSegment);
                            found = true;
                        }
                        else if (LargerSegmentIncludesSmallerSegment(currContPoint, prevContPoint, bent2))
                        {
                            exitList.Add(bent2);
                            exitList.Add(contIteratorSegment);
                            found = true;
                        }
                        else
                        {
                            prevContPoint = currContPoint;
                        }
                    }
                }
            }
            return exitList;
        }
        private IList<LineSegment> findPolygonNodeConnection(PolygonNode node1, PolygonNode node2)
        {
            IList<LineSegment> exitList = new List<LineSegment>();
            if (node1 != null && node2 != null)
            {
                ArrayList contourPoints1 = node1.Contour.ContourPoints;
                ArrayList contourPoints2 = node2.Contour.ContourPoints;
                if (contourPoints1.Count > 2 && contourPoints2.Count > 2)
                {
                    bool found = false;
                    Point prevContPoint1 = (Point)contourPoints1[contourPoints1.Count - 1];
                    for (int index1 = 0; index1 < contourPoints1.Count && !found; ++index1)
                    {
                        Point currContPoint1 = (Point)contourPoints1[index1];
                        LineSegment contIteratorSegment1 = new LineSegment(prevContPoint1, currContPoint1);

                        // Each edge of the first contour is compared with every edge of the second
                        // contour, including both closing edges. The search stops at the first
                        // overlapping pair, so a full scan costs the product of the two point
                        // counts.
                        Point prevContPoint2 = (Point)contourPoints2[contourPoints2.Count - 1];
                        for (int index2 = 0; index2 < contourPoints2.Count && !found; ++index2)
                        {
                            Point currContPoint2 = (Point)contourPoints2[index2];
                            LineSegment contIteratorSegment2 = new LineSegment(prevContPoint2, currContPoint2);
                            // Only the second contour's edge is tested for lying within the first
                            // contour's edge or containing it. The pair is returned as the edge of
                            // node1 and then the edge of node2.
                            if (LargerSegmentIncludesSmallerSegment(currContPoint2, prevContPoint2, contIteratorSegment1))
                            {
                                exitList.Add(contIteratorSegment1);
                                exitList.Add(contIteratorSegment2);
                                found = true;
                            }

                            prevContPoint2 = currContPoint2;
                        }
                        prevContPoint1 = currContPoint1;
                    }
                }
            }
            return exitList;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IList<GeometrySection> GetNeighborSections(int nodeIndex)
        {
            IList<GeometrySection> fringeSections = new List<GeometrySection>();
            // An invalid id yields an empty list. Otherwise the parent, if there is one, comes
            // first and is followed by the children in GetChildren order.
            if (IsValidId(nodeIndex))
            {
                // Add parent section.
                IGeometryNode parentNode = GetParentNode(GetNodeByIndex(nodeIndex));
                if (parentNode != null)
                {
                    GeometrySection currentGeometrySection = new GeometrySection(GetNodeId(parentNode), parentNode);
                    fringeSections.Add(currentGeometrySection);
                }
                // Add subsections.
                foreach (IGeometryNode child in GetChildren(GetNodeByIndex(nodeIndex)))
                {
                    GeometrySection currentGeometrySection = new GeometrySection(GetNodeId(child), child);
                    fringeSections.Add(currentGeometrySection);
                }
            }

            return fringeSections;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public IList<LineSegment> GetConnection(int node1Index, int node2Index)
        {
            IList<LineSegment> exitList = new List<LineSegment>();
            // A direct edge is required, and it may run in either direction. Nodes linked only
            // through intermediate nodes give an empty list.
            if ((this.Edges.Keys.Contains(node1Index) && this.Edges[node1Index].Contains(node2Index)) ||
                (this.Edges.Keys.Contains(node2Index) && this.Edges[node2Index].Contains(node1Index)))
            {
                IGeometryNode node1 = GetNodeByIndex(node1Index);
                IGeometryNode node2 = GetNodeByIndex(node2Index);
                if (node1 != null && node2 != null)
                {
                    // With a bend and a polygon, the bend is always passed first whatever the
                    // argument order, so the bend boundary always comes first in the result. Any
                    // other pair of node types yields an empty list.
                    if (node1 is BendSurfaceNode && node2 is PolygonNode)
                    {
                        exitList = FindBendNodeConnection(node1, node2);
                    }
                    else if (node2 is BendSurfaceNode && node1 is PolygonNode)
                    {
                        exitList = FindBendNodeConnection(node2, node1);
                    }
                    else if (node1 is PolygonNode && node2 is PolygonNode)
                    {
                        exitList = (findPolygonNodeConnection((node1 as PolygonNode), (node2 as PolygonNode)));
                    }
                }
            }

            return exitList;
        }
    }
}
