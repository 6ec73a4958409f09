namespace GarlaDor.Solid
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GarlaDor.Geometry3d;
	using GarlaDor.Internal;

	/// <summary>
	/// Face of a solid, holding its loops, normal, shell index and origin part
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("FF1BB5CB-A2C8-4C5B-90CE-BCC96325924F")]
	public sealed class Face
	{
		/// <summary>
		/// The list is kept by reference, and every loop enumerator made from this face reads the
		/// same list.
		/// </summary>
		private List<List<dotPoint_t>> LoopList;
		private GarlaDor.Internal.dotPoint_t _NormalVector;
		private int _ShellIndex;
		private Identifier _OriginPartId;

		internal Face(List<List<GarlaDor.Internal.dotPoint_t>> LoopList, GarlaDor.Internal.dotPoint_t NormalVector, int ShellIndex, Identifier OriginPartId)
		{
			this.LoopList = LoopList;
			this._NormalVector = NormalVector;
			this._ShellIndex = ShellIndex;
			this._OriginPartId = OriginPartId;
		}

		/// <summary>
		/// Returns the normal of this face.
		/// </summary>
		public Vector Normal { get { return new Vector(_NormalVector.X, _NormalVector.Y, _NormalVector.Z); } }

		/// <summary>
		/// Returns the shell index of this face in the solid it belongs to.
		/// </summary>
		internal int ShellIndex { get { return _ShellIndex; } }

		/// <summary>
		/// Returns the modeling primitive that this face originates from.
		/// </summary>
		public Identifier OriginPartId { get { return _OriginPartId; } }

		/// <summary>
		/// Returns an enumerator that enumerates all the loops and vertices in this face.
		/// </summary>
		public LoopEnumerator GetLoopEnumerator()
		{
			// Each call returns a new enumerator positioned before the first loop, so several
			// enumerations can run side by side.
			return new LoopEnumerator(LoopList);
		}
	}

	/// <summary>
	/// Enumerator for Solid faces
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("DEBC15EA-E22E-46DD-B699-DA4C7D8CA4C5")]
	public sealed class FaceEnumerator : System.Collections.IEnumerator
	{
		private List<Face> FaceList;
		/// <summary>
		/// A value of -1 means before the first item, so MoveNext must be called before Current
		/// returns anything.
		/// </summary>
		private int Position = -1;

		/// <summary>
		/// The four lists are parallel and indexed by face. The loop runs to Faces.Count, so each
		/// of the other lists needs at least that many entries, or indexing throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal FaceEnumerator(List<List<List<GarlaDor.Internal.dotPoint_t>>> Faces, List<GarlaDor.Internal.dotPoint_t> Normals, List<int> ShellIndices, List<Identifier> OriginPartIds)
		{
			FaceList = new List<Face>();
			for (int i = 0; i < Faces.Count; i++)
			{
				FaceList.Add(new Face(Faces[i], Normals[i], ShellIndices[i], OriginPartIds[i]));
			}
		}

		internal FaceEnumerator(List<Face> Faces)
		{
			// The face references are copied into a new list, so later changes to the caller's
			// list do not affect this enumeration. The Face objects themselves are shared.
			FaceList = new List<Face>();
			for (int i = 0; i < Faces.Count; i++)
			{
				FaceList.Add(Faces[i]);
			}
		}

		/// <summary>
		/// Moves to the next face in the container
		/// </summary>
		public bool MoveNext()
		{
			// On an empty list this returns false at once. At the end, Position stays on the last
			// index, so Current keeps returning the last face after MoveNext has returned false.
			if (Position < FaceList.Count - 1)
			{
				Position = Position + 1;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Resets the enumerator
		/// </summary>
		public void Reset()
		{
			Position = -1;
		}

		/// <summary>
		/// Returns the current face in the container
		/// </summary>
		public Face Current
		{
			get
			{
				// Returns null instead of throwing before the first MoveNext or when the list is
				// empty.
				if (Position < FaceList.Count && Position > -1)
					return FaceList[Position];
				else return null;
			}
		}

		/// <summary>
		/// The non-generic Current lets foreach and COM clients use this enumerator.
		/// </summary>
		object System.Collections.IEnumerator.Current
		{
			get
			{
				return this.Current;
			}
		}
	}

	/// <summary>
	/// Loop in face
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("EDE00FC1-F70A-43FC-B606-29CC78AC78F7")]
	public sealed class Loop
	{
		private List<GarlaDor.Internal.dotPoint_t> VertexList;

		internal Loop(List<GarlaDor.Internal.dotPoint_t> VertexList)
		{
			this.VertexList = VertexList;
		}

		/// <summary>
		/// Returns an enumerator that enumerates all the vertices in this loop.
		/// </summary>
		public VertexEnumerator GetVertexEnumerator()
		{
			return new VertexEnumerator(VertexList);
		}
	}

	/// <summary>
	/// Enumerator for loops in face
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("DED4529F-229B-4038-8EFF-97E21C76C581")]
	public sealed class LoopEnumerator : System.Collections.IEnumerator
	{
		private List<List<GarlaDor.Internal.dotPoint_t>> Enumerator;
		private int Position = -1;

		internal LoopEnumerator(List<List<GarlaDor.Internal.dotPoint_t>> Enumerator)
		{
			this.Enumerator = Enumerator;
		}

		/// <summary>
		/// Moves to the next loop in the container
		/// </summary>
		public bool MoveNext()
		{
			if (Position < Enumerator.Count - 1)
			{
				Position = Position + 1;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Resets the enumerator
		/// </summary>
		public void Reset()
		{
			Position = -1;
		}

		/// <summary>
		/// Returns the current loop in the container
		/// </summary>
		public Loop Current
		{
			get
			{
				// Every read creates a new Loop over the same vertex list, so two reads never
				// return the same instance.
				if (Position < Enumerator.Count && Position > -1)
					return new Loop(Enumerator[Position]);
				else return null;
			}
		}

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return this.Current;
			}
		}
	}

	/// <summary>
	/// Enumerator for vertices in loop
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C2495408-9AB1-44AD-8545-74F999D84710")]
	public sealed class VertexEnumerator : System.Collections.IEnumerator
	{
		private List<GarlaDor.Internal.dotPoint_t> Enumerator;
		private int Position = -1;

		/// <summary>
		/// The vertex list is held by reference and read directly on each Current.
		/// </summary>
		internal VertexEnumerator(List<GarlaDor.Internal.dotPoint_t> Enumerator)
		{
			this.Enumerator = Enumerator;
		}
		/// <summary>
		/// Moves to the next vertex in the container
		/// </summary>
		public bool MoveNext()
		{
			if (Position < Enumerator.Count - 1)
			{
				Position = Position + 1;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Resets the enumerator
		/// </summary>
		public void Reset()
		{
			Position = -1;
		}

		/// <summary>
		/// Returns the current Vertex (GarlaDor.Geometry3d.Point) in the container
		/// </summary>
		public GarlaDor.Geometry3d.Point Current
		{
			get
			{
				// Every read builds a new Point, so changing the returned point does not change
				// the stored vertex.
				if (Position < Enumerator.Count && Position > -1)
					return new Point(Enumerator[Position].X, Enumerator[Position].Y, Enumerator[Position].Z);
				else return null;
			}
		}

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return this.Current;
			}
		}
	}
}
