/*
 * Converts a line, polygon, polyline or ready-made contour into a list of contour points and tags
 * it with an input type and the client id of the events object. DrawObject then hands these to the
 * host through the delegate proxy. Field initializers run before each constructor body, so the
 * points list already exists when the constructors fill it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.ModelInternal
{
	//Set the guid you like from GuidGen.exe (Tools-menu in visual studio)
	[Guid("A1BB4B1C-0010-43DB-BB22-9ED0EDCE8044")]
	//Make public and COM-visible to be able to pass the class between TS, GarlaDor.Model and modeling plugins
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public sealed class InputGeometry
	{
		public InputGeometry(LineSegment line, IInputGeometryEvents events)
		{
			type = InputTypeEnum.LINE;
			// The events object must implement IInputGeometryEventsInternal or the cast throws;
			// its id replaces the default set by the field initializer.
			clientID = ((IInputGeometryEventsInternal)events).ClientID;
			points.Add(new Model.ContourPoint(line.Point1, new Model.Chamfer()));
			points.Add(new Model.ContourPoint(line.Point2, new Model.Chamfer()));
		}

		public InputGeometry(Model.Polygon polygon, IInputGeometryEvents events)
		{
			type = InputTypeEnum.POLYGON;
			clientID = ((IInputGeometryEventsInternal)events).ClientID;
			foreach (Point point in polygon.Points)
			{
				points.Add(new Model.ContourPoint(point, new Model.Chamfer()));
			}
		}

		public InputGeometry(PolyLine polyLine, IInputGeometryEvents events)
		{
			type = InputTypeEnum.POLYLINE;
			clientID = ((IInputGeometryEventsInternal)events).ClientID;
			foreach (Point point in polyLine.Points)
			{
				points.Add(new Model.ContourPoint(point, new Model.Chamfer()));
			}
		}

		public InputGeometry(List<Model.ContourPoint> contour, IInputGeometryEvents events, bool closed = false)
		{
			if (closed)
			{
				type = InputTypeEnum.POLYGON;
			}
			else
			{
				type = InputTypeEnum.POLYLINE;
			}
			clientID = ((IInputGeometryEventsInternal)events).ClientID;
			foreach (var point in contour)
			{
				points.Add(point);
			}
		}

		public bool DrawObject(string prompt = "")
		{
			bool retVal = false;
			// A line always gives two points and passes this check, but a polygon or contour with
			// one point returns false without interrupting or prompting.
			if (points.Count > 1)
			{
				Operation.Interrupt();
				dotInputGeometry_t input = new dotInputGeometry_t();
				input.ClientId = this.clientID;
				input.InputTypeEnum = (int)this.type;

				Model.Operations.Operation.DisplayPrompt(prompt);

				if (DelegateProxy.Delegate.ExportStartPolyLineInputGeometry(ref input, ref points) > 0)
				{
					retVal = true;
				}
			}
			return retVal;
		}

		public bool RemoveObject(string prompt = "")
		{
			// An empty prompt leaves the current prompt as it is; the result is whatever Interrupt
			// reports.
			if (prompt != "")
				Model.Operations.Operation.DisplayPrompt(prompt);
			return Operation.Interrupt();
		}

		enum InputTypeEnum
		{
			POLYGON,
			POLYLINE,
			LINE,
		};

		private InputTypeEnum type = new InputTypeEnum();
		private List<Model.ContourPoint> points = new List<Model.ContourPoint>();
		private dotClientId_t clientID = dotClientId_t.GetClientId();
	}
}
