using System;
using GarlaDor.Drawing.Internal;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A drawing for Annotation longs / Time heads
    /// </summary>
    [Serializable]
    internal sealed class AnnotationDrawing : Drawing
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// If attributes file is not valid, any valid .att file is selected randomly.
        /// This constructor is invoked from Drawing.DrawingFactory
        /// </summary>
        public AnnotationDrawing()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor.
        /// If attributes file is not valid, any valid .att file is selected randomly.
        /// This constructor is invoked from Drawing.DrawingFactory
        /// LoadAttributefile is false in this case, but something is using at model linking place, thus LoadAttributefiles attribute added.
        /// </summary>
        internal AnnotationDrawing(bool LoadAttributefile): base(LoadAttributefile, DrawingType.DOT_GR_ANNOTATION_DRAWING)
        {
            // Sheet and layout sizes are both set to 400 so the two agree for every annotation
            // drawing, whatever attribute loading did.
            Sheet.Height = 400;
            Sheet.Width = 400;
            Layout.SheetSize.Height = 400;
            Layout.SheetSize.Width = 400;
        } 
        #endregion // Constructors

        #region Operators

        /// <summary>
        /// Saves the final version of this drawing
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Modify()
        {
            return DbOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Fetches information about this drawing from the database
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Select()
        {
            return DbOperation(QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Saves this drawing
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Insert()
        {
            return DbOperation(QueryTypeEnum.QUERY_INSERT);
        }        
        #endregion // Operators
    }
}
