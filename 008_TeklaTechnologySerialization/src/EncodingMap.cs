using System.Collections.Generic;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents an encoding map where objects are mapped to integer IDs.
    /// The map helps compress type information when the same type is serialized
    /// multiple times.
    /// </summary>
    internal class EncodingMap<TId, TObject> : IEncodingMap<TId, TObject>
    {
        private readonly Dictionary<TObject, TId> _lookup;
        private readonly IIdProvider<TId> _idProvider;

        protected EncodingMap(IIdProvider<TId> idProvider, IEqualityComparer<TObject> comparer)
        {
            // A null comparer makes the dictionary use the key type's default equality.
            _lookup = new Dictionary<TObject, TId>(comparer);
            _idProvider = idProvider;
        }

        public TId CreateId(TObject obj)
        {
            // The id is drawn before the add, so adding a duplicate object throws after the
            // counter has already advanced.
            TId id = _idProvider.GetNextId();
            _lookup.Add(obj, id);
            return id;
        }

        public bool TryGetId(TObject obj, out TId id)
        {
            return _lookup.TryGetValue(obj, out id);
        }
    }
}
