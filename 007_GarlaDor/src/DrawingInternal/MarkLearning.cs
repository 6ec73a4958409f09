using System;
using System.Collections.Generic;
using GarlaDor.Drawing;
using GarlaDor.Model;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// Static queries that read view attributes, object counts and mark contents. A drawing id of 0
    /// refers to the drawing that is currently loaded.
    /// </summary>
    public static class MarkLearning
    {
        /// <summary>
        /// Returns true when the handler call does not return RETURN_FALSE. The list payload is
        /// then read separately through ListExporter, and returnString is an empty struct when the
        /// call fails.
        /// </summary>
        private static bool DbOperation( MarkLearningCommandEnum command, int drawingId, int viewId, out bool returnValue, out dotGrString_t returnString )
        {
            bool answer = false;
            dotGrString_t stringValue = new dotGrString_t();

            dotGrMarkLearningHandler_t holder = new dotGrMarkLearningHandler_t();
            holder.Command = command;
            holder.InputDrawingId = drawingId;
            holder.InputObjectId = viewId;
            holder.ClientId = dotClientId_t.GetClientId();

            if( DelegateProxy.Delegate.ExportMarkLearningHandler( ref holder ) != (int)TypeOfReturnValues.RETURN_FALSE )
            {
                answer = true;
                returnValue = holder.ReturnValue;
                stringValue = holder.ReturnString;
            }
            else
            {
                returnValue = false;
            }
            returnString = stringValue;
            return answer;
        }

        /// <summary>
        /// Gets attributes of currently loaded drawing's given view.
        /// </summary>
        /// <param name="viewId">View object ID</param>
        /// <returns>Name-Value -Dictionary, empty if given view is not found</returns>
        public static Dictionary<string,string> GetViewAttributesFromCurrentDrawing( int viewId )
        {
            return GetViewAttributes( 0, viewId );
        }

        /// <summary>
        /// Gets drawing's given view attributes
        /// </summary>
        /// <param name="drawingId">Drawing object ID</param>
        /// <param name="viewId">View object ID</param>
        /// <returns>Name-Value -Dictionary, empty if given drawing or view is not found</returns>
        public static Dictionary<string,string> GetViewAttributes( int drawingId, int viewId )
        {
            Dictionary<string,string> returnValue = new Dictionary<string,string>();
            dotGrString_t returnString;
            bool returnBool;
            // returnBool is used as an out argument but is then overwritten by the method result,
            // so the branch below depends on the call succeeding, not on the handler's
            // ReturnValue.
            returnBool = MarkLearning.DbOperation( MarkLearningCommandEnum.GetViewAttributes, drawingId, viewId, out returnBool, out returnString );

            if( returnBool )
            {
                StringList stringList = new StringList();
                ListExporter.ImportStringList( stringList );

                // Pairs are read as name, value; the bound Count-1 drops an odd trailing item. A
                // duplicate name makes Dictionary.Add throw.
                for( int i = 0; i < stringList.Count-1; i+=2 )
                {
                    returnValue.Add( stringList[i], stringList[i+1] );
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Counts how many objects of the same ModelObject-type are in given view of currently loaded drawing.
        /// </summary>
        /// <param name="viewId">View object ID</param>
        /// <returns>ModelObject-type - Count -Dictionary, empty if given view not found</returns>
        public static Dictionary<GarlaDor.Model.ModelObject.ModelObjectEnum,int> CountModelObjectTypesFromCurrentDrawing( int viewId )
        {
            return CountModelObjectTypes( 0, viewId );
        }

        /// <summary>
        /// Counts how many objects of the same ModelObject-type are in given view of given drawing.
        /// </summary>
        /// <param name="drawingId">Drawing object ID</param>
        /// <param name="viewId">View object ID</param>
        /// <returns>ModelObject-type - Count -Dictionary, empty if given drawing or view is not found</returns>
        public static Dictionary<GarlaDor.Model.ModelObject.ModelObjectEnum,int> CountModelObjectTypes( int drawingId, int viewId )
        {
            Dictionary<GarlaDor.Model.ModelObject.ModelObjectEnum,int> returnValue = new Dictionary<GarlaDor.Model.ModelObject.ModelObjectEnum,int>();
            dotGrString_t returnString;
            bool returnBool;
            returnBool = MarkLearning.DbOperation( MarkLearningCommandEnum.CountModelObjectTypes, drawingId, viewId, out returnBool, out returnString );

            if( returnBool )
            {
                IntList intList = new IntList();
                ListExporter.ImportIntList( intList );

                // Items come as type code, count pairs; a repeated type code makes Add throw.
                for( int i = 0; i < intList.Count-1; i+=2 )
                {
                    // The integer is cast straight to ModelObjectEnum without a range check.
                    returnValue.Add( (GarlaDor.Model.ModelObject.ModelObjectEnum) intList[i], intList[i+1] );
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets drawing's model object ids and their types in given view.
        /// </summary>
        /// <param name="drawingId">Drawing object ID</param>
        /// <param name="viewId">View object ID</param>
        /// <returns>ModelObject ID - Type ID -Dictionary, empty if given drawing or view is not found</returns>
        public static Dictionary<int,int> ListDrawingModelObjectsInView( int drawingId, int viewId )
        {
            Dictionary<int,int> returnValue = new Dictionary<int,int>();
            dotGrString_t returnString;
            bool returnBool;
            returnBool = MarkLearning.DbOperation( MarkLearningCommandEnum.ListDrawingModelObjectsInView, drawingId, viewId, out returnBool, out returnString );

            if( returnBool )
            {
                IntList intList = new IntList();
                ListExporter.ImportIntList( intList );

                // Pairs are object id, type id; a duplicate object id makes Add throw.
                for( int i = 0; i < intList.Count-1; i+=2 )
                {
                    returnValue.Add( intList[i], intList[i+1] );
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets mark contents of the given mark in currently loaded drawing. Empty ContainerElement if given mark is not found.
        /// </summary>
        /// <param name="markId">ID of the mark in the drawing</param>
        /// <returns>Container containing mark properties, or empty if given mark is not found</returns>
        public static ContainerElement GetMarkContent( int markId )
        {
            ContainerElement returnValue = new ContainerElement();
            dotGrString_t returnString;
            bool returnBool;
            // The mark id is passed in the view-id slot, and 0 selects the currently loaded
            // drawing.
            returnBool = MarkLearning.DbOperation( MarkLearningCommandEnum.GetMarkContent, 0, markId, out returnBool, out returnString );

            if( returnBool )
            {
                ListExporter.ImportMarkElementList( returnValue );
            }

            return returnValue;
        }
    }
}
