/*
 * Describes one plugin assembly: its identity (location, name, version, culture, public key and
 * the assemblies it references) and the plugin descriptors found in it, indexed by each
 * descriptor's key. The constructor checks a PluginAssemblyInfo, copies its values and derives the
 * public key token by hashing the public key. AddPlugins is then called to link each descriptor
 * back to this instance and index it by key. FullName rebuilds the display name from the stored
 * parts on each call, and the indexer answers lookups by key.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;

namespace Tekla.Technology.Scripting.Plugins
{
    ///-------------------------------------------------------------------
    /// <summary>
    ///     This class is immutable.
    /// </summary>
    ///-------------------------------------------------------------------
    public sealed class PluginAssemblyDescriptor
    {
        /// <summary>
        /// Location and Name must be non-empty, and Version, CultureInfo and AssemblyReferences
        /// must be non-null. PublicKey may be null, and in that case HashAlgorithm is never read.
        /// </summary>
        internal PluginAssemblyDescriptor(PluginAssemblyInfo info)
        {
            if (string.IsNullOrEmpty(info.Location))
            {
                throw new ArgumentNullException("info.Location");
            }

            if (string.IsNullOrEmpty(info.Name))
            {
                throw new ArgumentNullException("info.Name");
            }

            if (info.Version == null)
            {
                throw new ArgumentNullException("info.Version");
            }

            if (info.CultureInfo == null)
            {
                throw new ArgumentNullException("info.CultureInfo");
            }

            if (info.AssemblyReferences == null)
            {
                throw new ArgumentNullException("info.AssemblyReferences");
            }
            
            _location          = info.Location;
            _name              = info.Name;
            _version           = info.Version;
            _cultureInfo       = info.CultureInfo;
            _publicKey         = info.PublicKey;
            // The arrays are stored as passed, so the PublicKey and AssemblyReferences getters
            // return the same instances the caller supplied.
            _assemblyReferences = info.AssemblyReferences;

            // A public key with HashAlgorithm None makes ComputePublicKeyToken throw, so
            // construction fails. Without a key, _publicKeyToken stays null.
            if (_publicKey != null)
            {
                _publicKeyToken = ComputePublicKeyToken(
                                                _publicKey, 
                                                info.HashAlgorithm);
            }

        }

        /// <summary>
        /// Dictionary.Add throws on a key that is already present, including one added by an
        /// earlier call. Descriptors processed before the duplicate stay added.
        /// LoadPluginDescriptors passes the values of a dictionary keyed the same way, so keys
        /// within one call are already unique.
        /// </summary>
        internal void AddPlugins(IEnumerable<PluginDescriptor> plugins) 
        {
            foreach(PluginDescriptor pluginDescriptor in plugins)
            {
                // The back-link is set before the insert, so a descriptor whose insert throws
                // still points at this assembly descriptor.
                pluginDescriptor.SetPluginAssemblyDescriptor(this);
                _plugins.Add(pluginDescriptor.Key, pluginDescriptor);
            }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Returns a <see cref="PluginDescriptor"/> instance with the specified
        ///     key.
        /// </summary>
        ///-------------------------------------------------------------------
        public PluginDescriptor this[object key]
        {
            get
            {
                PluginDescriptor pluginDescriptor = null;

                // An unknown key leaves pluginDescriptor null, so the indexer returns null instead
                // of throwing. A null key still throws from the dictionary.
                _plugins.TryGetValue(key, out pluginDescriptor);

                return pluginDescriptor;
            }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets all of the plugins defined in this plugins assembly.
        /// </summary>
        ///----------------------------------------------------------------------
        public ICollection<PluginDescriptor> Plugins
        {
            // Values is a live view of _plugins, so a collection obtained earlier also shows
            // descriptors added by later AddPlugins calls.
            get { return _plugins.Values; }
        }
        
        readonly Dictionary<object, PluginDescriptor> _plugins = new Dictionary<object, PluginDescriptor>();


        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin file location.
        /// </summary>
        ///----------------------------------------------------------------------
        public string Location 
        { 
            get { return _location; } 
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin assembly full name.
        /// </summary>
        ///----------------------------------------------------------------------
        public string FullName 
        { 
            get 
            {
                var assemblyName = new AssemblyName
                {
                    Name        = _name,
                    Version     = _version,
                    CultureInfo = _cultureInfo
                };

                assemblyName.SetPublicKeyToken(_publicKeyToken);

                return assemblyName.FullName;
            } 
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin assembly name.
        /// </summary>
        ///----------------------------------------------------------------------
        public string Name
        { 
            get { return _name; } 
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin assembly version.
        /// </summary>
        ///----------------------------------------------------------------------
        public Version Version 
        { 
            get { return _version; } 
        }
     
        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin assembly culture.
        /// </summary>
        ///----------------------------------------------------------------------
        public CultureInfo CultureInfo 
        { 
            get { return _cultureInfo; } 
        } 
        
        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin assembly public key.
        /// </summary>
        ///----------------------------------------------------------------------
        public byte[] PublicKey 
        { 
            get { return _publicKey; } 
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin assembly public key token.
        /// </summary>
        ///
        /// <remarks>
        ///     This property holds the public key token for this assembly's
        ///     public key.
        /// </remarks>
        ///----------------------------------------------------------------------
        public byte[] PublicKeyToken 
        { 
            get { return _publicKeyToken; } 
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     An array of <see cref="AssemblyReference"/> holding assembly reference information.
        /// </summary>
        ///
        /// <remarks>
        ///     Each for array element contains partial name information for assemblies this plugin assembly references.
        /// </remarks>
        ///----------------------------------------------------------------------
        public AssemblyReference[] AssemblyReferences
        {
            get { return _assemblyReferences; }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///  The full name of this plugin assembly.
        /// </summary>
        ///----------------------------------------------------------------------
        public override string ToString()
        {
            return FullName;
        }

        [SuppressMessage("Major Code Smell", "S1166:Exception handlers should preserve the original exceptions", Justification = "<Pending>")]
        private static byte[] ComputePublicKeyToken(
            byte[] publicKey, AssemblyHashAlgorithm assemblyHashAlgorithm)
        {
            if( publicKey == null )
            {
                return null;
            }
            // None has no algorithm name to create a hash from. The loader maps only MD5 and SHA1
            // and turns every other value into None, so other algorithms end here.
            if( assemblyHashAlgorithm == AssemblyHashAlgorithm.None )
            {
                throw new InvalidOperationException("Assembly does not define the hash algorithm.");
            }

            byte[] pktoken; 
            // The enum member's name is used as the algorithm name, so SHA1 asks
            // HashAlgorithm.Create for "SHA1". The using block disposes the hash object after the
            // token is taken.
            using (HashAlgorithm hashAlg=HashAlgorithm.Create( System.Enum.GetName(typeof(AssemblyHashAlgorithm), assemblyHashAlgorithm)))
            {
                byte[] publicKeyHash=hashAlg.ComputeHash(publicKey);

                // The token is the last eight bytes of the hash in reverse order. For a 20-byte
                // SHA1 hash, bytes 12 through 19 are copied, and after the reversal token[0] is
                // hash[19] and token[7] is hash[12].
                pktoken = new byte[8];
                System.Buffer.BlockCopy(publicKeyHash, publicKeyHash.Length - 8, pktoken, 0, 8);
                System.Array.Reverse(pktoken);
            }
            return pktoken;
        }


        private readonly string _location;
        private readonly string _name;
        private readonly Version _version;
        private readonly CultureInfo _cultureInfo;
        private readonly byte[] _publicKey;
        /// <summary>
        /// Null when the assembly has no public key. FullName then reports a null token.
        /// </summary>
        private readonly byte[] _publicKeyToken;
        private readonly AssemblyReference[] _assemblyReferences;
    }
}
