/*
 * Drawing object for a view's associativity rule. Insert, select, modify and delete all run one
 * exchange with the host: the object goes into a dotGrAssociativity_t tagged with the query type,
 * ExportAssociativityRuleHandler is called, and the struct is copied back into the object only on
 * success.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// An associativity rule of a view, kept by the host for the view's objects.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AssociativityRule : DrawingObject
    {
        /// <summary>
        /// The rule is tagged with its object type and given NoAttributes, since it carries no
        /// attribute values of its own.
        /// </summary>
        internal AssociativityRule()
        {
            Type = ObjectTypes.VIEW_ASSOCIATIVITY_RULE;
            Attributes = new NoAttributes();
        }

        /// <summary>Compares the rules by identifier.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            AssociativityRule other = ObjectToCompare as AssociativityRule;
            // A null or a non-rule argument gives false; two rules with equal identifiers are
            // equal whatever their other fields.
            return other != null && Identifier.Equals(other.Identifier);
        }

        /// <summary>Deletes the rule.</summary>
        public override bool Delete() { return QueryOperation(QueryTypeEnum.QUERY_DELETE); }
        /// <summary>Modifies the rule.</summary>
        public override bool Modify() { return QueryOperation(QueryTypeEnum.QUERY_UPDATE); }
        /// <summary>Inserts the rule.</summary>
        public override bool Insert() { return QueryOperation(QueryTypeEnum.QUERY_INSERT); }
        /// <summary>Selects the rule.</summary>
        public override bool Select() { return QueryOperation(QueryTypeEnum.QUERY_SELECT); }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            dotGrAssociativity_t values = new dotGrAssociativity_t();
            values.DrawingObject.ToStruct(this);
            values.DrawingObject.DatabaseObject.QueryType = OperationType;
            // Only DOT_GR_OPERATION_OK counts as success. On any other return value the object
            // keeps the fields it had before the call.
            if (DelegateProxy.Delegate.ExportAssociativityRuleHandler(ref values) == ReturnValuesEnum.DOT_GR_OPERATION_OK)
            {
                values.DrawingObject.FromStruct(this);
                return true;
            }
            return false;
        }
    }
}
