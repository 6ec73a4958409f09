namespace GarlaDor.Internal
{
    /// <summary>Reading an identifier struct into a new Identifier, as the model code does.</summary>
    public static class IdentifierExtensions
    {
        public static Identifier FromStruct(this dotIdentifier_t identifier)
        {
            Identifier result = new Identifier();
            identifier.FromStruct(result);
            return result;
        }
    }
}
