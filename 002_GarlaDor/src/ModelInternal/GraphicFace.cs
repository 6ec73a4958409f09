using System;
using System.Linq;
using Brimeto.Remoting;
using GarlaDor.Geometry3d;
using GarlaDor.Model.UI;
using System.Runtime.InteropServices;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	/// <summary>
	/// A face defined by a polygon and a color, to be displayed in views.
	/// </summary>
	[Serializable]
	// Set the guid you like from GuidGen.exe (Tools-menu in visual studio)
	[Guid("A792058A-8082-4E03-9426-F163E032ED09")]
	//Make public and COM-visible to be able to pass the class between TS, GarlaDor.Model and modeling plugins    
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphicFace
	{
		/// <summary>
		/// Get or set the Polygon of the face.
		/// </summary>
		public Model.Polygon Polygon { get; set; }

		public Color Color { get; set; }

		/// <summary>
		/// Creates a new GraphicFace class objects.
		/// </summary>
		/// <param name="polygon">Defines the Polygon of the Face.</param>
		/// <param name="color">Face Color</param>
		public GraphicFace(Model.Polygon polygon, Color color)
		{
			Polygon = polygon;
			Color = color;
		}
	}
}
