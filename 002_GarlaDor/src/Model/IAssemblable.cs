/*
 * Lets an implementing model type return its Assembly through a single call.
 */
namespace GarlaDor.Model
{
    public interface IAssemblable
    {
        Assembly GetAssembly();
    }
}
