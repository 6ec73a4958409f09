using System;
using System.Linq;
using Brimeto.Remoting;
using GarlaDor.Geometry3d;
using GarlaDor.Model.UI;
using System.Runtime.InteropServices;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	// Set the guid you like from GuidGen.exe (Tools-menu in visual studio)
	[Guid("8F43EF2F-7F26-4AB2-93D6-CC58984D953B")]
	//Make public and COM-visible to be able to pass the class between TS, GarlaDor.Model and modeling plugins    
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphicLine
	{
		/// <summary>
		/// Get or set the Line.
		/// </summary>
		public LineSegment Line { get; set; }

		/// <summary>
		/// Get or set Color of the Line.
		/// </summary>
		public Color Color { get; set; }

		/// <summary>
		/// Get or set width of the Line.
		/// </summary>
		public GraphicObjectContainer.LineWidth Width { get; set; }

		/// <summary>
		/// Creates a new GraphicLine interface.
		/// </summary>
		/// <param name="line">Defines the LineSegment.</param>
		/// <param name="color">Defines the line Color.</param>
		/// <param name="width">Defines the Width of the line. By default, line width is 1.</param>
		public GraphicLine(LineSegment line, Color color, GraphicObjectContainer.LineWidth width = GraphicObjectContainer.LineWidth.LINEWIDTH1)
		{
			// The LINEWIDTH1 default is compiled into each calling assembly, so changing it takes
			// effect only after the callers are rebuilt.
			Line = line;
			Color = color;
			Width = width;
		}
	}
}
