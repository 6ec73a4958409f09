/*
 * Resolves any name through Type.GetType with no list of allowed types, and gives null when the
 * type is not found.
 */
using System;

namespace Tekla.Technology.Serialization.TypeResolvers
{
    public sealed class LegacyTypeResolver : TypeResolver
    {
        public override Type GetType(string typeName)
        {
            return Type.GetType(typeName);
        }

        public override Type GetType(TypeData typeData)
        {
            return Type.GetType(typeData.AssemblyQualifiedName);
        }
    }
}
