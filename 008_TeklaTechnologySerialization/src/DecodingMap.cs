using System.Collections.Generic;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents a decoding map where integer IDs are mapped to type information.
    /// Each decoder must *exactly* reproduce the contents of its corresponding
    /// encoding map in order for decoding to work.
    /// </summary>
    internal class DecodingMap<TObject> : IDecodingMap<TObject>
    {
        /// <summary>
        /// Ids are 1-based and follow insertion order, so the first added object gets 1, matching
        /// the id providers used on the encoding side.
        /// </summary>
        private readonly List<TObject> _lookup = new List<TObject>(1024);

        protected DecodingMap()
        {
        }

        public int CreateId(TObject obj)
        {
            _lookup.Add(obj);
            return _lookup.Count;
        }

        public bool TryGetObject(int id, out TObject obj)
        {
            // Id 0 and ids past the last entry report absent instead of throwing.
            if (id > 0 && id <= _lookup.Count)
            {
                obj = GetObject(id);
                return true;
            }

            obj = default;
            return false;
        }

        public TObject GetObject(int id)
        {
            // Converts the 1-based id to a list index; id 0 or an unknown id throws.
            return _lookup[id - 1];
        }

        public void UpdateObject(int id, TObject obj)
        {
            _lookup[id - 1] = obj;
        }
    }
}
