/*
 * Names four object operations, numbered 0 to 3, so reordering changes their values.
 */
namespace GarlaDor.ModelInternal
{
	public enum dotObjectOperationsEnum
	{
		DOT_CREATE_OBJECT,
		DOT_MODIFY_OBJECT,
		DOT_SELECT_OBJECT,
		DOT_DELETE_OBJECT
	}
}
