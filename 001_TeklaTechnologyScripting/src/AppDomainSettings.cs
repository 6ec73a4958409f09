namespace Tekla.Technology.Scripting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Represents settings for an <see cref="AppDomain"/>.
    /// </summary>
    [Serializable]
    public class AppDomainSettings : IEquatable<AppDomainSettings>
    {
        #region Fields

        private readonly string _applicationBase;

        private readonly string _privateBinPath;

        private readonly string _configurationFile;

        private readonly byte[] _configurationBytes;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AppDomainSettings"/> class.
        /// </summary>
        /// <param name="builder">
        /// A <see cref="AppDomainSettingsBuilder"/> representing the values to use for the new settings.
        /// </param>
        private AppDomainSettings(AppDomainSettingsBuilder builder)
        {
            // Every unset builder value falls back to the current domain. The application base is
            // always stored as a full path, so settings equality works on normalized paths.
            _applicationBase = Path.GetFullPath(builder.ApplicationBase ?? AppDomain.CurrentDomain.BaseDirectory);
            // The private bin path is never null. An unset value that also has no relative search
            // path in the current domain becomes an empty string.
            _privateBinPath = (builder.PrivateBinPath ??
                AppDomain.CurrentDomain.RelativeSearchPath) ?? String.Empty;

            _configurationFile = builder.ConfigurationFile ??
                AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

            // A null array takes the current domain's bytes; an empty array is kept as it is and
            // does not inherit them.
            _configurationBytes = builder.ConfigurationBytes ??
                AppDomain.CurrentDomain.SetupInformation.GetConfigurationBytes();

            // A relative configuration file name is resolved against the normalized application
            // base. For example "app.config" under C:\base becomes C:\base\app.config.
            if (_configurationFile != null && !Path.IsPathRooted(_configurationFile))
            {
                _configurationFile = Path.GetFullPath(Path.Combine(_applicationBase, _configurationFile));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the base directory that the <see cref="AppDomain"/> uses to probe for an assembly.
        /// </summary>
        /// <value>
        /// The base directory that the assembly resolver uses to probe for an assembly.
        /// </value>
        public string ApplicationBase
        {
            get
            {
                return _applicationBase;
            }
        }

        /// <summary>
        /// Gets the list of directories under the application base directory that are probed for an assembly.
        /// </summary>
        /// <value>
        /// A string of the directory names.
        /// </value>
        public string PrivateBinPath
        {
            get
            {
                return _privateBinPath;
            }
        }

        /// <summary>
        /// Gets the name of the configuration file for an <see cref="AppDomain"/>.
        /// </summary>
        /// <value>
        /// The name of the configuration file.
        /// </value>
        public string ConfigurationFile
        {
            get
            {
                return _configurationFile;
            }
        }

        /// <summary>
        /// Gets the application configuration file for an <see cref="AppDomain"/>.
        /// </summary>
        /// <value>
        /// A byte array containing the application configuration file for an <see cref="AppDomain"/> instance.
        /// </value>
        public byte[] ConfigurationBytes
        {
            get
            {
                return _configurationBytes;
            }
        }

        #endregion

        #region Static Factory Methods
        /// <summary>
        /// Creates a new <see cref="AppDomainSettings"/> using the default values from the current
        /// <see cref="AppDomain"/> object.
        /// </summary>
        /// <returns>
        /// A new <see cref="AppDomainSettings"/> with the default values.
        /// </returns>
        public static AppDomainSettings GetFromCurrentDomain()
        {
            // A builder with nothing set, so every value comes from the current domain.
            return FromBuilder(AppDomainSettingsBuilder.Initialize());
        }

        /// <summary>
        /// Creates a new <see cref="AppDomainSettings"/> instance using the specified application base directory and
        /// an array of relative paths that specify the probing paths.
        /// </summary>
        /// <param name="applicationBase">
        /// The base directory for an <see cref="AppDomain"/> where the assembly resolver probes for private assemblies.
        /// </param>
        /// <param name="privateBinPaths">
        /// An array of relative paths to be appended to the application base directory to specify the probing.
        /// </param>
        /// <returns>
        /// A new <see cref="AppDomainSettings"/> instance.
        /// </returns>
        public static AppDomainSettings Create(string applicationBase, string[] privateBinPaths)
        {
            // A null array leaves the private path unset, so it is inherited from the current
            // domain.
            return FromBuilder(
                AppDomainSettingsBuilder.Initialize().
                    WithApplicationBase(applicationBase).
                    WithPrivateBinPaths(privateBinPaths));
        }

        /// <summary>
        /// Creates a new <see cref="AppDomainSettings"/> instance using the specified application base directory and
        /// path that specifies a single probing path.
        /// </summary>
        /// <param name="applicationBase">
        /// The base directory for an <see cref="AppDomain"/> where the assembly resolver probes for private assemblies.
        /// </param>
        /// <param name="privateBinPath">
        /// An path to be appended to the application base directory to specify the probing.
        /// </param>
        /// <returns>
        /// A new <see cref="AppDomainSettings"/> instance.
        /// </returns>
        public static AppDomainSettings Create(string applicationBase, string privateBinPath)
        {
            return FromBuilder(
                AppDomainSettingsBuilder.Initialize().
                    WithApplicationBase(applicationBase).
                    WithPrivateBinPath(privateBinPath));
        }
        #endregion
        #region Static Operators
        /// <summary>
        /// Compares two <see cref="AppDomainSettings"/> objects for equality.
        /// </summary>
        /// <param name="a">An <see cref="AppDomainSettings"/> to compare for equality.</param>
        /// <param name="b">An <see cref="AppDomainSettings"/> to compare for equality.</param>
        /// <returns>
        /// <c>true</c> if the two <see cref="AppDomainSettings"/> objects are equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(AppDomainSettings a, AppDomainSettings b)
        {
            // Static helper first handles two nulls and identical references, then falls through
            // to the instance Equals.
            return Equals(a, b);
        }

        /// <summary>
        /// Compares two <see cref="AppDomainSettings"/> objects for inequality.
        /// </summary>
        /// <param name="a">An <see cref="AppDomainSettings"/> to compare for inequality.</param>
        /// <param name="b">An <see cref="AppDomainSettings"/> to compare for inequality.</param>
        /// <returns>
        /// <c>true</c> if the two <see cref="AppDomainSettings"/> objects are unequal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(AppDomainSettings a, AppDomainSettings b)
        {
            return !Equals(a, b);
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Creates a new instance of the <see cref="AppDomainSettings"/> class from the specified
        /// <see cref="AppDomainSettingsBuilder"/> instance.
        /// </summary>
        /// <param name="builder">
        /// An <see cref="AppDomainSettingsBuilder"/> instance containing the required AppDomain setup information.
        /// </param>
        /// <returns>
        /// A new <see cref="AppDomainSettings"/> instance; default settings if <paramref name="builder"/> is <c>null</c>.
        /// </returns>
        internal static AppDomainSettings FromBuilder(AppDomainSettingsBuilder builder)
        {
            if (builder == null)
            {
                return new AppDomainSettings(AppDomainSettingsBuilder.Initialize());
            }

            return new AppDomainSettings(builder);
        }

        /// <summary>
        /// Gets an enumerator that yields all parts described in <see cref="PrivateBinPath"/> one by one.
        /// </summary>
        /// <returns>
        /// A single part of <see cref="PrivateBinPath"/>
        /// </returns>
        public IEnumerable<string> GetPrivateBinPathParts()
        {
            // An empty path yields one empty element, not an empty sequence.
            return _privateBinPath.Split(';');
        }

        /// <summary>
        /// Determines whether the current <see cref="AppDomainSettings"/> has the same values as the specified
        /// <paramref name="other"/> object.
        /// </summary>
        /// <param name="other">An <see cref="AppDomainSettings"/> instance to compare for equality.</param>
        /// <returns>
        /// <c>true</c> if the settings are the same; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(AppDomainSettings other)
        {
            // Path strings are compared with ordinal, case-sensitive equality, so paths that
            // differ only in letter case count as different settings.
            return other != null &&
                _applicationBase == other._applicationBase &&
                _privateBinPath == other._privateBinPath &&
                _configurationFile == other._configurationFile &&
                ArraysEqual(_configurationBytes, other._configurationBytes);
        }

        /// <summary>
        /// Determines whether the current <see cref="AppDomainSettings"/> has the same values as the specified
        /// <paramref name="obj"/> object.
        /// </summary>
        /// <param name="obj">An object to compare for equality to this instance.</param>
        /// <returns>
        /// <c>true</c> if the settings are the same; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as AppDomainSettings);
        }

        /// <summary>
        /// Returns the hash code for this <see cref="AppDomainSettings"/>.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the application base and private path are hashed; this agrees with Equals
            // because equal settings always have equal values for both.
            return HashHelper.GetHashCode(new[] { _applicationBase.GetHashCode(), _privateBinPath.GetHashCode() });
        }
        #endregion

        #region Private Static Operators

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be an <see cref="AppDomainSettings"/>
        /// object, have the same value.
        /// </summary>
        /// <param name="a">An <see cref="AppDomainSettings"/> to compare for equality.</param>
        /// <param name="b">An <see cref="AppDomainSettings"/> to compare for equality.</param>
        /// <returns>
        /// <c>true</c> if the two <see cref="AppDomainSettings"/> objects are equal; otherwise, <c>false</c>.
        /// </returns>
        private static bool Equals(AppDomainSettings a, AppDomainSettings b)
        {
            // Checks for the same reference or both null first, so == never calls a.Equals on a
            // null a.
            return
                ReferenceEquals(a, b) ||
                (!ReferenceEquals(a, null) && a.Equals(b));
        }

        /// <summary>
        /// Compares two generic arrays for equality.
        /// </summary>
        /// <typeparam name="T">The array type.</typeparam>
        /// <param name="a">The array to compare.</param>
        /// <param name="b">The array to compare.</param>
        /// <returns>
        /// <c>true</c> if the two arrays are equal; otherwise, <c>false</c>.
        /// </returns>
        private static bool ArraysEqual<T>(T[] a, T[] b)
        {
            // Same reference, including both null, counts as equal.
            if (a == b)
            {
                return true;
            }

            if (a == null || b == null)
            {
                return false;
            }

            // The length check is done first because it is cheaper than comparing the elements.
            if (a.Length != b.Length)
            {
                return false;
            }

            return a.SequenceEqual(b);
        }
        #endregion
    }
}
