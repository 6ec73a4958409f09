/*
 * MarkSet sends its database operations to a native export handler. Each operation copies the
 * object into an internal structure and stamps it with a query type. It then checks the drawing,
 * view and object identifiers, calls the handler, and copies the structure back into the object.
 * Modify, Select, Delete and the two limited variants all share this one route, while Insert
 * always throws. Equality compares placing and attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using MarkSetObjectInternal =
GarlaDor.DrawingInternal.dotGrMarkBase_t;
using QueryTypeEnumInternal =
GarlaDor.DrawingInternal.QueryTypeEnum;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// MarkSet
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7A183D6C-0BBF-4ECF-8AF2-89A831F3032F")]
	[Serializable]
	public class MarkSet : MarkBase
	{
		internal MarkSet()
		{
			// Stored in the inherited _Attributes field, so the Attributes getter can cast it back
			// to MarkSetAttributes.
			Attributes = new MarkSetAttributes();
			this.Type = DrawingObject.ObjectTypes.MARK_SET;
		}

		/// <summary>
		/// MarkSetAttributes
		/// </summary>
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("6B4C5420-7201-4D6D-9741-EED445A345DA")]
		[Serializable]
        public class MarkSetAttributes : MarkBase.MarkBaseAttributes
        {
            public override bool IsEqual(object ObjectToCompare)
            {
                bool retval = true;

                // Any MarkBaseAttributes is accepted here and handed to the comparer together with
                // this object's runtime type.
                MarkBaseAttributes attributes =
                ObjectToCompare as MarkBaseAttributes;

                if (attributes != null)
                {
                    retval &= Tools.Comparer.CompareObjects(GetType(),
                    this, attributes);
                }
                else
                {
                    retval = false;
                }

                return retval;
            }

            public override bool LoadAttributes(String attributeFilename)
            {
                // Reads nothing from the file and always reports failure.
                return false;
            }
		}

		/// <summary>
		/// Attributes
		/// </summary>
		public MarkSetAttributes Attributes
		{
			// Returns null when _Attributes holds some other attribute type, because the as-cast
			// fails.
			get { return _Attributes as MarkSetAttributes; }
			set { _Attributes = value; }
		}

		private bool QueryOperation(QueryTypeEnumInternal OperationType)
		{
			MarkSetObjectInternal markSetStructInternal =
				new MarkSetObjectInternal();

			// Fills the structure from this object's current state before the operation-specific
			// query type is set.
			markSetStructInternal.ToStruct(this);

            markSetStructInternal.DrawingObject.DatabaseObject.
                QueryType = OperationType;

            // Checks the identifiers for the requested operation before the handler is called.
            Exceptions.CheckMinimalExportValues(OperationType,
            markSetStructInternal.DrawingObject.DatabaseObject.
            DrawingIdentifier.ID,
            markSetStructInternal.DrawingObject.DatabaseObject.
            ViewIdentifier.ID,
            markSetStructInternal.DrawingObject.DatabaseObject.
            Identifier.ID, true);

			ReturnValuesEnum rvRetVal =
            DelegateProxy.Delegate.ExportMarkHandler(ref markSetStructInternal);

            // The exception is thrown before FromStruct, so the object keeps its pre-call state in
            // this case.
            if (rvRetVal == ReturnValuesEnum.DOT_GR_ERROR_INVALID_ATTRIBUTES_GIVEN)
            {
                throw new InvalidAttributesForOperationException(
                    "Invalid attributes set for the object");
            }

			// Copies results back for every return code except invalid attributes, failures
			// included.
			markSetStructInternal.FromStruct(this);

			// Only DOT_GR_OPERATION_OK counts as success; any other code gives false.
			return (rvRetVal == ReturnValuesEnum.DOT_GR_OPERATION_OK);
		}

		#region OverRiden Function
		/// <summary>
		/// Insert
		/// </summary>
		/// <returns>true or false</returns>
		public override bool Insert()
		{
			// Always throws, so callers cannot insert a MarkSet.
			throw new NotImplementedException("The MarkSet.Insert() function is not yet implemented.");
		}
		/// <summary>
		/// Modify
		/// </summary>
		/// <returns>true or false</returns>
		public override bool Modify()
		{
			return QueryOperation(QueryTypeEnumInternal.QUERY_UPDATE);
		}
		/// <summary>
		/// Select
		/// </summary>
		/// <returns>true or false</returns>
		public override bool Select()
		{
			return QueryOperation(QueryTypeEnumInternal.QUERY_SELECT);
		}
		/// <summary>
		/// Delete
		/// </summary>
		/// <returns>true or false</returns>
		public override bool Delete()
		{
			return QueryOperation(QueryTypeEnumInternal.QUERY_DELETE);
		}

        internal override bool LimitedSelect()
        {
            return QueryOperation(QueryTypeEnumInternal.QUERY_LIMITED_SELECT);
        }

        internal override bool LimitedModify()
        {
            return QueryOperation(QueryTypeEnumInternal.QUERY_LIMITED_UPDATE);
        }

		public override bool IsEqual(Object ObjectToCompare)
		{
			bool retval = true;

			// Null or a non-MarkSet argument gives false.
			MarkSet markSet = ObjectToCompare as MarkSet;

			if (markSet != null)
			{
				retval &= Placing.IsEqual(markSet.Placing);
				retval &= Attributes.IsEqual(markSet.Attributes);
			}
			else
			{
				retval = false;
			}

			return retval;
		}
		#endregion
	}
}
