using System;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Class for handling multi drawings.
	/// </summary>
	/// <remarks>Multi drawings always include cast units and may include multiple single part and assembly drawings.</remarks>
	[System.Serializable]
    public sealed class MultiDrawing : Drawing
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the MultiDrawing class.
		/// </summary>
		internal MultiDrawing()
			: base(false, DrawingType.DOT_GR_MULTI_DRAWING)
		{
		}
		#endregion

		#region public methods

        /// <summary>
        /// Updates an existing database object of the drawing with new values. 
        /// </summary>
        /// <returns>Returns true only if the modification was done successfully.
        /// </returns>
        public override bool Modify()
        {
            // Multi drawings can be read and updated but not created through this API.
            return (DbOperation(DrawingInternal.QueryTypeEnum.QUERY_UPDATE));
        }
        /// <summary>
        /// Multi drawings cannot be inserted.
        /// </summary>
        /// <returns>Always returns false.</returns>
        public override bool Insert()
        {
            // Returns false without calling the handler, so no exception is raised for
            // active-drawing conflicts.
            return false;
        }
		/// <summary>
		/// Reads drawing from database. 
		/// </summary>
		/// <returns>Returns true only if the object was read successfully.
		/// </returns>
		public override bool Select()
		{
			return (DbOperation(DrawingInternal.QueryTypeEnum.QUERY_SELECT));
		}
		#endregion
	}
}
