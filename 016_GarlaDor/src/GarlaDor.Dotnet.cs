namespace GarlaDor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using Internal;
    using GarlaDorInternal;
    using Operation = GarlaDorInternal.Operation;

    /// <summary>
    /// Holds basic identifying data for an object in the model.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    [Guid("4802B88E-D865-416E-8220-4D4FEB8096AE")]
    public sealed class Identifier
    {
        /// <summary>
        /// Identity is ID and ID2. The GUID is held in _guid, or in GuidString when _guid is null,
        /// which happens only after the internal string constructor.
        /// </summary>
        int _id;
        internal int Id2;
        Guid? _guid;
        internal readonly String GuidString;

        /// <summary>
        /// Gets or sets the first Id of the identifier.
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                // Setting an id pins the GUID to Guid.Empty, so GUID no longer falls back to
                // GuidString afterwards.
                _id = value;
                _guid = Guid.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the secondary Id of the identifier.
        /// </summary>
        public int ID2
        {
            get
            {
                return Id2;
            }

            set
            {
                Id2 = value;
                _guid = Guid.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the Guid of the identifier.
        /// </summary>
        public Guid GUID
        {
            get
            {
                // _guid is null only after the internal string constructor, and then GuidString is
                // converted on every read.
                if (_guid.HasValue)
                    return _guid.Value;
                else
                    return dotIdentifier_t.GetGuidFromMaybeTsGuid(GuidString);
            }

            set
            {
                // Zeroing both ids means IsValid resolves this identifier through the model by
                // GUID.
                _id = 0;
                Id2 = 0;
                _guid = value;
            }
        }

        /// <summary>
        /// Creates new identifier, initializing all Ids to zero.
        /// </summary>
        public Identifier()
        {
            _id = 0;
            Id2 = 0;
            _guid = Guid.Empty;
        }

        /// <summary>
        /// Creates new identifier, initializing the first Id to the given id.
        /// </summary>
        /// <param name="id">The value of the first Id.</param>
        public Identifier(int id)
        {
            _id = id;
            Id2 = 0;
            _guid = Guid.Empty;
            
        }

        /// <summary>
        /// Creates new identifier, initializing the GUID to the given value.
        /// </summary>
        /// <param name="guid">The value of the new identifier.</param>
        public Identifier(Guid guid)
        {
            _id = 0;
            Id2 = 0;
            _guid = guid;
        }

        internal Identifier(int id, int id2, Guid guid)
        {
            _id = id;
            Id2 = id2;
            _guid = guid;
        }
        
        internal Identifier(int id, int id2, String guid)
        {
            _id = id;
            Id2 = id2;
            GuidString = guid;
        }

        /// <summary>
        /// Creates new identifier, initializing the GUID to the given value.
        /// </summary>
        /// <param name="guid">The guid of the new identifier.</param>
        public Identifier(String guid)
        {
            dotIdentifierToGUID_t dataStruct = new dotIdentifierToGUID_t();
            dataStruct.Identifier.aGUID = guid;
            dataStruct.Identifier.FromStruct(this);
        }

        private bool GetIdentifierByGuidFromModel(string guid) 
        {
            // An empty string is rejected here. A null guid throws NullReferenceException on
            // Length before the check.
            if (guid.Length < 1) 
            {
                throw new ArgumentException("GUID too short");
            }

            bool hasId = false;
            // The GUID is upper-cased before it is passed on, since IsValid hands in
            // Guid.ToString(), which is lower-case.
            dotIdentifierToGUID_t dataStruct = new dotIdentifierToGUID_t() { GUID = guid.ToUpper(), Identifier = new dotIdentifier_t(this) };

            var delegateResult = GarlaDorInternal.DelegateProxy.Delegate.ExportGetIdentifierByGUID(ref dataStruct);
            // Both a nonzero result and a positive ID are required. Otherwise this instance is
            // left unchanged and false is returned.
            if (delegateResult != 0 && dataStruct.Identifier.ID > 0) 
            {
                hasId = true;
                // On success this instance is overwritten from the struct, so IsValid can change
                // ID and ID2 as a side effect.
                dataStruct.Identifier.FromStruct(this);
            }
            return hasId;
        }

        /// <summary>
        /// Returns main Id in string format.
        /// </summary>
        /// <returns>The main Id formatted as string.</returns>
        public override String ToString()
        {
            // Only ID is printed, so an identifier known only by GUID prints as 0.
            return ID.ToString();
        }
        
        /// <summary>
        /// Compares this identifier with the given identifier.
        /// </summary>
        /// <param name="otherIdentifier">The other identifier to compare to.</param>
        /// <returns>True if both identifiers are identical, otherwise false.</returns>
        public bool Equals(Identifier otherIdentifier)
        {
            bool areEqual = false;

            if (otherIdentifier != null) 
            {
                // The GUID takes no part. Equality rests on ID and ID2 alone, which matches
                // GetHashCode.
                areEqual = ID == otherIdentifier.ID && ID2 == otherIdentifier.ID2;
            }

            return (areEqual);
        }
        
        /// <summary>
        /// Compares this identifier with the given identifier.
        /// </summary>
        /// <param name="otherObject">The other identifier to compare to, casted as an object.</param>
        /// <returns>True if both identifiers are identical, otherwise false.</returns>
        public override bool Equals(object otherObject)
        {
            bool areEqual = false;
            Identifier otherIdentifier = otherObject as Identifier;

            if (otherIdentifier != null) 
            {
                areEqual = Equals(otherIdentifier);
            }

            return (areEqual);
        }
        
        /// <summary>
        /// Gets a hash code for this identifier.
        /// </summary>
        /// <returns>The hash code for this identifier.</returns>
        public override int GetHashCode()
        {
            // Example: ID 5 and ID2 3 give 6, and swapping them to 3 and 5 gives the same hash.
            return (ID ^ ID2);
        }

        /// <summary>
        /// Return true if the element is not null and has been found.
        /// </summary>
        /// <returns></returns>
        public bool IsValid() {
            // A positive ID counts as valid without any call into the model.
            if (this.ID > 0) 
                return true;
            // Check additionnaly the GUID if the ID is 0
            if (this.GUID != Guid.Empty) 
                return GetIdentifierByGuidFromModel(this.GUID.ToString());
            return false;
        }
        /// <summary>
        /// Unlike the GUID setter, this keeps ID and ID2.
        /// </summary>
        internal void SetGuid(Guid guid) {
            this._guid = guid;
        }
    }
}
