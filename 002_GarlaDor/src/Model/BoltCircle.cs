using System;
using System.Collections.Generic;
using GarlaDor;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using System.Collections;
using comPart = GarlaDor.ModelInternal;
using comConstruction = GarlaDor.ModelInternal;
using comGeometry = GarlaDor.ModelInternal;
using comCollisions = GarlaDor.ModelInternal;
using comModel = GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// A class for inserting a circle shape bolt group.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A886DE63-8B4F-4E49-BC54-FD274DED10BD")]
    public sealed class BoltCircle : BoltGroup
    {
        /// <summary>
        /// Number of bolts in the circle
        /// </summary>
        private double _NumberOfBolts;
        /// <summary>
        /// Diameter of the bolt circle
        /// </summary>
        private double _Diameter;
        /// <summary>
        /// Gets or sets number of bolts.
        /// </summary>
        public double NumberOfBolts
        {
            get
            {
                return _NumberOfBolts;
            }
            set
            {
                // No rounding or range check is done, so a fractional, zero or negative count is
                // sent to the delegate exactly as given.
                _NumberOfBolts = value;
            }
        }
        /// <summary>
        /// Gets or sets the bolt circle diameter.
        /// </summary>
        public double Diameter
        {
            get
            {
                return _Diameter;
            }
            set
            {
                // The diameter is not checked either, and zero or negative values are passed on
                // unchanged.
                _Diameter = value;
            }
        }

        public BoltCircle()
            : base()
        {
            // A new instance is a circle shape with 8 bolts on a diameter of 100 until these are
            // changed.
            this.Shape = BoltShapeEnum.SHAPE_CIRCLE;
            this.NumberOfBolts = 8;
            this.Diameter = 100;
        }
        /// <summary>
        /// Inserts BoltCircle into database.
        /// </summary>
        /// <returns>
        /// True if insertion succeeded, otherwise false.
        /// </returns>
        public override bool Insert()
        {
            // Missing parts, Position or either point throw ArgumentException, but a
            // PartToBeBolted whose identifier is not valid only makes Insert return false, without
            // calling the database.
            bool retValue = false;
            // Check that model object has enough information for inserting it into database
            if (this.PartToBoltTo != null && this.PartToBeBolted != null && this.Position != null &&
                this.FirstPosition != null && this.SecondPosition != null)
            {
                // BoltGroup has to have primary part identifier in order to insert it
                if (this.PartToBeBolted.Identifier.IsValid())
                {
                    // Insert this new model object instance into database
                    retValue = CreateInstance();
                }
            }
            else
            {
                // Model object is not valid for insert
                // Remember to have all necessary parameters set for the model object
                throw new System.ArgumentException("BoltCircle is not valid for insert, required info missing");
            }

            return retValue;
        }

        /// <summary>
        /// Selects BoltCircle from database.
        /// </summary>
        /// <returns>
        /// True if selection succeeded, otherwise false.
        /// </returns>
        public override bool Select()
        {
            bool retValue = false;
            // Without a valid Identifier this throws instead of returning false, so callers must
            // handle both outcomes.
            if (this.Identifier.IsValid())
            {
                // Select model instance from database
                retValue = SelectInstance();
            }
            else
            {
                // Model object doesn't have a valid Identifier
                // Identifier is needed to find the correct model object from the database
                throw new System.ArgumentException("Identifier not valid");
            }

            return retValue;
        }

        /// <summary>
        /// Modifies BoltCircle in the database.
        /// </summary>
        /// <returns>
        /// True if modification succeeded, otherwise false.
        /// </returns>
        public override bool Modify()
        {
            // Check that model object is valid for modify
            bool retValue = false;
            // Check that model object has enough information for modifying it into database
            if (this.PartToBoltTo != null && this.Position != null &&
                 this.FirstPosition != null && this.SecondPosition != null)
            {
                // Modify does not require PartToBeBolted. It needs PartToBoltTo, Position, both
                // points and a valid Identifier, and throws if any of these is lacking.
                if ((this.Identifier.IsValid()))
                {
                    // Modify model object in the database
                    retValue = ModifyInstance();
                }
                else
                {
                    // Model object doesn't have a valid Identifier
                    // Identifier is needed to find the correct model object from the database
                    throw new System.ArgumentException("Identifier not valid");
                }
            }
            else
            {
                // Model object is not valid for modify
                // Remember to have all necessary parameters set for the model object
                throw new System.ArgumentException("BoltCircle is not valid for modify, required info missing");
            }

            return retValue;
        }

        /// <summary>
        /// Deletes BoltCircle from the database.
        /// </summary>
        /// <returns>
        /// True if deletion succeeded, otherwise false.
        /// </returns>
        public override bool Delete()
        {
            // Check that model object is valid for delete
            bool retValue = false;
            // An invalid Identifier makes Delete return false instead of throwing, unlike Select
            // and Modify.
            if (this.Identifier.IsValid())
            {
                // Delete model object from the database
                retValue = DeleteInstance();
            }
            return retValue;
        }

        /// <summary>
        /// This has the same checks and exceptions as Insert, but it creates the group through
        /// ExportCreateSplitBoltGroup.
        /// </summary>
        internal override bool InsertSplitBolt()
        {
            bool retValue = false;
            // Check that model object has enough information for inserting it into database
            if (this.PartToBoltTo != null && this.PartToBeBolted != null && this.Position != null &&
                this.FirstPosition != null && this.SecondPosition != null)
            {
                // BoltGroup has to have primary part identifier in order to insert it
                if (this.PartToBeBolted.Identifier.IsValid())
                {
                    // Insert this new model object instance into database
                    retValue = CreateSplitBoltInstance();
                }
            }
            else
            {
                // Model object is not valid for insert
                // Remember to have all necessary parameters set for the model object
                throw new System.ArgumentException("BoltCircle is not valid for insert, required info missing");
            }

            return retValue;
        }
        #region Private methods

        private bool CreateInstance()
        {
            bool retValue = false;
            // The module check runs before the parameter check, so it happens even when the method
            // then returns false.
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BOLT_CIRCLE);

            // Check that model object has enough information for creating it into database
            if (!BoltGroupParametersCheck())
            {
                // A failed parameter check returns false without calling the delegate and without
                // throwing, even after Insert's own null checks have passed.
                return false;
            }

            // Create BoltCircle dotnetobj to be sent through delegate proxy.
            dotBoltGroup_t dotBoltCircle = new dotBoltGroup_t();
            // Collect members from C# model object into dotnetobj
            ToStruct(ref dotBoltCircle);

            // Call delegate to insert BoltCircle object into the database.
            // Insertion will return message value that conveys if insertion succeeded
            // (value is larger than zero) or if there was an error during insertion (value is
            // smaller than zero). 
            List<double> xb = new List<double>();
            List<double> yb = new List<double>();

            // Only a result above zero counts as success. Zero is treated like an error and leaves
            // Identifier unchanged.
            if (comConstruction.DelegateProxy.Delegate.ExportCreateBoltGroup(NumberOfBolts, Diameter, ref dotBoltCircle, ref xb, ref yb) > 0)
            {
                retValue = true;
                // New identifier of the inserted BoltCircle is saved inside modified
                // struct
                dotBoltCircle.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return retValue;
        }

        private bool CreateSplitBoltInstance()
        {
            bool retValue = false;
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BOLT_CIRCLE);

            // Check that model object has enough information for creating it into database
            if (!BoltGroupParametersCheck())
            {
                return false;
            }

            // Create BoltCircle dotnetobj to be sent through delegate proxy.
            dotBoltGroup_t dotBoltCircle = new dotBoltGroup_t();
            // Collect members from C# model object into dotnetobj
            ToStruct(ref dotBoltCircle);


            // Call delegate to insert BoltCircle object into the database.
            // Insertion will return message value that conveys if insertion succeeded
            // (value is larger than zero) or if there was an error during insertion (value is
            // smaller than zero). 
            List<double> xb = new List<double>();
            List<double> yb = new List<double>();

            // Success and the identifier write-back follow the same rule as in CreateInstance.
            if (comConstruction.DelegateProxy.Delegate.ExportCreateSplitBoltGroup(NumberOfBolts, Diameter, ref dotBoltCircle, ref xb, ref yb) > 0)
            {
                retValue = true;
                // New identifier of the inserted BoltCircle is saved inside modified
                // struct
                dotBoltCircle.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return retValue;
        }

        private bool SelectInstance()
        {
            bool retValue = false;

            // Create BoltCircle dotnetobj to be sent through delegate proxy.
            dotBoltGroup_t dotBoltCircle = new dotBoltGroup_t();
            // Collect members from C# model object into dotnetobj
            ToStruct(ref dotBoltCircle);

            // Call delegate to select BoltCircle object from the database.
            // Selection succeeded if the returned value is larger than zero.
            List<double> xb = new List<double>();
            List<double> yb = new List<double>();
            // headerCalls is filled by the delegate and handed to FromStruct together with the
            // struct.
            ArrayList headerCalls = new ArrayList();
            double bnum = new double();
            double dia = 0.0;

            // The delegate fills bnum and dia. They reach the properties only on success, so a
            // failed select leaves NumberOfBolts and Diameter as they were.
            if (comConstruction.DelegateProxy.Delegate.ExportSelectBoltGroup(ref bnum, ref dia, ref dotBoltCircle, ref xb, ref yb, ref headerCalls) > 0)
            {
                retValue = true;
                // FromStruct runs before the two assignments below, so the count and diameter
                // always end up with the delegate's bnum and dia values.
                FromStruct(ref dotBoltCircle, ref headerCalls);
                NumberOfBolts = bnum;
                Diameter = dia;
            }

            return retValue;
        }

        private bool ModifyInstance()
        {
            bool retValue = false;
            // The module check and the parameter check happen again here, after Modify has already
            // validated the references.
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BOLT_CIRCLE);

            // Check that model object has enough information for modifying it in database
            if (!BoltGroupParametersCheck())
            {
                return false;
            }
            // Create BoltCircle dotnetobj to be sent through delegate proxy.
            dotBoltGroup_t dotBoltCircle = new dotBoltGroup_t();
            // Collect members from C# model object into dotnetobj
            ToStruct(ref dotBoltCircle);

            // Call delegate to modify BoltCircle object into the database.
            // Modification will return message value that conveys if modification
            // succeeded (value is larger than zero) or if there was an error during
            // modification (value is smaller than zero).
            List<double> xb = new List<double>();
            List<double> yb = new List<double>();

            // Modify writes no identifier back, so the object keeps the one it was selected or
            // inserted with.
            if (comConstruction.DelegateProxy.Delegate.ExportModifyBoltGroup(NumberOfBolts, Diameter, ref dotBoltCircle, ref xb, ref yb) > 0)
            {
                retValue = true;
            }

            return retValue;
        }
        #endregion

        #region Internal methods

        internal override void ToStruct(ref comConstruction.dotBoltGroup_t BoltGroup)
        {
            // The primary type is set before base.ToStruct fills the rest, so the shared bolt
            // group struct is tagged as a circle.
            BoltGroup.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.BOLT_CIRCLE;
            // Set values form this.class to dotnetobj
            base.ToStruct(ref BoltGroup);
        }
        #endregion
    }
}
