using System.Configuration.Assemblies;
using System.Globalization;

namespace Tekla.Technology.Scripting.Plugins
{
    internal struct PluginAssemblyInfo
    {
        private string _location;
        private string _name;
        private System.Version _version;
        private CultureInfo _cultureInfo;
        private byte[] _publicKey;
        private AssemblyHashAlgorithm _hashAlgorithm;
        private AssemblyReference[] _assemblyReferences;

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public System.Version Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            set { _cultureInfo = value; }
        }

        public byte[] PublicKey
        {
            get { return _publicKey; }
            set { _publicKey = value; }
        }

        public AssemblyHashAlgorithm HashAlgorithm
        {
            get { return _hashAlgorithm; }
            set { _hashAlgorithm = value; }
        }

        public AssemblyReference[] AssemblyReferences
        {
            get { return _assemblyReferences; }
            set { _assemblyReferences = value; }
        }
    }
}
