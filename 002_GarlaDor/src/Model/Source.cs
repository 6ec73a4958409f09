using GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using System.Collections;

namespace GarlaDor.Model
{
	/// <summary>
	/// Iterator through Vertexes.
	/// </summary>
	[Guid("A30CFF05-7519-4fa1-96D6-FD7700C1E31D")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class VertexEnumerator : IEnumerator
	{
		IEnumerator Enumerator;
		internal VertexEnumerator(IEnumerator Enumerator)
		{
			this.Enumerator = Enumerator;
		}

		/// <summary>
		/// Moves to the next element in the collection.
		/// </summary>
		public bool MoveNext()
		{
			// Current is valid only after this returns true; before the first call or after the
			// end it throws, as the wrapped enumerator does.
			return Enumerator.MoveNext();
		}

		/// <summary>
		/// Sets the enumerator to its initial position.
		/// </summary>
		public void Reset()
		{
			Enumerator.Reset();
		}

		/// <summary>
		/// Gets the current element.
		/// </summary>
		public object Current
		{
			get
			{
				// Each read builds a fresh Point copy from the stored one, so callers can change
				// the returned point without changing the loop's vertex list. Two reads of Current
				// at the same position give two separate objects.
				return new Point(Enumerator.Current as Point);
			}
		}
	}
}
namespace GarlaDor.Model.Collaboration
{
	/// <summary>
	/// Represents a ModelObject in a ReferenceModel.
	/// </summary>
	[Guid("1FC6CE9A-3F85-4a01-B5D8-835B06B69620"),
	ClassInterface(ClassInterfaceType.AutoDual),
	System.Serializable]
	public sealed class ReferenceModelObject : IEnumerable
	{
		/// <summary>
		/// Together with ReferenceModelObjectId, identifies the object; the pair is all this
		/// wrapper stores.
		/// </summary>
		int ReferenceModelId;
		int ReferenceModelObjectId;
		internal ReferenceModelObject(int ReferenceModelId, int ReferenceModelObjectId)
		{
			this.ReferenceModelId = ReferenceModelId;
			this.ReferenceModelObjectId = ReferenceModelObjectId;
		}

		/// <summary>
		/// Returns an enumerator to the attributes of this ReferenceModelObject.
		/// </summary>
		/// <returns>An enumerator of ReferenceModelObject attributes.</returns>
		public ReferenceModelObjectAttributeEnumerator GetAttributes()
		{
			// Only the two ids are passed, so each call starts a new, independent walk over the
			// attributes of this object in its reference model.
			return new ReferenceModelObjectAttributeEnumerator(ReferenceModelId, ReferenceModelObjectId);
		}

		/// <summary>
		/// Returns IEnumerator to the attributes of this ReferenceModelObject.
		/// Actually this method and GetAttributes are same.
		/// </summary>
		/// <returns>A IEnumerator object.</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Lets foreach run over a ReferenceModelObject directly, yielding the same sequence as
			// GetAttributes.
			return this.GetAttributes();
		}
	}
}
namespace GarlaDor.Model
{
	/// <summary>
	/// Represents an enumerator iterating through Loops.
	/// </summary>
	[Guid("9C2CC24E-9E19-4478-A895-AAD4C73CD2FF")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class LoopEnumerator : IEnumerator
	{
		IEnumerator Enumerator;
		internal LoopEnumerator(IEnumerator Enumerator)
		{
			this.Enumerator = Enumerator;
		}

		/// <summary>
		/// Moves to the next element in the collection.
		/// </summary>
		public bool MoveNext()
		{
			return Enumerator.MoveNext();
		}

		/// <summary>
		/// Sets the enumerator to its initial position.
		/// </summary>
		public void Reset()
		{
			Enumerator.Reset();
		}

		/// <summary>
		/// Gets the current element.
		/// </summary>
		public object Current
		{
			get
			{
				// The underlying item is taken as an ArrayList of vertex points; if it is not one,
				// the 'as' cast yields null and the Loop holds null, which only fails once its
				// vertices are enumerated.
				return new Loop(Enumerator.Current as ArrayList);
			}
		}
	}
	/// <summary>
	/// Represents a Loop get from FacePlateBase.
	/// </summary>
	[Guid("3CCCE678-127D-4184-9788-89C11EBA52A0")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class Loop
	{
		ArrayList VertexList;
		internal Loop(ArrayList VertexList)
		{
			this.VertexList = VertexList;
		}

		/// <summary>
		/// Returns an enumerator to the vertex points composing this Loop.
		/// </summary>
		/// <returns>Enumerator of Points.</returns>
		public VertexEnumerator GetVertexEnumerator()
		{
			// The returned enumerator follows ArrayList rules: changing VertexList while it is in
			// use makes MoveNext throw.
			return new VertexEnumerator(VertexList.GetEnumerator());
		}
	}
	/// <summary>
	/// Iterator through faces.
	/// </summary>
	[Guid("DFFB3511-FD47-46e3-8879-4E7216437FC5")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class FaceEnumerator : IEnumerator
	{
		IEnumerator Enumerator;
		internal FaceEnumerator(IEnumerator Enumerator)
		{
			this.Enumerator = Enumerator;
		}

		/// <summary>
		/// Moves to the next element in the collection.
		/// </summary>
		public bool MoveNext()
		{
			return Enumerator.MoveNext();
		}

		/// <summary>
		/// Sets the enumerator to its initial position.
		/// </summary>
		public void Reset()
		{
			Enumerator.Reset();
		}

		/// <summary>
		/// Gets the current element.
		/// </summary>
		public object Current
		{
			get
			{
				// Each Face is a new wrapper around the same ArrayList of loops, not a copy, so a
				// change to that list shows through every Face built from it.
				return new Face(Enumerator.Current as ArrayList);
			}
		}
	}
	/// <summary>
	/// Represents a Face get from FacePlateBase.
	/// </summary>
	[Guid("09EE3350-7BD1-40ff-B544-A42F1F0A7ACD")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class Face
	{
		ArrayList LoopList;
		internal Face(ArrayList LoopList)
		{
			this.LoopList = LoopList;
		}

		/// <summary>
		/// Returns an enumerator to the loops composing this face.
		/// </summary>
		/// <returns>An enumerator of Loops.</returns>
		public LoopEnumerator GetLoopEnumerator()
		{
			return new LoopEnumerator(LoopList.GetEnumerator());
		}
	}
}
