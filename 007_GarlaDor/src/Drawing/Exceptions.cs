namespace GarlaDor.Drawing
{
    using System;

	/// <summary>
	/// Holds possible pitfalls when using this API.
	/// </summary>
    [Serializable]
    internal class Exceptions
    {
		/// <summary>
		/// Values match the query operation kinds; NO_EXCEPTIONS means the checks passed.
		/// </summary>
		internal enum ExceptionTypes
		{
            NO_EXCEPTIONS = 0,
            QUERY_INSERT  = 1,
			QUERY_SELECT  = 2,
			QUERY_UPDATE  = 3,
			QUERY_DELETE  = 4
		}

		/// <summary>
		/// Always throws, including for NO_EXCEPTIONS, which falls to the default case.
		/// </summary>
		internal static void ThrowNewException(ExceptionTypes Exception)
		{
			switch(Exception)
			{
				case ExceptionTypes.QUERY_INSERT:
				{
					throw new ApplicationException("Object Insertion failed, you need to specify a legal View and Drawing for the object to be inserted to.");
				}
				case ExceptionTypes.QUERY_SELECT:
				{
					throw new ApplicationException("Object Selection failed, you need to specify a legal Object in a legal Drawing.");
				}
				case ExceptionTypes.QUERY_UPDATE:
				{
					throw new ApplicationException("Object Modifying failed, you need to specify a legal Object in a legal View and Drawing.");
				}
				case ExceptionTypes.QUERY_DELETE:
				{
					throw new ApplicationException("Object Deletion failed, you need to specify a legal Object in a legal Drawing.");
				}
				default:
				{
					throw new ApplicationException("Unknown Exception encountered.");
				}
			}
		}

		/// <summary>
		/// Checks for failures that may ocurre when performing different queries.
		/// </summary>
		/// <param name="OperationType"></param>
		/// <param name="DrawingIdentifier"></param>
		/// <param name="ViewIdentifier"></param>
		/// <param name="Identifier"></param>
		/// <param name="ThrowExceptions"></param>
		internal static bool CheckMinimalExportValues(GarlaDor.DrawingInternal.QueryTypeEnum OperationType, 
													  int DrawingIdentifier, 
													  int ViewIdentifier, 
													  int Identifier, 
													  bool ThrowExceptions)
		{
			bool returnValue = false;
			ExceptionTypes exception = ExceptionTypes.NO_EXCEPTIONS;
			switch(OperationType)
			{
				case GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT:
					// Insert checks only that the view identifier is nonzero, so a negative view
					// id passes while a negative drawing id fails.
					if( DrawingIdentifier < 1 || ViewIdentifier == 0 )
						exception = ExceptionTypes.QUERY_INSERT;
					else
					{ //Insert procedure ok, contact drawing engine.
						returnValue = true;
					}
					break;

				case GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT:
					if( DrawingIdentifier < 1 || Identifier < 1 )
						exception = ExceptionTypes.QUERY_SELECT;
					else
					{//Select procedure ok, contact drawing engine.
						returnValue = true;
					}
					break;
				
				case GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE:
					if( DrawingIdentifier < 1 || ViewIdentifier == 0 || Identifier < 1 )
						exception = ExceptionTypes.QUERY_UPDATE;
					else
					{//Modify procedure ok, contact drawing engine.
						returnValue = true;
					}
					break;

				case GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE:
					if( DrawingIdentifier < 1 || Identifier < 1 )
						exception = ExceptionTypes.QUERY_DELETE;
					else
					{//Delete procedure ok, contact drawing engine.
						returnValue = true;
					}
					break;

				// Operation types without a rule pass unchecked and are left to the drawing
				// engine.
				default:
					//Contact drawing engine anyway and let it handle errors.
					returnValue = true;
					break;
			}
			
			// With ThrowExceptions false, a failed check returns false silently instead of
			// throwing.
			if(ThrowExceptions && (exception != ExceptionTypes.NO_EXCEPTIONS))
				ThrowNewException(exception);

			return returnValue;
		}
    }
}
