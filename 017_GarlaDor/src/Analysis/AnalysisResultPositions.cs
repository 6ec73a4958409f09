/*
 * Collects the distinct result positions stored for one analysis object and exposes them as four
 * parallel lists: position type and the X, Y and Z coordinates. GetResultPositions fetches all
 * sorted results of the object through AnalysisResult.GetResults and folds minus/plus positions
 * into their plain forms. It then drops repeats, orders what remains and refills the lists in
 * place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
    [Guid("0E78F322-122C-4962-85B5-3CE025E62B22"), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalysisResultPositions
    {
        #region Validated fields
        // Analysis object type
        public AnalysisResult.ObjectTypeEnum ObjectType
        {
            get
            {
                return objectType;
            }
            set
            {
                // Zero or negative values are ignored without error.
                if ((int)value > 0)
                    objectType = value;
            }
        }
        // Analysis object id
        public int ObjectId
        {
            get
            {
                return objectId;
            }
            set
            {
                // Only a positive id lets GetResultPositions run, and the constructor starts at 0,
                // so this must be set first.
                if (value > 0)
                    objectId = value;
            }
        }
        #endregion

        #region Result position fields

        /// <summary>
        /// Count from the last successful GetResultPositions; it is 0 before any call.
        /// </summary>
        public int nPositions
        {
            get { return positionCount; }
        }

        /// <summary>
        /// Entries at the same index in this list and the three coordinate lists describe one
        /// position.
        /// </summary>
        public ArrayList aPositions
        {
            get { return positionTypes; }
        }

        public ArrayList aPositionsX
        {
            get { return positionsX; }
        }

        public ArrayList aPositionsY
        {
            get { return positionsY; }
        }

        public ArrayList aPositionsZ
        {
            get { return positionsZ; }
        }
        #endregion
        #region Fields
        private int objectId;
        private AnalysisResult.ObjectTypeEnum objectType;
        private int positionCount;
        /// <summary>
        /// Readonly lists are cleared and refilled rather than replaced, so a list obtained from a
        /// property before a call shows the new contents afterwards.
        /// </summary>
        private readonly ArrayList positionTypes;
        private readonly ArrayList positionsX;
        private readonly ArrayList positionsY;
        private readonly ArrayList positionsZ;
        #endregion

        #region Constructors
        public AnalysisResultPositions()
        {
            objectType = AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_PART;
            objectId = 0;
            positionCount = 0;
            positionTypes = new ArrayList();
            positionsX = new ArrayList();
            positionsY = new ArrayList();
            positionsZ = new ArrayList();
        }
        #endregion

        #region Public methods
        public bool GetResultPositions()
        {
            // Returns false and leaves the lists unchanged.
            if (objectId <= 0)
            {
                return false;
            }

            // Only object type and id filter the query; position, point and value type are left
            // open, and sorting is requested.
            List<AnalysisResult> analysisResults = AnalysisResult.GetResults(objectType, objectId, null, null, null, true);
            List<AnalysisResult> positions = new List<AnalysisResult>();

            foreach (AnalysisResult ar in analysisResults)
            {
                bool exists = false;
                // Signed variants collapse, so minus and plus results at one location count as one
                // position.
                if (ar.Position == AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES_MINUS || ar.Position == AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES_PLUS)
                {
                    ar.Position = AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES;
                }
                else if (ar.Position == AnalysisResult.ResultPositionEnum.POSITION_BEAM_MID_POINT_MINUS || ar.Position == AnalysisResult.ResultPositionEnum.POSITION_BEAM_MID_POINT_PLUS)
                {
                    ar.Position = AnalysisResult.ResultPositionEnum.POSITION_BEAM_MID_POINT;
                }
                // Coordinate positions count as repeats when all three coordinates lie within 1.0
                // of a kept one, e.g. X 500.0 and 500.6 with equal Y and Z. Every other position
                // type repeats on its type alone, whatever its coordinates.
                foreach (AnalysisResult p in positions)
                {
                    if (ar.Position == AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES && p.Position == AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES)
                    {
                        if (Math.Abs(ar.PositionCoordX - p.PositionCoordX) < 1.0 && Math.Abs(ar.PositionCoordY - p.PositionCoordY) < 1.0 && Math.Abs(ar.PositionCoordZ - p.PositionCoordZ) < 1.0)
                        {
                            exists = true;
                        }
                    }
                    else if (ar.Position == p.Position)
                    {
                        exists = true;
                    }
                }

                if (!exists)
                {
                    positions.Add(ar);
                }
            }


            // Orders by X when the X values differ by more than 1.0 and otherwise by Y, so X
            // values 100.0 and 100.5 are ordered by their Y values.
            positions.Sort(delegate(AnalysisResult p1, AnalysisResult p2)
            {
                if (Math.Abs(p1.PositionCoordX - p2.PositionCoordX) > 1.0)
                {
                    return p1.PositionCoordX.CompareTo(p2.PositionCoordX);
                }
                else
                {
                    return p1.PositionCoordY.CompareTo(p2.PositionCoordY);
                }
            });

            // The lists are cleared only here, after a completed query, so an early return above
            // keeps the previous contents.
            positionCount = positions.Count;
            positionTypes.Clear();
            positionsX.Clear();
            positionsY.Clear();
            positionsZ.Clear();

            foreach (AnalysisResult position in positions)
            {
                positionTypes.Add(position.Position);
                positionsX.Add(position.PositionCoordX);
                positionsY.Add(position.PositionCoordY);
                positionsZ.Add(position.PositionCoordZ);
            }
            return true;
        }
        #endregion
    }
}
