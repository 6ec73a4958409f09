using System;

using GarlaDor.DrawingInternal;
namespace GarlaDor.Drawing
{
    /// <summary>
    /// Base class for dimension sets.
    /// </summary>
    [Serializable]
    public abstract class DimensionSetBase : DrawingObject, IHasChildren, IHideable
    {
        /// <summary>
        /// Dimension set attributes.
        /// </summary>
        public DimensionSetBaseAttributes
            Attributes
        {
            // The cast throws InvalidCastException if _Attributes holds an object of another
            // attributes type.
            get { return (DimensionSetBaseAttributes)_Attributes; }
            set { _Attributes = value; }
        }
        /// <summary>
        /// Perform a database operationon this DimensionSetBase.
        /// </summary>
        /// <param name="QueryType">Database operation to perform, one of QUERY_SELECT, QUERY_INSERT, QUERY_UPDATE, QUERY_DELETE.</param>
        /// <returns>Was the operation successfull.</returns>
        protected abstract bool QueryOperation(QueryTypeEnum QueryType);
        /// <summary>
        /// An enumerator enumerating the subordinate objects of this dimension.
        /// <para>Subordinate objects are dimension markers (segment markers and end markers).</para>
        /// </summary>
        public DrawingObjectEnumerator GetObjects()
        {
            // Enumerates only the children of this set inside its own drawing. A set with no valid
            // identifier has nothing to enumerate.
            return new DrawingObjectEnumerator(
                  DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS,
                  DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN,
                  this.Identifier,
                  this.DrawingIdentifier
                  );
        }
        /// <summary>
        /// An enumerator enumerating the subordinate objects of this dimension.
        /// <para>Subordinate objects are dimension markers (segment markers and end markers).</para>
        /// </summary>
        /// <param name="TypeFilter">A filter that contains the DrawingObject stypes that are used</param>
        public DrawingObjectEnumerator GetObjects(System.Type[] TypeFilter)
        {
            // Same as GetObjects(), but only objects whose type appears in TypeFilter are
            // returned.
            return new DrawingObjectEnumerator(
                  DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS,
                  DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN,
                  this.Identifier,
                  this.DrawingIdentifier,
                  TypeFilter
                  );
        }

        /// <summary>
        /// Adds a dimension set to this dimension set.<br></br>
        /// Note-If you repeated add multiple enumeration of same dimension set - internally dimension set will be seleted(ToSelect) single.
        /// </summary>
        /// <param name="SetToAdd">DimensionSet instance to be added.DimensionSet has to have same view as this dimension set</param>
        public bool AddToDimensionSet(DimensionSetBase SetToAdd)
        {
            bool success = false;
            if (SetToAdd.Identifier != null && SetToAdd.Identifier.IsValid())
            {
                DimensionSetBuffer.Add(SetToAdd.Identifier.ID);
                success = true;
            }
            return success;
        }

        /// <summary>
        /// DimensionSetBuffer contains Dimension set Identifier for AddToDimensionSet method
        /// </summary>
        protected internal IntList DimensionSetBuffer = new IntList();

        private Hideable _Hideable = new Hideable();
        /// <summary>
        /// Callers can change the hidden state through this object, but only the assembly can
        /// replace it.
        /// </summary>
        public Hideable Hideable
        {
            get { return _Hideable; }

            internal set
            {
                _Hideable = value;
            }

        }
    }
}
