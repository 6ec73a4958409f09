using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;

namespace Tekla.Technology.Scripting.Plugins
{
    ///-------------------------------------------------------------------
    /// <summary>
    ///     This struc class is used to hold item (name, version, culturinfo and publickeytoken) information
    ///     for an assembly reference.
    /// </summary>
    ///-------------------------------------------------------------------
    public struct AssemblyReference
    {
        /// <summary>
        /// Only the name is required; version, culture and token may be null, and FullName then
        /// leaves those parts out of the display name.
        /// </summary>
        internal AssemblyReference(
            string name, 
            Version version,
            CultureInfo cultureInfo, 
            byte[] publicKeyToken)
        {
            if (name == null)
            {
                // A reference without a name cannot produce a display name, so it is rejected here
                // rather than when FullName is read.
                throw new ArgumentNullException("name");
            }

            _name          = name;
            _version       = version;
            _cultureInfo   = cultureInfo;
            _publicKeyToken = publicKeyToken;
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the full name of this assembly reference.
        /// </summary>
        ///-------------------------------------------------------------------
        public string FullName
        {
            get
            {
                // The display name is rebuilt on every read from the stored parts, so it always
                // matches the current field values.
                var assemblyName = new AssemblyName
                {
                    Name        = _name,
                    Version     = _version,
                    CultureInfo = _cultureInfo
                };

                // A null token leaves the token part out of the display name; an empty array gives
                // a "PublicKeyToken=null" part.
                assemblyName.SetPublicKeyToken(_publicKeyToken);

                return assemblyName.FullName;
            }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the name of this assembly reference.
        /// </summary>
        ///-------------------------------------------------------------------
        public string Name
        {
            get { return _name; }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the version of this assembly reference.
        /// </summary>
        ///-------------------------------------------------------------------
        public Version Version
        {
            get { return _version; }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the culture of this assembly reference.
        /// </summary>
        ///-------------------------------------------------------------------
        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the public key token of this assembly reference.
        /// </summary>
        ///-------------------------------------------------------------------
        public byte[] PublicKeyToken
        {
            // The array is handed out as is, so a caller writing into it changes this reference's
            // token and its FullName.
            get { return _publicKeyToken; }
        }


        ///-------------------------------------------------------------------
        /// <summary>
        ///     This method returns a string representation of
        ///     this assembly reference.
        /// </summary>
        ///-------------------------------------------------------------------
        public override string ToString()
        {
            return FullName;
        }

        private string _name;
        private Version _version;
        private CultureInfo _cultureInfo;
        private byte[] _publicKeyToken;
    }
}
