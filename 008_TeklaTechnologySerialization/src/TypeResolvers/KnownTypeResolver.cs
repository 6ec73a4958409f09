/*
 * Resolves type names only to types registered beforehand through a Builder. The Builder collects
 * types from assemblies or explicit lists, adds every interface they implement, and files each
 * under its TypeData.FullNameSimplified: closed and non-generic types go in one map, generic
 * definitions and generic interfaces in another. Create copies both maps into the resolver.
 * GetType parses a name into TypeData, unwraps an array, tries an exact match, and otherwise
 * closes a registered generic definition over arguments resolved the same way. Any part that is
 * not found yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Tekla.Technology.Serialization.TypeResolvers
{
    public sealed class KnownTypeResolver : TypeResolver
    {
        private Dictionary<string, Type> TypesByName { get; } = new Dictionary<string, Type>();
        private Dictionary<string, Type> GenericTypeDefinitionsByName { get; } = new Dictionary<string, Type>();

        /// <summary>
        /// Copies the builder's maps, so types added to the builder after Create do not reach this
        /// resolver.
        /// </summary>
        private KnownTypeResolver(IDictionary<string, Type> typesByName, IDictionary<string, Type> genericTypeDefinitionsByName)
        {
            TypesByName = new Dictionary<string, Type>(typesByName);
            GenericTypeDefinitionsByName = new Dictionary<string, Type>(genericTypeDefinitionsByName);
        }

        public static IKnownTypeResolverBuilder BuildNew()
        {
            return new Builder();
        }

        public override Type GetType(string typeName)
        {
            return GetType(TypeDataParser.Parse(typeName));
        }

        public override Type GetType(TypeData typeData)
        {
            // Only the array wrapper is removed; the element is resolved and turned back into an
            // array at the end with MakeArrayType.
            var isArray = typeData.IsArray;
            var resolvedTypeData = isArray ? typeData.ElementType : typeData;

            var typeName = resolvedTypeData.FullNameSimplified;
            Type type;
            Type genericDefinitionType;
            if (!TypesByName.TryGetValue(typeName, out type))
            {
                // The generic map is consulted only when the exact full name is not registered,
                // and it is keyed here by the TypeData's Name.
                if (resolvedTypeData.IsGenericType && GenericTypeDefinitionsByName.TryGetValue(resolvedTypeData.Name, out genericDefinitionType))
                {
                    // Open definitions come back unclosed. Closed forms, generic interfaces
                    // included, are closed over their arguments.
                    if (resolvedTypeData.IsGenericTypeDefinition)
                    {
                        type = genericDefinitionType;
                    }
                    else
                    {
                        var args = new Type[resolvedTypeData.GenericTypeArguments.Length];
                        for (var i = 0; i < args.Length; i++)
                        {
                            // Each argument is resolved through this same resolver, so every
                            // argument type must be registered too; one miss makes the whole
                            // lookup null.
                            args[i] = GetType(resolvedTypeData.GenericTypeArguments[i]);
                            if (args[i] == null)
                            {
                                // Cannot resolve this type
                                return null;
                            }
                        }
                        type = genericDefinitionType.MakeGenericType(args);
                    }
                }
            }
            if (isArray && type != null)
            {
                type = type.MakeArrayType();
            }
            return type;
        }

        /// <summary>
        /// Mutable collector behind BuildNew. Each With returns the same builder, so calls can be
        /// chained before Create.
        /// </summary>
        private sealed class Builder : IKnownTypeResolverBuilder
        {
            private Dictionary<string, Type> TypesByName { get; } = new Dictionary<string, Type>();
            private Dictionary<string, Type> GenericTypeDefinitionsByName { get; } = new Dictionary<string, Type>();

            private HashSet<TypeId> RegisteredTypes { get; } = new HashSet<TypeId>();

            public KnownTypeResolver Create()
            {
                return new KnownTypeResolver(TypesByName, GenericTypeDefinitionsByName);
            }

            public IKnownTypeResolverBuilder With(params Assembly[] assemblies)
            {
                return With(assemblies, null);
            }

            /// <summary>
            /// Distinct skips an assembly given twice, and a null filter accepts every serializable
            /// type.
            /// </summary>
            public IKnownTypeResolverBuilder With(Assembly[] assemblies, Func<Type, bool> filter)
            {
                foreach (var item in assemblies.Distinct())
                {
                    With(item, filter);
                }
                return this;
            }

            /// <summary>
            /// Only types marked serializable are taken, and the filter narrows them further. If
            /// any type fails to load, GetTypes throws ReflectionTypeLoadException before anything
            /// from the assembly is registered.
            /// </summary>
            public IKnownTypeResolverBuilder With(Assembly assembly, Func<Type, bool> filter)
            {
                var query = assembly.GetTypes()
                    .Where(item => item.IsSerializable);
                if (filter != null)
                {
                    query = query.Where(filter);
                }
                foreach (var item in query)
                {
                    With(item);
                }
                return this;
            }

            public IKnownTypeResolverBuilder With(params Type[] types)
            {
                for (var i = 0; i < types.Length; i++)
                {
                    With(types[i]);
                }
                return this;
            }

            /// <summary>
            /// Arrays of any depth register their innermost element type, which is what GetType
            /// looks up after removing the array wrapper. RegisteredTypes keeps a type from being
            /// processed twice.
            /// </summary>
            public IKnownTypeResolverBuilder With(Type type)
            {
                while (type.IsArray)
                {
                    type = type.GetElementType();
                }
                if (RegisteredTypes.Add(new TypeId(type)))
                {
                    RegisterType(type);
                }
                return this;
            }

            /// <summary>
            /// A generic interface is stored as its open definition, so GetType can later build any
            /// closed form of it. When two types share a simplified name, the first one registered
            /// keeps it. Interfaces are registered recursively, each only once.
            /// </summary>
            private void RegisterType(Type type)
            {
                if (type.IsInterface && type.IsGenericType)
                {
                    type = type.GetGenericTypeDefinition();
                }
                var typeName = TypeDataProvider.Default.Get(type).FullNameSimplified;
                if (type.IsGenericTypeDefinition || (type.IsInterface && type.IsGenericType))
                {
                    if (!GenericTypeDefinitionsByName.ContainsKey(typeName))
                    {
                        GenericTypeDefinitionsByName.Add(typeName, type);
                    }
                }
                else
                {
                    if (!TypesByName.ContainsKey(typeName))
                    {
                        TypesByName.Add(typeName, type);
                    }
                }
                foreach (var @interface in type.GetInterfaces())
                {
                    if (RegisteredTypes.Add(new TypeId(@interface)))
                    {
                        RegisterType(@interface);
                    }
                }
            }

            /// <summary>
            /// Identifies a type by its module's version id and metadata token instead of by the
            /// Type object, for the duplicate check in RegisteredTypes.
            /// </summary>
            private readonly struct TypeId
            {
                private readonly Guid _moduleVersionId;
                private readonly int _typeToken;
                private readonly int _hashCode;

                public TypeId(Type type)
                {
                    _moduleVersionId = type.Module.ModuleVersionId;
                    _typeToken = type.MetadataToken;

                    _hashCode = CombineHashCodes(_typeToken, _moduleVersionId.GetHashCode());
                }

                public override int GetHashCode()
                {
                    return _hashCode;
                }

                public override bool Equals(object other)
                {
                    return other is TypeId && Equals((TypeId)other);
                }

                public override string ToString()
                {
                    return string.Format("{0}.{1}", _moduleVersionId, _typeToken);
                }

                /// <summary>
                /// Computes h1 * 33 xor h2, since (h1 &lt;&lt; 5) + h1 is 32 * h1 + h1; for h1 = 2
                /// and h2 = 1 that is 66 ^ 1 = 67.
                /// </summary>
                private static int CombineHashCodes(int h1, int h2)
                {
                    return (((h1 << 5) + h1) ^ h2);
                }

                private bool Equals(TypeId other)
                {
                    return (_typeToken == other._typeToken)
                        && (_moduleVersionId == other._moduleVersionId);
                }
            }
        }
    }
}
