using System;
using System.Collections.Generic;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;
using System.Linq;

namespace GarlaDor.Drawing.Operations
{
    /// <summary>
    /// This class provides methods to perform operations on collection of objects. Operations like Merge marks.
    /// </summary>
    /// <example>
    /// An example of operations on collection of objects:
    /// <code language="cs">
    /// <![CDATA[
    /// // Merge the marks
    /// List<MarkBase> marks = new List<MarkBase>();
    /// FilteringHandler FilteringHandler = new FilteringHandler();
    /// TemplateType currTemplateType = new TemplateType(TemplateType.TemplateTypes.MARK);
    /// foreach (MarkBase baseMark in FilteringHandler.GetViewObjects(viewWindow, currTemplateType))
    /// {
    ///  marks.Add(baseMark);
    /// }
    /// List<MarkBase> mergedMarks = null;
    /// bool status = GarlaDor.Drawing.Operations.Operation.MergeMarks(marks, out mergedMarks);
    /// ]]>
    /// </code>
    /// </example>
    public class Operation
    {
        #region Public Methods

        /// <summary>
        /// Merge marks in active drawing.
        /// </summary>
        /// <param name="marks">List of marks to be merged</param>
        /// <param name="mergedMarks">List of merged marks as out parameter</param>
        /// <returns>Merged true or false as status of merge operation</returns>
        public static bool MergeMarks(IList<MarkBase> marks, out List<MarkBase> mergedMarks)
        {
            // The out list is always created, so callers get an empty list rather than null when
            // the drawing or operation fails.
            bool isOperationSucceeded = false;
            mergedMarks = new List<MarkBase>();
            //Get active drawing
            Drawing drawing = new DrawingHandler().GetActiveDrawing();
            if (drawing != null)
            {
                List<int> markIntList = new List<int>();
                //Collect marks
                if (markIntList != null)
                {
                    foreach (var mark in marks)
                    {
                        markIntList.Add(mark.GetIdentifier().ID);
                    }
                }
                //Call API utility to export mark lists for passing Id's through db.
                ListExporter.ExportIntList(markIntList);
                //Invoke db operation
                dotGrString_t retString;
                DbOperation(dotOperationCommand_e.MergeMarks, out isOperationSucceeded, out retString);

                if (isOperationSucceeded)
                {
                    //Import merged marks id from db through utility
                    IntList mergedList = new IntList();
                    // The ids of the resulting marks are read back from the same exchange list
                    // after a successful merge.
                    ListExporter.ImportIntList(mergedList);
                    foreach (var intId in mergedList)
                    {
                        DrawingObject currDO = DrawingObject.GetCorrectInstance(new Identifier((int)intId), drawing.DrawingIdentifier);
                        if (currDO is MarkBase)
                        {
                            MarkBase currMark = currDO as MarkBase;
                            if(null != currMark)
                            {
                                // The instance carries the active drawing's identifier, so that
                                // the Select below resolves within this drawing.
                                currMark.DrawingIdentifier.ID = drawing.Identifier.ID;
                                // Only marks that can be read back are returned, so mergedMarks
                                // can be shorter than the imported id list.
                                if (currMark.Select())
                                {
                                    mergedMarks.Add(currMark);
                                }
                            }
                        }
                    }
                }
            }
            return isOperationSucceeded;
        }

        /// <summary>
        /// Splits marks in active drawing.
        /// </summary>
        /// <param name="marks">List of marks to be split</param>
        /// <returns>True or false as status of split operation</returns>
        public static bool SplitMarks(IList<MarkBase> marks)
        {
            bool isOperationSucceeded = false;
            //Get the active drawing
            Drawing drawing = new DrawingHandler().GetActiveDrawing();
            if (drawing != null)
            {
                List<int> markIntList = new List<int>();
                //Collect marks
                if (marks != null)
                {
                    foreach (var mark in marks)
                    {
                        markIntList.Add(mark.GetIdentifier().ID);
                    }
                }

                //Export mark list to db
                ListExporter.ExportIntList(markIntList);
                //Invoke db operation
                dotGrString_t retString;
                DbOperation(dotOperationCommand_e.SplitMarks, out isOperationSucceeded, out retString);
            }
            return isOperationSucceeded;
        }

        /// <summary>
        /// Sorts drawing objects by their presentation order (aka layer). Objects are released with the layer in which they where originally inserted to the drawing. 
        /// For example, if a mark is inserted over a part pcon, it is released to the 'marks'-layer and it is presented above the part pcon.
        /// Unfortunately dimensions and texts share the same layerorder-line and hence there is no way telling which one is presented above the other!
        /// </summary>
        /// <param name="objects">Objects to be sorted</param>
        /// <param name="objectsByPresentationOrder">Objects sorted from bottom to top</param>
        /// <returns>True if successful, otherwise false</returns>
        public static bool SortObjectsByPresentationOrder(IList<DrawingObject> objects, out List<DrawingObject> objectsByPresentationOrder)
        {
            bool isOperationSucceeded = false;
            objectsByPresentationOrder = new List<DrawingObject>();

            //Get active drawing
            Drawing drawing = new DrawingHandler().GetActiveDrawing();
            if (drawing != null)
            {
                var objectIds = new List<int>();

                //Collect objects
                if (objectIds != null)
                {
                    foreach (var currentObject in objects)
                    {
                        objectIds.Add(currentObject.GetIdentifier().ID);
                    }
                }

                //Export object list to db
                ListExporter.ExportIntList(objectIds);
                //Invoke db operation
                dotGrString_t retString;
                DbOperation(dotOperationCommand_e.GetObjectLayers, out isOperationSucceeded, out retString);

                if (isOperationSucceeded)
                {
                    //Import searched objects layerorder positions
                    IntList layers = new IntList();
                    ListExporter.ImportIntList(layers);

                    // Layers pair with objects by position, so a length mismatch leaves the output
                    // empty while the method still returns true.
                    if (layers.Count == objectIds.Count)
                    {
                        var sortDictionary = new Dictionary<DrawingObject, int>();

                        int index = 0;
                        foreach (int layer in layers)
                        {
                            // Adding the same object twice throws, because dictionary keys must be
                            // unique.
                            sortDictionary.Add(objects[index], layer);
                            index++;
                        }

                        // OrderBy is stable, so objects on the same layer keep their input order,
                        // and lower layer values come first.
                        foreach (var sortedObject in sortDictionary.OrderBy(v => v.Value))
                        {
                            objectsByPresentationOrder.Add(sortedObject.Key);
                        }
                    }
                }
            }
            return isOperationSucceeded;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Performs db operation with values provided
        /// </summary>
        /// <param name="command">Database Operations</param>
        /// <param name="returnValue">Return value of the operation</param>
        /// <param name="returnString">Return string with values passed</param>
        /// <returns>True or false as status of operation</returns>
        static private bool DbOperation(dotOperationCommand_e command, out bool returnValue, out dotGrString_t returnString)
        {
            // The method returns whether the call reached the handler at all. returnValue carries
            // the operation's own result, and it is false whenever the handler returns 0.
            bool retValue = false;
            dotGrString_t emptyString = new dotGrString_t();
            dotGrOperationHandler_t _handler = new dotGrOperationHandler_t();
            _handler.Command = command;
            _handler.ClientId = dotClientId_t.GetClientId();
            if (DelegateProxy.Delegate.ExportOperationHandler(ref _handler) != 0)
            {
                retValue = true;
                returnValue = _handler.ReturnValue;
                emptyString = _handler.ReturnString;
            }
            else
            {
                returnValue = false;
            }

            returnString = emptyString;

            return retValue;
        }

        #endregion
    }
}
