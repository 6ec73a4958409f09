using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using GarlaDor.Geometry3d;
using GarlaDor.Model.UI;
using System.Runtime.InteropServices;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	/// <summary>
	/// This is the container class, which collects Lines, Texts, PolyLines, Surfaces, and Points,
	/// which are meant to be displayed in views.
	/// </summary>
	[Guid("81D05113-FE81-4F7F-A92E-7B0AFF066D44")]
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)] //Make public and COM-visible to be able to pass the class between TS, GarlaDor.Model and modeling plugins
	public sealed class GraphicObjectContainer
	{
		/// <summary>
		/// Width of line.
		/// </summary>
		public enum LineWidth : int
		{
			///<summary> LineWidth: 1</summary>
			LINEWIDTH1 = 1,
			///<summary>LineWidth: 2</summary>
			LINEWIDTH2 = 2,
			///<summary>LineWidth: 4</summary>
			LINEWIDTH4 = 4
		}
		/// <summary>
		/// Id identifies the graphic object container. User can set it by itself otherwise model itself assigns value.
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Assigned only in the constructor and exposed without a setter, so a container keeps its
		/// schema for life.
		/// </summary>
		private string schema = String.Empty;
		/// <summary>
		/// This is used to categorize the graphic object container. Different kind of graphics can exist in the same
		/// view at the same time and all of them belongs to particular schema (or type).
		/// </summary>
		public string Schema
		{
			get
			{
				return this.schema;
			}
		}
		/// <summary>
		/// Get or set color of the object container.
		/// This color is used when color is not set to points, lines, texts, surfaces and polylines.
		/// </summary>
		public Color DefaultColor { get; set; }
		/// <summary>
		/// Points can be defined in point list and added to graphic object container.
		/// </summary>
		public List<Point> Points { get; set; }
		/// <summary>
		/// Lines can be defined as GraphicLine and added to graphic object container.
		/// </summary>
		public List<GraphicLine> Lines { get; set; }
        /// <summary>
        /// PolyLines can be defined as GraphicPolyLine and added to graphic object container.
        /// </summary>
		public List<GraphicPolyLine> PolyLines { get; set; }
		/// <summary>
		/// Faces can be defined as GraphicFaces and added to graphic object container.
		/// </summary>
		public List<GraphicFace> Surfaces { get; set; }
		/// <summary>
		/// Texts can be defined as GraphicText and added to graphic object container.
		/// </summary>
		public List<GraphicText> Texts { get; set; }
		/// <summary>
		/// Create single graphic object container
		/// </summary>
		/// <param name="schema">Defines the type of the graphic object container.</param>
		/// <param name="color">Defines the color of the object container.</param>
		public GraphicObjectContainer(string schema, Color color = null)
		{
			this.schema = schema;

			// Only the exact empty string is rejected here; null and whitespace-only schemas pass.
			if (this.schema == String.Empty)
			{
				throw new System.ArgumentOutOfRangeException("Schema cannot be empty");
			}

			// Each container gets a new Guid. Callers may still overwrite it through the setter.
			Id = System.Guid.NewGuid();
			// Every list starts empty rather than null so callers can Add at once. The setters
			// still allow replacing a list, including with null.
			Lines = new List<GraphicLine>();
			Points = new List<Point>();
			PolyLines = new List<GraphicPolyLine>();
			Surfaces = new List<GraphicFace>();
			Texts = new List<GraphicText>();

			// A null color, which is also the default argument, becomes a new Color(), so
			// DefaultColor is never null straight after construction.
			if (color == null)
			{
				DefaultColor = new Color();
			}
			else
			{
				DefaultColor = color;
			}
		}
	}
}
