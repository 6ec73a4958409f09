using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

using Tekla.Common.Geometry;
using GarlaDor.GarlaDorInternal;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// Static helpers over GarlaDorSettings that read advanced options and convert them to
    /// path lists and unit and decimal structures. Every method reports failure through a bool
    /// return value rather than by throwing.
    /// </summary>
    public static class GarlaDorSettingsHelper
    {
        /// <summary>
        /// Retrieves the paths from an advanced option.
        /// </summary>
        /// <param name="advancedOption">The value for advancedOption can be one of the options listed under the Directories header in Advanced Settings.xml, among which XS_INCLUDE_PATHS, XS_MACRO_DIRECTORY, and XS_PROJECT.</param>
        /// <param name="errorHandler">Callback that will handle syntax check errors for a path retrieved from an advanced option.</param>
        /// <param name="paths">List of paths that were retrieved from the option.</param>
        /// <returns>Whether getting the advanced option was successful or not.</returns>
        public static bool GetAdvancedOptionPaths(string advancedOption , out List<string> paths , 
                                                  GarlaDorSettings.InvalidPathCallback errorHandler = null)
        {
            // The list is assigned before any early return so that callers always receive a
            // non-null list, even when the option lookup fails.
            paths = new List<string>();

            string fullString = null;
            
            // A false result here means the option itself could not be read, which differs from an
            // option that was read but holds an empty value. In that case the handler is called
            // with a null path, and this is the only place where that happens.
            if (!GarlaDorSettings.GetAdvancedOption(advancedOption, ref fullString))
            {
                if (errorHandler != null)
                {
                    errorHandler(advancedOption, null, String.Format("GetAdvancedOption({0}, ref optionString) returned false.", advancedOption));
                }

                return false;
            }

            bool success = true;
            
            // Because of RemoveEmptyEntries, "a;;b" yields two parts and an empty option string
            // yields no parts, so the method returns true with an empty list. Parts made only of
            // spaces still pass the split and are dropped by the check below.
            foreach (var pathPart in fullString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!string.IsNullOrWhiteSpace(pathPart))
                {
                    // Validation is done entry by entry, so one malformed entry does not stop the
                    // others from being checked and added.
                    bool added = true;
            
                    try
                    {
                        // The result is discarded. The call is made only because it throws on
                        // paths with invalid syntax. It does not check that the folder exists, so
                        // a well-formed path to a missing folder is still accepted.
                        Path.GetFullPath(pathPart);
                    }
                    catch(Exception e)
                    {
                        added = false;
            
                        if (errorHandler != null)
                        {
                            errorHandler(advancedOption, pathPart, e.Message);
                        }
            
                        // The method keeps going after a bad entry. A false return can therefore
                        // come with a list that still holds every valid path, so callers should
                        // not treat false as meaning the list is empty.
                        success = false;
                    }

                    if (added)
                    {
                        // Only accepted entries are stored, and they are trimmed first: " C:\a "
                        // is stored as "C:\a". Validation ran on the untrimmed text, so
                        // surrounding spaces are checked as part of the path. Duplicate entries
                        // are kept as they appear.
                        paths.Add(pathPart.Trim());
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Retrieves the Units &amp; Decimals settings associated with the Modeling mode.
        /// </summary>
        /// <param name="unitsDecimals">Structure where unit and decimal values are stored when the method is executed and, if successful, set to the values of the Units &amp; Decimals settings.</param>
        /// <returns>Whether the retrieval was successful.</returns>
        public static bool GetUnitsDecimalSettings(ref ModelingUnitsDecimals unitsDecimals)
        {
            // The public overloads are picked by the parameter type, so a modeling structure and a
            // MEP structure are read from separate option sets.
            return GetModelingUnitsDecimalSettings(ref unitsDecimals);
        }

        /// <summary>
        /// Retrieves the Units &amp; Decimals settings associated with the MEP mode.
        /// </summary>
        /// <param name="unitsDecimals">Structure where unit and decimal values are stored when the method is executed and, if successful, set to the values of the Units &amp; Decimals settings.</param>
        /// <returns>Whether the retrieval was successful.</returns>
        public static bool GetUnitsDecimalSettings(ref MepUnitsDecimals unitsDecimals)
        {
            return GetMepUnitsDecimalSettings(ref unitsDecimals);
        }

        /// <summary>
        /// Helper function to turn a setting into an integer, returning 0 if something goes wrong.
        /// </summary>
        private static int GetOptionInt(string optionName)
        {
            // Zero is the fallback value. It is returned when the name is null or empty, and it is
            // also returned unchanged if the lookup leaves the value untouched. Every unit enum
            // defines UNKNOWN as 0, so a missing unit option comes back as UNKNOWN, and a missing
            // decimals option comes back as 0 decimals.
            int value = 0;
            if (!string.IsNullOrEmpty(optionName))
            {
                // The success result of this lookup is ignored on purpose. A failed lookup cannot
                // be told apart from an option stored as 0.
                GarlaDorSettings.GetAdvancedOption(optionName, ref value);
            }

            return value;
        }

        /// <summary>
        /// Fields are written one at a time straight into the caller's structure. If an exception
        /// occurs partway through, the fields set before it keep their new values and the rest keep
        /// their old ones.
        /// </summary>
        private static bool GetModelingUnitsDecimalSettings(ref ModelingUnitsDecimals unitsDecimals)
        {
            try
            {
                // The cast to the enum performs no range check. An option value that matches no
                // member, for example 1006, is stored as that raw number rather than as UNKNOWN.
                unitsDecimals.LengthUnit = (ModelingUnitsDecimals.LengthUnitEnum)GetOptionInt("XS_UNIT_INPUT_LENGTH");
                unitsDecimals.LengthUnitDecimals = GetOptionInt(ModelingUnitsDecimals.LengthDecimalsName);

                unitsDecimals.AngleUnit = (ModelingUnitsDecimals.AngleUnitEnum)GetOptionInt("XS_UNIT_INPUT_ANGLE");
                unitsDecimals.AngleUnitDecimals = GetOptionInt(ModelingUnitsDecimals.AngleDecimalsName);

                unitsDecimals.SpringConstantUnit = (ModelingUnitsDecimals.SpringConstantUnitEnum)GetOptionInt("XS_UNIT_INPUT_SPRING_CONSTANT");
                unitsDecimals.SpringConstantUnitDecimals = GetOptionInt(ModelingUnitsDecimals.SpringConstantDecimalsName);

                unitsDecimals.RotationSpringConstantUnit = (ModelingUnitsDecimals.RotationSpringConstantUnitEnum)GetOptionInt("XS_UNIT_INPUT_ROT_SPRING_CONSTANT");
                unitsDecimals.RotationSpringConstantUnitDecimals = GetOptionInt(ModelingUnitsDecimals.RotSpringConstantDecimalsName);

                // Factor has a decimals setting but no unit option, so it has no matching unit
                // property.
                unitsDecimals.FactorUnitDecimals = GetOptionInt(ModelingUnitsDecimals.FactorDecimalsName);

                unitsDecimals.ForceUnit = (ModelingUnitsDecimals.ForceUnitEnum)GetOptionInt("XS_UNIT_INPUT_FORCE");
                unitsDecimals.ForceUnitDecimals = GetOptionInt(ModelingUnitsDecimals.ForceDecimalsName);

                unitsDecimals.DistributedLoadUnit = (ModelingUnitsDecimals.DistributedLoadUnitEnum)GetOptionInt("XS_UNIT_INPUT_DISTRIBUTED_LOAD");
                unitsDecimals.DistributedLoadUnitDecimals = GetOptionInt(ModelingUnitsDecimals.DistributedLoadDecimalsName);

                unitsDecimals.SurfaceLoadUnit = (ModelingUnitsDecimals.SurfaceLoadUnitEnum)GetOptionInt("XS_UNIT_INPUT_SURFACE_LOAD");
                unitsDecimals.SurfaceLoadUnitDecimals = GetOptionInt(ModelingUnitsDecimals.SurfaceLoadDecimalsName);

                unitsDecimals.MomentUnit = (ModelingUnitsDecimals.MomentUnitEnum)GetOptionInt("XS_UNIT_INPUT_MOMENT");
                unitsDecimals.MomentUnitDecimals = GetOptionInt(ModelingUnitsDecimals.MomentDecimalsName);

                unitsDecimals.DistributedMomentUnit = (ModelingUnitsDecimals.DistributedMomentUnitEnum)GetOptionInt("XS_UNIT_INPUT_DISTRIBMOMENT");
                unitsDecimals.DistributedMomentUnitDecimals = GetOptionInt(ModelingUnitsDecimals.DistributedMomentDecimalsName);

                unitsDecimals.TemperatureUnit = (ModelingUnitsDecimals.TemperatureUnitEnum)GetOptionInt("XS_UNIT_INPUT_TEMPERATURE");
                unitsDecimals.TemperatureUnitDecimals = GetOptionInt(ModelingUnitsDecimals.TemperatureDecimalsName);

                unitsDecimals.DeformationUnit = (ModelingUnitsDecimals.DeformationUnitEnum)GetOptionInt("XS_UNIT_INPUT_DEFORMATION");
                unitsDecimals.DeformationUnitDecimals = GetOptionInt(ModelingUnitsDecimals.DeformationDecimalsName);
            }
            catch
            {
                // The exception is swallowed, and only the false return tells the caller the read
                // failed.
                return false;   // will fail the operation and leave the output structure in an unknown state
            }

            return true;
        }

        /// <summary>
        /// This follows the same pattern as the modeling reader, except that the option names are
        /// written inline here instead of being exposed as static properties.
        /// </summary>
        private static bool GetMepUnitsDecimalSettings(ref MepUnitsDecimals unitsDecimals)
        {
            try
            {
                unitsDecimals.DensityUnit = (MepUnitsDecimals.DensityUnitEnum)GetOptionInt("XS_UNIT_INPUT_DENSITY");
                unitsDecimals.DensityUnitDecimals = GetOptionInt("XS_UNITDECIMALS_INPUT_DENSITY");

                unitsDecimals.DynamicViscosityUnit = (MepUnitsDecimals.DynamicViscosityUnitEnum)GetOptionInt("XS_UNIT_DYNAMIC_VISCOSITY");
                unitsDecimals.DynamicViscosityUnitDecimals = GetOptionInt("XS_UNITDECIMALS_DYNAMIC_VISCOSITY");

                unitsDecimals.FlowCoefficientUnit = (MepUnitsDecimals.FlowCoefficientUnitEnum)GetOptionInt("XS_UNIT_FLOW_COEFFICIENT");
                unitsDecimals.FlowCoefficientUnitDecimals = GetOptionInt("XS_UNITDECIMALS_FLOW_COEFFICIENT");

                // Glycol percentage and zeta have only decimals settings and no unit options.
                unitsDecimals.GlycolPercentageDecimals = GetOptionInt("XS_UNITDECIMALS_GLYCOL_PERCENTAGE");

                unitsDecimals.ZetaDecimals = GetOptionInt("XS_UNITDECIMALS_ZETA");

                unitsDecimals.KinematicViscosityUnit = (MepUnitsDecimals.KinematicViscosityUnitEnum)GetOptionInt("XS_UNIT_KINEMATIC_VISCOSITY");
                unitsDecimals.KinematicViscosityUnitDecimals = GetOptionInt("XS_UNITDECIMALS_KINEMATIC_VISCOSITY");

                unitsDecimals.MassFlowUnit = (MepUnitsDecimals.MassFlowUnitEnum)GetOptionInt("XS_UNIT_MASS_FLOW");
                unitsDecimals.MassFlowUnitDecimals = GetOptionInt("XS_UNITDECIMALS_MASS_FLOW");

                unitsDecimals.PowerConsumptionUnit = (MepUnitsDecimals.PowerConsumptionUnitEnum)GetOptionInt("XS_UNIT_POWER_CONSUMPTION");
                unitsDecimals.PowerConsumptionUnitDecimals = GetOptionInt("XS_UNITDECIMALS_POWER_CONSUMPTION");

                unitsDecimals.PressureLossUnit = (MepUnitsDecimals.PressureLossUnitEnum)GetOptionInt("XS_UNIT_PRESSURE_LOSS");
                unitsDecimals.PressureLossUnitDecimals = GetOptionInt("XS_UNITDECIMALS_PRESSURE_LOSS");

                unitsDecimals.SpecificHeatCapacityUnit = (MepUnitsDecimals.SpecificHeatCapacityUnitEnum)GetOptionInt("XS_UNIT_HEAT_CAPACITY");
                unitsDecimals.SpecificHeatCapacityUnitDecimals = GetOptionInt("XS_UNITDECIMALS_HEAT_CAPACITY");

                unitsDecimals.VelocityUnit = (MepUnitsDecimals.VelocityUnitEnum)GetOptionInt("XS_UNIT_VELOCITY");
                unitsDecimals.VelocityUnitDecimals = GetOptionInt("XS_UNITDECIMALS_VELOCITY");

                unitsDecimals.VolumeFlowUnit = (MepUnitsDecimals.VolumeFlowUnitEnum)GetOptionInt("XS_UNIT_VOLUME_FLOW");
                unitsDecimals.VolumeFlowUnitDecimals = GetOptionInt("XS_UNITDECIMALS_VOLUME_FLOW");
            }
            catch
            {
                // As with the modeling reader, a false return can leave some fields already
                // overwritten.
                return false;   // will fail the operation and leave the output structure in an unknown state
            }

            return true;
        }

        [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("F1EF1F13-AB3F-417D-9D2F-EDE15D043ED2")]
        public sealed class ModelingUnitsDecimals
        {
            /// <summary>
            /// This property must be set to one of the following values: MM, CM, M, IN, FT, OR FT_IN
            /// </summary>
            public LengthUnitEnum LengthUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: DEG or RAD
            /// </summary>
            public AngleUnitEnum AngleUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KG_M, KG_CM, KG_MM, TON_M, TON_CM, TON_MM, N_M, N_CM, N_MM, DAN_M, DAN_CM, DAN_MM, KN_M, KN_CM, KN_MM, LBF_IN, LBF_FT, KIP_IN, OR KIP_FT
            /// </summary>
            public SpringConstantUnitEnum SpringConstantUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KGM_RAD, KGM_DEG, TONM_RAD, TONM_DEG, NM_RAD, NM_DEG, DANM_RAD, DANM_DEG, KNM_RAD, KNM_DEG, LBFIN_RAD, LBFIN_DEG, LBFFT_RAD, LBFFT_DEG, KIPIN_RAD, KIPIN_DEG, KIPFT_RAD, OR KIPFT_DEG
            /// </summary>
            public RotationSpringConstantUnitEnum RotationSpringConstantUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KG, TON, N, DAN, KN, LBF, OR KIP
            /// </summary>
            public ForceUnitEnum ForceUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KG_M, TON_M, N_M, DAN_M, KN_M, LBF_IN, LBF_FT, KIP_IN, OR KIP_FT
            /// </summary>
            public DistributedLoadUnitEnum DistributedLoadUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KG_M2, TON_M2, N_M2, DAN_M2, KN_M2, PSI, PDF, KSI, OR KSF
            /// </summary>
            public SurfaceLoadUnitEnum SurfaceLoadUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KGM, TONM, NM, DANM, KNM, LBFIN, LBFFT, KIPIN, OR KIPFT
            /// </summary>
            public MomentUnitEnum MomentUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KGM_M, TONM_M, NM_M, DANM_M, KNM_M, LBFFT_FT, OR KIPFT_FT
            /// </summary>
            public DistributedMomentUnitEnum DistributedMomentUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: C, F, OR K
            /// </summary>
            public TemperatureUnitEnum TemperatureUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: MM, CM, M, IN, FT, OR FT_IN
            /// </summary>
            public DeformationUnitEnum DeformationUnit { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int LengthUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int FactorUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int AngleUnitDecimals { get; internal set; }
    
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int SpringConstantUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int RotationSpringConstantUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int ForceUnitDecimals { get; internal set; }
    
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int DistributedLoadUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int SurfaceLoadUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int MomentUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int DistributedMomentUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int TemperatureUnitDecimals { get; internal set; }
            
            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int DeformationUnitDecimals { get; internal set; }
            
            /// <summary>
            /// These names are public so that other code can read or write the same decimals
            /// options by name. The unit option names are written inline in the reader instead.
            /// </summary>
            public static string LengthDecimalsName { get { return "XS_UNITDECIMALS_INPUT_LENGTH"; } }
            public static string AngleDecimalsName { get { return "XS_UNITDECIMALS_INPUT_ANGLE"; } }
            public static string SpringConstantDecimalsName { get { return "XS_UNITDECIMALS_INPUT_SPRING_CONSTANT"; } }
            public static string RotSpringConstantDecimalsName { get { return "XS_UNITDECIMALS_INPUT_ROT_SPRING_CONSTANT"; } }
            public static string FactorDecimalsName { get { return "XS_UNITDECIMALS_INPUT_FACTOR"; } }
            public static string ForceDecimalsName { get { return "XS_UNITDECIMALS_INPUT_FORCE"; } }
            public static string DistributedLoadDecimalsName { get { return "XS_UNITDECIMALS_INPUT_DISTRIBUTED_LOAD"; } }
            public static string SurfaceLoadDecimalsName { get { return "XS_UNITDECIMALS_INPUT_SURFACE_LOAD"; } }
            public static string MomentDecimalsName { get { return "XS_UNITDECIMALS_INPUT_MOMENT"; } }
            public static string DistributedMomentDecimalsName { get { return "XS_UNITDECIMALS_INPUT_DISTRIBMOMENT"; } }
            public static string TemperatureDecimalsName { get { return "XS_UNITDECIMALS_INPUT_TEMPERATURE"; } }
            public static string DeformationDecimalsName { get { return "XS_UNITDECIMALS_INPUT_DEFORMATION"; } }

            /// <summary>
            /// The numeric values must match the integers stored in the advanced options, because
            /// the reader casts those integers directly to these enums. Renumbering a member
            /// changes how existing settings are interpreted.
            /// </summary>
            public enum AngleUnitEnum
            { 
                DEG = 500,
                RAD = 501,
                UNKNOWN = 0
            }

            public enum DeformationUnitEnum
            { 
                MM = 1200,
                CM = 1201,
                M = 1202,
                IN = 1203,
                FT = 1204,
                FT_IN = 1205,
                UNKNOWN = 0
            }

            public enum DistributedLoadUnitEnum
            { 
                KG_M = 11000,
                TON_M = 11001,
                N_M = 11002,
                DAN_M = 11003,
                KN_M = 11004,
                LBF_IN = 11005,
                LBF_FT = 11006,
                KIP_IN = 11007,
                KIP_FT = 11008,
                UNKNOWN = 0
            }

            public enum DistributedMomentUnitEnum
            { 
                KGM_M = 20500,
                TONM_M = 20501,
                NM_M = 20502,
                DANM_M = 20503,
                KNM_M = 20504,
                LBFFT_FT = 20505,
                KIPFT_FT = 20506,
                UNKNOWN = 0
            }

            public enum ForceUnitEnum
            { 
                KG = 10000,
                TON = 10001,
                N = 10002,
                DAN = 10003,
                KN = 10004,
                LBF = 10005,
                KIP = 10006,
                UNKNOWN = 0
            }

            public enum LengthUnitEnum
            { 
                MM = 1000,
                CM = 1001,
                M = 1002,
                IN = 1003,
                FT = 1004,
                FT_IN = 1005,
                UNKNOWN = 0
            }

            public enum MomentUnitEnum
            { 
                KGM = 20000,
                TONM = 20001,
                NM = 20002,
                DANM = 20003,
                KNM = 20004,
                LBFIN = 20005,
                LBFFT = 20006,
                KIPIN = 20007,
                KIPFT = 20008,
                UNKNOWN = 0
            }

            public enum RotationSpringConstantUnitEnum
            { 
                KGM_RAD = 21000,
                KGM_DEG = 21001,
                TONM_RAD = 21002,
                TONM_DEG = 21003,
                NM_RAD = 21004,
                NM_DEG = 21005,
                DANM_RAD = 21006,
                DANM_DEG = 21007,
                KNM_RAD = 21008,
                KNM_DEG = 21009,
                LBFIN_RAD = 21010,
                LBFIN_DEG = 21011,
                LBFFT_RAD = 21012,
                LBFFT_DEG = 21013,
                KIPIN_RAD = 21014,
                KIPIN_DEG = 21015,
                KIPFT_RAD = 21016,
                KIPFT_DEG = 21017,
                UNKNOWN = 0
            }

            public enum SpringConstantUnitEnum
            { 
                KG_M = 11200,
                KG_CM = 11201,
                KG_MM = 11202,
                TON_M = 11203,
                TON_CM = 11204,
                TON_MM = 11205,
                N_M = 11206,
                N_CM = 11207,
                N_MM = 11208,
                DAN_M = 11209,
                DAN_CM = 11210,
                DAN_MM = 11211,
                KN_M = 11212,
                KN_CM = 11213,
                KN_MM = 11214,
                LBF_IN = 11215,
                LBF_FT = 11216,
                KIP_IN = 11217,
                KIP_FT = 11218,
                UNKNOWN = 0
            }

            public enum SurfaceLoadUnitEnum
            { 
                KG_M2 = 12000,
                TON_M2 = 12001,
                N_M2 = 12002,
                DAN_M2 = 12003,
                KN_M2 = 12004,
                PSI = 12005,
                PDF = 12006,
                KSI = 12007,
                KSF = 12008,
                UNKNOWN = 0
            }

            public enum TemperatureUnitEnum
            { 
                C = 30000,
                F = 30001,
                K = 30002,
                UNKNOWN = 0
            }
        }

        /// <summary>
        /// The class is exposed to COM with a fixed GUID, so the same constraints apply as for the
        /// modeling class.
        /// </summary>
        [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("87274565-444A-4B0B-A28C-ECFFEF284C8B")]
        public sealed class MepUnitsDecimals
        {
            /// <summary>
            /// This property must be set to one of the following values: KG_SEC or LB_SEC.
            /// </summary>
            public MassFlowUnitEnum MassFlowUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KG_M3, TON_M3, N_M3, kN_M3 or LB_FEET3.
            /// </summary>
            public DensityUnitEnum DensityUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: JOULE_K_KG or BTU_F_LB.
            /// </summary>
            public SpecificHeatCapacityUnitEnum SpecificHeatCapacityUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: M_SEC or FEET_SEC.
            /// </summary>
            public VelocityUnitEnum VelocityUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: M3_SEC or FEET3_SEC.
            /// </summary>
            public VolumeFlowUnitEnum VolumeFlowUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KPA_M or W_FEET.
            /// </summary>
            public PressureLossUnitEnum PressureLossUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: KV or CV.
            /// </summary>
            public FlowCoefficientUnitEnum FlowCoefficientUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: PSEC, KG_MSEC or LB_FEETSEC.
            /// </summary>
            public DynamicViscosityUnitEnum DynamicViscosityUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: WATT or KILOWATT.
            /// </summary>
            public PowerConsumptionUnitEnum PowerConsumptionUnit { get; internal set; }

            /// <summary>
            /// This property must be set to one of the following values: M2_SEC or FEET2_SEC.
            /// </summary>
            public KinematicViscosityUnitEnum KinematicViscosityUnit { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int MassFlowUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int DensityUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int SpecificHeatCapacityUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int VelocityUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int VolumeFlowUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int PressureLossUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int FlowCoefficientUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int DynamicViscosityUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int PowerConsumptionUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int KinematicViscosityUnitDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int GlycolPercentageDecimals { get; internal set; }

            /// <summary>
            /// Must be an integer value between 0 and 6, inclusive.
            /// </summary>
            public int ZetaDecimals { get; internal set; }

            /// <summary>
            /// These values are likewise the stored option integers, and 0 is what an unset option
            /// produces.
            /// </summary>
            public enum DensityUnitEnum
            { 
                KG_M3 = 13100,
                TON_M3 = 13101,
                N_M3 = 13102,
                kN_M3 = 13103,
                LB_FEET3 = 13104,
                UNKNOWN = 0
            }

            public enum DynamicViscosityUnitEnum
            { 
                PSEC = 50900,
                KG_MSEC = 50901,
                LB_FEETSEC = 50902,
                UNKNOWN = 0
            }

            public enum FlowCoefficientUnitEnum
            { 
                KV = 50800,
                CV = 50801,
                UNKNOWN = 0
            }

            public enum KinematicViscosityUnitEnum
            { 
                M2_SEC = 51100,
                FEET2_SEC = 51101,
                UNKNOWN = 0
            }

            public enum MassFlowUnitEnum
            { 
                KG_SEC = 50200,
                LB_SEC = 50201,
                UNKNOWN = 0
            }

            public enum PowerConsumptionUnitEnum
            { 
                WATT = 51000,
                KILOWATT = 51001,
                UNKNOWN = 0
            }

            public enum PressureLossUnitEnum
            { 
                KPA_M = 50700,
                W_FEET = 50701,
                UNKNOWN = 0
            }

            public enum SpecificHeatCapacityUnitEnum
            { 
                JOULE_K_KG = 50500,
                BTU_F_LB = 50501,
                UNKNOWN = 0
            }

            public enum VelocityUnitEnum
            { 
                M_SEC = 50600,
                FEET_SEC = 50601,
                UNKNOWN = 0
            }

            public enum VolumeFlowUnitEnum
            {
                M3_SEC = 50400,
                FEET3_SEC = 50401,
                UNKNOWN = 0
            }
        }
    }
}
