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
	[Guid("AC771CEF-B23E-463D-A835-CC47D8F6B4B1")]
	//Make public and COM-visible to be able to pass the class between TS, GarlaDor.Model and modeling plugins    
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphicText
	{
		/// <summary>
		/// Get or set text to be displayed.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Get or set color of text to be displayed.
		/// </summary>
		public Color Color { get; set; }

		/// <summary>
		/// Get or set size of the text to be displayed.
		/// </summary>
		public double Size { get; set; }

		/// <summary>
		/// Get or set a reference point for the text to be displayed.
		/// </summary>
		public Point Point { get; set; }

		/// <summary>
		/// Creates a new GraphicText interface.
		/// </summary>
		/// <param name="text"> Text.</param>
		/// <param name="point"> Reference point for text.</param>
		/// <param name="color">Text color.</param>
		/// <param name="size">Text size.</param>
		public GraphicText(string text, Point point, Color color, double size)
		{
			// No argument is checked, so null text, a null point, or a zero or negative size are
			// stored as given.
			Point = point;
			Color = color;
			Size = size;
			Text = text;
		}
	}
}
