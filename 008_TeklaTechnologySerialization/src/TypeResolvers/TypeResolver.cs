/*
 * Abstract base letting each resolver look up a type by name string or parsed TypeData.
 */
using System;

namespace Tekla.Technology.Serialization.TypeResolvers
{
    public abstract class TypeResolver : ITypeResolver
    {
        public abstract Type GetType(string typeName);

        public abstract Type GetType(TypeData typeData);
    }
}
