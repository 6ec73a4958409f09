/*
 * Caches one TypeData per Type so that each type is analysed once, with Default shared across the
 * process.
 */
using System;
using System.Collections.Concurrent;

namespace Tekla.Technology.Serialization
{
    public sealed class TypeDataProvider
    {
        public static TypeDataProvider Default { get; } = new TypeDataProvider();

        private ConcurrentDictionary<Type, TypeData> TypeDatasByType { get; } = new ConcurrentDictionary<Type, TypeData>();

        public TypeDataProvider()
        {
            // TypeData.From receives Get, so any TypeData it requests for other types comes from
            // this same cache.
            TypeDataGetter = Get;
            TypeDataFactory = type => TypeData.From(type, TypeDataGetter);
        }

        private Func<Type, TypeData> TypeDataFactory { get; }
        private Func<Type, TypeData> TypeDataGetter { get; }

        public TypeData Get(Type type)
        {
            return TypeDatasByType.GetOrAdd(type, TypeDataFactory);
        }
    }
}
