/*
 * Represents a single analysis result value together with its load case, and moves it to and from
 * the analysis delegate as a pair of interop structs, one for the load case and one for the value.
 * Insert and QueryAnalysisResult fill both structs through ToStruct, rewrite legacy minus/plus
 * value types with ConvertOldPlusMinus, and then call the delegate. A successful query copies the
 * returned structs back through FromStruct. The static methods build the structs directly to
 * delete results, list object ids or fetch results. GetResults resolves each distinct load case
 * once and then turns every returned value into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using TS = GarlaDor.AnalysisInternal;

namespace GarlaDor.Analysis
{
    [Guid("EE9CD1FB-BF0B-4D27-9B1D-96C88D7B5BB0"), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalysisResult
    {
        #region Fields
        /// <summary>
        /// Model name sent with every insert or query; it keeps the constructor's default until
        /// FromStruct copies one from a returned case.
        /// </summary>
        private string analysisModelName;
        /// <summary>
        /// Backing fields for the validated properties; FromStruct writes them directly, so values
        /// the setters would reject can still arrive from the delegate.
        /// </summary>
        private ObjectTypeEnum objectType;
        private int objectId;
        /// <summary>
        /// Exposed read-only through ModId; only FromStruct changes it, and ToStruct sends it back
        /// unchanged.
        /// </summary>
        private int modId;
        #endregion

        #region Validated fields
        // Analysis object type
        public ObjectTypeEnum ObjectType
        {
            get
            {
                return objectType;
            }
            set
            {
                // Zero or negative values are ignored without error, so the previous type stays.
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
                // Ids of zero or below are dropped without error, so the constructor's 0 stays
                // until a positive id is set or FromStruct runs.
                if (value > 0)
                    objectId = value;
            }
        }
        #endregion

        #region Public properties
        public int LoadCase { get; set; }

        public string LoadCaseName { get; set; }

        public LoadCaseTypeEnum LoadCaseType { get; set; }

        public string LoadCaseInfo { get; set; }

        public ResultPositionEnum Position { get; set; }

        public double PositionCoordX { get; set; }

        public double PositionCoordY { get; set; }

        public double PositionCoordZ { get; set; }

        /// <summary>
        /// Match tolerance sent with the value; the constructor sets 0.1, while GetResults always
        /// queries with 1.0.
        /// </summary>
        public double PositionTolerance { get; set; }

        public double Value { get; set; }

        public ValueTypeEnum ValueType { get; set; }

        public int ModId
        {
            get { return modId; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults describe a part result at the beam start point in load case 1 of a
        /// combination, with zero coordinates, value and object id.
        /// </summary>
        public AnalysisResult()
        {
            analysisModelName = "CURRENT";
            PositionCoordX = 0.0;
            PositionCoordY = 0.0;
            PositionCoordZ = 0.0;
            PositionTolerance = 0.1;
            objectType = ObjectTypeEnum.OBJECT_TYPE_PART;
            objectId = 0;
            LoadCase = 1;
            LoadCaseName = string.Empty;
            LoadCaseType = LoadCaseTypeEnum.COMBINATION;
            LoadCaseInfo = string.Empty;
            Position = ResultPositionEnum.POSITION_BEAM_START_POINT;
            Value = 0.0;
            ValueType = 0;
            modId = 0;
        }
        #endregion

        #region Public static methods
        /// <summary>
        /// Deletes every result of one object; a zero type or id returns false before the delegate
        /// is called, and success means the delegate reported a count above zero.
        /// </summary>
        public static bool Delete(ObjectTypeEnum objectType, int objectId)
        {
            TS.dotADResultCase_t resultCase = new TS.dotADResultCase_t();
            // Load case id -1 is sent here and in DeleteAll, while DeleteLoadcase sends 0 together
            // with a case number and name.
            resultCase.LoadCaseId = -1;

            TS.dotADResultValue_t resultValue = new TS.dotADResultValue_t();
            resultValue.ObjectType = (int)objectType;
            resultValue.ObjectId = objectId;
            resultValue.ValueType = 0;

            if (resultValue.ObjectType == 0 || resultValue.ObjectId == 0)
                return false;

            return Remoting.AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisResults(ref resultCase, ref resultValue) > 0;
        }

        /// <summary>
        /// Deletes results by load case number and name, with object type, id and value type all
        /// left at 0 in the value struct.
        /// </summary>
        public static bool DeleteLoadcase(int loadcaseNumber, string loadcaseName)
        {
            TS.dotADResultCase_t resultCase = new TS.dotADResultCase_t();
            resultCase.LoadCaseId = 0;
            resultCase.LoadCase = loadcaseNumber;
            resultCase.aLoadCaseName = loadcaseName;

            TS.dotADResultValue_t resultValue = new TS.dotADResultValue_t();
            resultValue.ObjectType = 0;
            resultValue.ObjectId = 0;
            resultValue.ValueType = 0;

            return Remoting.AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisResults(ref resultCase, ref resultValue) > 0;
        }

        /// <summary>
        /// Sends the same case struct as Delete but with object type and id at 0, a combination
        /// that Delete itself refuses to send.
        /// </summary>
        public static bool DeleteAll()
        {
            TS.dotADResultCase_t resultCase = new TS.dotADResultCase_t();
            resultCase.LoadCaseId = -1;

            TS.dotADResultValue_t resultValue = new TS.dotADResultValue_t();
            resultValue.ObjectType = 0;
            resultValue.ObjectId = 0;
            resultValue.ValueType = 0;

            return Remoting.AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisResults(ref resultCase, ref resultValue) > 0;
        }

        /// <summary>
        /// Lists the object ids of the given type, one per returned value in the delegate's order;
        /// duplicates are kept, and an empty list comes back when nothing is returned.
        /// </summary>
        public static List<int> GetResultObjectIds(ObjectTypeEnum objectType)
        {
            TS.dotADResultValue_t query = new TS.dotADResultValue_t();
            query.ObjectType = (int)objectType;
            query.ObjectId = -2;

            List<TS.dotADResultValue_t> values = new List<TS.dotADResultValue_t>();
            Remoting.AnalysisDelegateProxy.Delegate.ExportGetAnalysisResults(query, 0, ref values);

            List<int> objectIds = new List<int>();
            foreach (TS.dotADResultValue_t value in values)
            {
                objectIds.Add(value.ObjectId);
            }
            return objectIds;
        }

        public static List<AnalysisResult> GetResults(ObjectTypeEnum? objectType, int? objectId, ResultPositionEnum? position, Point point, ValueTypeEnum? valueType, bool sort)
        {
            TS.dotADResultValue_t query = new TS.dotADResultValue_t();
            // Each null filter is sent as -1, and a null point sends coordinates 0, 0, 0.
            query.ObjectType = objectType.HasValue ? (int)objectType.Value : -1;
            query.ObjectId = objectId.HasValue ? objectId.Value : -1;
            query.LoadCaseId = -1;
            query.Position = position.HasValue ? (int)position.Value : -1;
            query.PositionCoordX = point == null ? 0.0 : point.X;
            query.PositionCoordY = point == null ? 0.0 : point.Y;
            query.PositionCoordZ = point == null ? 0.0 : point.Z;
            // The search tolerance is fixed at 1.0 here, regardless of any instance's
            // PositionTolerance.
            query.PositionTolerance = 1.0;
            query.ValueType = valueType.HasValue ? (int)valueType.Value : -1;

            List<TS.dotADResultValue_t> values = new List<TS.dotADResultValue_t>();
            // The sort flag travels as 1 or 0; the returned values fill the list passed by
            // reference.
            Remoting.AnalysisDelegateProxy.Delegate.ExportGetAnalysisResults(query, sort ? 1 : 0, ref values);

            List<AnalysisResult> results = new List<AnalysisResult>();
            if (values.Count == 0)
                return results;

            // Caches each load case by id so the delegate is asked once per distinct case: six
            // values spread over two load cases cause two ExportGetAnalysisResultCase calls, not
            // six.
            Dictionary<int, TS.dotADResultCase_t> resultCases = new Dictionary<int, TS.dotADResultCase_t>();
            foreach (TS.dotADResultValue_t value in values)
            {
                if (!resultCases.ContainsKey(value.LoadCaseId))
                {
                    TS.dotADResultCase_t resultCase = new TS.dotADResultCase_t();
                    resultCase.LoadCaseId = value.LoadCaseId;
                    Remoting.AnalysisDelegateProxy.Delegate.ExportGetAnalysisResultCase(ref resultCase);
                    resultCases.Add(value.LoadCaseId, resultCase);
                }
            }

            // Every load case id was cached by the loop above, so each returned value becomes one
            // new AnalysisResult, kept in the delegate's order.
            foreach (TS.dotADResultValue_t value in values)
            {
                TS.dotADResultCase_t resultCase;
                if (resultCases.TryGetValue(value.LoadCaseId, out resultCase))
                {
                    AnalysisResult result = new AnalysisResult();
                    result.FromStruct(resultCase, value);
                    results.Add(result);
                }
            }
            return results;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Writes this result; ConvertOldPlusMinus runs after ToStruct, so legacy minus/plus value
        /// types are stored as plain types with signed positions. Returns true when the delegate
        /// reports a positive count.
        /// </summary>
        public bool Insert()
        {
            TS.dotADResultCase_t resultCase = new TS.dotADResultCase_t();
            TS.dotADResultValue_t resultValue = new TS.dotADResultValue_t();
            ToStruct(ref resultCase, ref resultValue);
            ConvertOldPlusMinus(ref resultValue);

            return Remoting.AnalysisDelegateProxy.Delegate.ExportInsertAnalysisResult(ref resultCase, ref resultValue) > 0;
        }

        /// <summary>
        /// Looks up the stored result matching this instance's fields and, on success, overwrites
        /// every field of this instance, ModId included, with what the delegate returned. Returns
        /// false without calling the delegate when the object type is zero or below, which can only
        /// come from FromStruct because the setter rejects such values.
        /// </summary>
        public bool QueryAnalysisResult()
        {
            bool result = false;
            if ((int)objectType > 0)
            {
                TS.dotADResultCase_t resultCase = new TS.dotADResultCase_t();
                TS.dotADResultValue_t resultValue = new TS.dotADResultValue_t();
                ToStruct(ref resultCase, ref resultValue);
                ConvertOldPlusMinus(ref resultValue);

                if (Remoting.AnalysisDelegateProxy.Delegate.ExportQueryAnalysisResult(ref resultCase, ref resultValue) > 0)
                {
                    FromStruct(resultCase, resultValue);
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Copies the instance state into the two interop structs; the case struct's load case id
        /// is not touched and keeps whatever the caller set.
        /// </summary>
        internal void ToStruct(ref TS.dotADResultCase_t resultCase, ref TS.dotADResultValue_t resultValue)
        {
            resultCase.aAnalysisModelName = analysisModelName;
            resultCase.LoadCase = LoadCase;
            resultCase.aLoadCaseName = LoadCaseName;
            resultCase.LoadCaseType = (int)LoadCaseType;
            resultCase.aLoadCaseInfo = LoadCaseInfo;

            resultValue.ObjectType = (int)objectType;
            resultValue.ObjectId = objectId;
            resultValue.Position = (int)Position;
            resultValue.PositionCoordX = PositionCoordX;
            resultValue.PositionCoordY = PositionCoordY;
            resultValue.PositionCoordZ = PositionCoordZ;
            resultValue.PositionTolerance = PositionTolerance;
            resultValue.Value = Value;
            resultValue.ValueType = (int)ValueType;
            resultValue.ModId = modId;
        }

        /// <summary>
        /// Inverse of ToStruct; it writes the backing fields directly, so the validating setters
        /// are bypassed and the enum casts accept any integer the delegate returns.
        /// </summary>
        internal void FromStruct(TS.dotADResultCase_t resultCase, TS.dotADResultValue_t resultValue)
        {
            analysisModelName = resultCase.aAnalysisModelName;
            LoadCase = Convert.ToInt32(resultCase.LoadCase);
            LoadCaseName = resultCase.aLoadCaseName;
            LoadCaseType = (LoadCaseTypeEnum)resultCase.LoadCaseType;
            LoadCaseInfo = resultCase.aLoadCaseInfo;

            objectType = (ObjectTypeEnum)resultValue.ObjectType;
            objectId = Convert.ToInt32(resultValue.ObjectId);
            Position = (ResultPositionEnum)resultValue.Position;
            PositionCoordX = Convert.ToDouble(resultValue.PositionCoordX);
            PositionCoordY = Convert.ToDouble(resultValue.PositionCoordY);
            PositionCoordZ = Convert.ToDouble(resultValue.PositionCoordZ);
            PositionTolerance = Convert.ToDouble(resultValue.PositionTolerance);
            Value = Convert.ToDouble(resultValue.Value);
            ValueType = (ValueTypeEnum)resultValue.ValueType;
            modId = Convert.ToInt32(resultValue.ModId);
        }
        #endregion

        #region Private methods
        // Maps the legacy minus/plus value types to plain value types with minus/plus positions
        private void ConvertOldPlusMinus(ref TS.dotADResultValue_t resultValue)
        {
            // Minus types 11 to 16 lose 10: VALUETYPE_MOMENT_Y_MINUS 15 becomes VALUETYPE_MOMENT_Y
            // 5, a coordinate position 0 becomes 6 and a mid point 3 becomes 4; other positions
            // are kept.
            if (resultValue.ValueType >= (int)ValueTypeEnum.VALUETYPE_AXIAL_MINUS && resultValue.ValueType <= (int)ValueTypeEnum.VALUETYPE_MOMENT_Z_MINUS)
            {
                resultValue.ValueType -= 10;
                if (resultValue.Position == (int)ResultPositionEnum.POSITION_BY_COORDINATES)
                    resultValue.Position = (int)ResultPositionEnum.POSITION_BY_COORDINATES_MINUS;
                else if (resultValue.Position == (int)ResultPositionEnum.POSITION_BEAM_MID_POINT)
                    resultValue.Position = (int)ResultPositionEnum.POSITION_BEAM_MID_POINT_MINUS;
            }

            // Plus types 21 to 26 lose 20, so VALUETYPE_SHEAR_Z_PLUS 23 becomes 3 and a mid point
            // becomes 5. A value already reduced above lies in 1 to 6, so it never falls into this
            // range as well.
            if (resultValue.ValueType >= (int)ValueTypeEnum.VALUETYPE_AXIAL_PLUS && resultValue.ValueType <= (int)ValueTypeEnum.VALUETYPE_MOMENT_Z_PLUS)
            {
                resultValue.ValueType -= 20;
                if (resultValue.Position == (int)ResultPositionEnum.POSITION_BY_COORDINATES)
                    resultValue.Position = (int)ResultPositionEnum.POSITION_BY_COORDINATES_PLUS;
                else if (resultValue.Position == (int)ResultPositionEnum.POSITION_BEAM_MID_POINT)
                    resultValue.Position = (int)ResultPositionEnum.POSITION_BEAM_MID_POINT_PLUS;
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// Negative codes; nothing in this class reads them.
        /// </summary>
        public enum LoadCaseForMinMaxEnum
        {
            LOADCASE_WITH_MIN_VALUE = -1,
            LOADCASE_WITH_MAX_VALUE = -2,
            LOADCASE_WITH_MAX_ABSOLUTE_VALUE = -3,
            LOADCASE_WITH_MAX_FX_VALUE = -11,
            LOADCASE_WITH_MIN_FX_VALUE = -12,
            LOADCASE_WITH_MAX_FY_VALUE = -13,
            LOADCASE_WITH_MIN_FY_VALUE = -14,
            LOADCASE_WITH_MAX_FZ_VALUE = -15,
            LOADCASE_WITH_MIN_FZ_VALUE = -16,
            LOADCASE_WITH_MAX_MX_VALUE = -17,
            LOADCASE_WITH_MIN_MX_VALUE = -18,
            LOADCASE_WITH_MAX_MY_VALUE = -19,
            LOADCASE_WITH_MIN_MY_VALUE = -20,
            LOADCASE_WITH_MAX_MZ_VALUE = -21,
            LOADCASE_WITH_MIN_MZ_VALUE = -22
        }

        /// <summary>
        /// Sent and read as its integer value; COMBINATION is the constructor's default.
        /// </summary>
        public enum LoadCaseTypeEnum
        {
            CASE = 1,
            COMBINATION_ULS = 2,
            COMBINATION_SLS = 3,
            COMBINATION = 4,
            ENVELOPE = 5
        }

        public enum ObjectTypeEnum
        {
            OBJECT_TYPE_MODEL = 1,
            OBJECT_TYPE_MEMBER = 2,
            OBJECT_TYPE_NODE = 3,
            OBJECT_TYPE_PART = 4,
            OBJECT_TYPE_AREA = 5
        }

        /// <summary>
        /// Values 4 to 7 are the signed variants that ConvertOldPlusMinus produces and that
        /// AnalysisResultPositions folds back to 0 or 3.
        /// </summary>
        public enum ResultPositionEnum
        {
            POSITION_BY_COORDINATES = 0,
            POSITION_BY_COORDINATES_MINUS = 6,
            POSITION_BY_COORDINATES_PLUS = 7,
            POSITION_BEAM_START_POINT = 1,
            POSITION_BEAM_END_POINT = 2,
            POSITION_BEAM_MID_POINT = 3,
            POSITION_BEAM_MID_POINT_MINUS = 4,
            POSITION_BEAM_MID_POINT_PLUS = 5,
            POSITION_MAX_NO_COORDINATES = 201,
            POSITION_MIN_NO_COORDINATES = 203
        }

        /// <summary>
        /// The MINUS and PLUS members sit exactly 10 and 20 above VALUETYPE_AXIAL through
        /// VALUETYPE_MOMENT_Z, which are the offsets ConvertOldPlusMinus subtracts.
        /// </summary>
        public enum ValueTypeEnum
        {
            VALUETYPE_AXIAL = 1,
            VALUETYPE_SHEAR_Y = 2,
            VALUETYPE_SHEAR_Z = 3,
            VALUETYPE_TORSION_MOMENT = 4,
            VALUETYPE_MOMENT_Y = 5,
            VALUETYPE_MOMENT_Z = 6,
            VALUETYPE_SHEAR_YZ = 51,
            VALUETYPE_MOMENT_YZ = 52,
            VALUETYPE_ECC_MOMENT_Y = 53,
            VALUETYPE_ECC_MOMENT_Z = 54,
            VALUETYPE_STEEL_UTILITY_RATIO = 101,
            VALUETYPE_GLOBAL_REACTION_X = 201,
            VALUETYPE_GLOBAL_REACTION_Y = 202,
            VALUETYPE_GLOBAL_REACTION_Z = 203,
            VALUETYPE_DISPLACEMENT_X = 301,
            VALUETYPE_DISPLACEMENT_Y = 302,
            VALUETYPE_DISPLACEMENT_Z = 303,
            VALUETYPE_ROTATION_X = 304,
            VALUETYPE_ROTATION_Y = 305,
            VALUETYPE_ROTATION_Z = 306,
            VALUETYPE_REINFORCEMENT_AREA = 400,
            VALUETYPE_REINFORCEMENT_BOTTOM = 401,
            VALUETYPE_REINFORCEMENT_TOP = 402,
            VALUETYPE_REINFORCEMENT_SHEAR = 403,
            VALUETYPE_SLAB_MAIN_DIRECTION_X = 421,
            VALUETYPE_SLAB_MAIN_DIRECTION_Y = 422,
            VALUETYPE_SLAB_MAIN_DIRECTION_Z = 423,
            VALUETYPE_SLAB_SECONDARY_DIRECTION_X = 424,
            VALUETYPE_SLAB_SECONDARY_MAIN_DIRECTION_Y = 425,
            VALUETYPE_SLAB_SECONDARY_MAIN_DIRECTION_Z = 426,
            VALUETYPE_SLAB_MAIN_REINFORCEMENT_BOTTOM = 427,
            VALUETYPE_SLAB_MAIN_REINFORCEMENT_TOP = 428,
            VALUETYPE_SLAB_SEC_REINFORCEMENT_BOTTOM = 429,
            VALUETYPE_SLAB_SEC_REINFORCEMENT_TOP = 430,
            VALUETYPE_SLAB_SHEAR_REINFORCEMENT = 431,
            VALUETYPE_AXIAL_MINUS = 11,
            VALUETYPE_SHEAR_Y_MINUS = 12,
            VALUETYPE_SHEAR_Z_MINUS = 13,
            VALUETYPE_TORSION_MOMENT_MINUS = 14,
            VALUETYPE_MOMENT_Y_MINUS = 15,
            VALUETYPE_MOMENT_Z_MINUS = 16,
            VALUETYPE_AXIAL_PLUS = 21,
            VALUETYPE_SHEAR_Y_PLUS = 22,
            VALUETYPE_SHEAR_Z_PLUS = 23,
            VALUETYPE_TORSION_MOMENT_PLUS = 24,
            VALUETYPE_MOMENT_Y_PLUS = 25,
            VALUETYPE_MOMENT_Z_PLUS = 26
        }
        #endregion
    }
}
