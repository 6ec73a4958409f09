using GarlaDor.Plugins;
using GarlaDor.Geometry3d;
using System;
using System.Collections;
using System.Collections.Generic;


namespace GarlaDor.Drawing.Tools
{
    /// <summary> 
    /// Provides mechanisms to create and access eneric plug-in inputs
    /// </summary>
    public class InputDefinitionFactory
    {
        /// <summary>
        /// Creates one point input definition for plugin arguments. 
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="view">View containing the point</param>
        /// <param name="point">Point</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, Point point)
        {
            return new DrawingPluginBase.InputDefinition(view.Identifier, point);
        }

        /// <summary>
        /// Creates two point input definition for plugin arguments. 
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="view">View containing the points</param>
        /// <param name="point1">Point 1</param>
        /// <param name="point2">Point 2</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, Point point1, Point point2)
        {
            return new DrawingPluginBase.InputDefinition(view.Identifier, point1, point2);
        }

        /// <summary>
        /// Creates three point input definition for plugin arguments. 
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="view">View containing the points</param>
        /// <param name="point1">Point 1</param>
        /// <param name="point2">Point 2</param>
        /// <param name="point3">Point 3</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, Point point1, Point point2, Point point3)
        {
            return new DrawingPluginBase.InputDefinition(view.Identifier, point1, point2, point3);
        }

        /// <summary>
        /// Creates multiple point input definition for plugin arguments. 
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="view">View containing the points</param>
        /// <param name="points">List of points</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, PointList points)
        {
            // The points are copied into a new list, so later changes to the PointList do not
            // alter the input definition.
            var inputArray = new List<Point>(points.Count);
            inputArray.AddRange(points.ToArray());
            return new DrawingPluginBase.InputDefinition(view.Identifier, inputArray);
        }

        /// <summary>
        /// Creates one point input definition for plugin arguments from a tuple containing the view and point.
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="input">Tuple containing the view and point</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(Tuple<Point, ViewBase> input)
        {
            return new DrawingPluginBase.InputDefinition(input.Item2.Identifier, input.Item1);
        }

        /// <summary>
        /// Creates multiple point input definition for plugin arguments from a tuple containing the view and list of points.
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="input">Tuple containing the view and list of points</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(Tuple<PointList, ViewBase> input)
        {
            var inputArray = new List<Point>(input.Item1.Count);
            inputArray.AddRange(input.Item1.ToArray());

            return new DrawingPluginBase.InputDefinition(input.Item2.Identifier, inputArray);
        }

        /// <summary>
        /// Creates drawing object input definition for plugin arguments from a tuple containing the view and drawing object.
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="input">Tuple containing a view and drawing object</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(Tuple<DrawingObject, ViewBase> input)
        {
            return new DrawingPluginBase.InputDefinition(input.Item2.Identifier, input.Item1.Identifier);
        }

        /// <summary>
        /// Creates drawing object input definition for plugin arguments from the view and drawing object.
        /// This input definition is targeted for drawing plugins. 
        /// </summary>
        /// <param name="view">View containing the drawing object</param>
        /// <param name="drawingObject">Drawing object</param>
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, DrawingObject drawingObject)
        {
            return new DrawingPluginBase.InputDefinition(view.Identifier, drawingObject.Identifier);
        }

        /// <summary>
        /// Gets the view from plug-in input definition
        /// </summary>
        /// <param name="input">Plug-in input definition</param>
        /// <returns>Cast to view from input definition</returns>
        public static ViewBase GetView(DrawingPluginBase.InputDefinition input)
        {
            // The view is looked up in whichever drawing is active when this is called, not the
            // drawing the input was made in. A null active drawing makes this line throw.
            ViewBase viewbase = DrawingObject.GetCorrectInstance(input.ViewId, new DrawingHandler().GetActiveDrawing().Identifier) as ViewBase;
            // Selecting loads the view's current attributes. A lookup that fails returns null and
            // skips the selection.
            if (viewbase != null)
                viewbase.Select();

            return viewbase;
        }

        /// <summary>
        /// Gets the drawing object from plug-in input definition
        /// </summary>
        /// <param name="input">Plug-in input definition</param>
        /// <returns>Cast to drawing object from input definition</returns>
        public static DrawingObject GetDrawingObject(DrawingPluginBase.InputDefinition input)
        {
            // Only a DRAWINGOBJECT input holds an Identifier, so any other type is rejected before
            // the cast.
            if (input.Type != DrawingPluginBase.InputDefinition.InputTypes.INPUT_ONE_OBJECT)
                throw new ArgumentException("One-object input expected");

            var instance = DrawingObject.GetCorrectInstance((Identifier)input.GetInput(), new DrawingHandler().GetActiveDrawing().Identifier);
            if (instance != null)
                instance.Select();

            return instance;
        }

        /// <summary>
        /// Gets the point from plug-in input definition
        /// </summary>
        /// <param name="input">Plug-in input definition</param>
        /// <returns>Cast to point from input definition</returns>
        public static Point GetPoint(DrawingPluginBase.InputDefinition input)
        {
            // Only a POINT input holds a single Point, so any other type is rejected before the
            // cast.
            if (input.Type != DrawingPluginBase.InputDefinition.InputTypes.INPUT_ONE_POINT)
                throw new ArgumentException("One-point input expected");

            return (Point)input.GetInput();
        }

        /// <summary>
        /// Gets the points as point list from plug-in input definition
        /// </summary>
        /// <param name="input">Plug-in input definition</param>
        /// <returns>Cast to point list from input definition</returns>
        public static PointList GetPoints(DrawingPluginBase.InputDefinition input)
        {
            // ARRAYLIST, LINE and SURFACE inputs all store an ArrayList of points, so these three
            // types are read the same way.
            if (input.Type != DrawingPluginBase.InputDefinition.InputTypes.INPUT_N_POINTS && input.Type != DrawingPluginBase.InputDefinition.InputTypes.INPUT_TWO_POINTS && input.Type != DrawingPluginBase.InputDefinition.InputTypes.INPUT_THREE_POINTS)
                throw new ArgumentException("Multi-point input expected");

            var list = new PointList();
            foreach (Point point in (ArrayList)input.GetInput())
            {
                list.Add(point);
            }

            return list;
        }
    }
}
