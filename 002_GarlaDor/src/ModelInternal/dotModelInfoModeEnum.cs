/*
 * Lists three model modes, implicitly numbered 0 to 2 in declared order.
 */
namespace GarlaDor.ModelInternal
{
	public enum dotModelInfoModeEnum
	{
		GetModelInfo,
		OpenModel,
		CloseModel
	}
}
