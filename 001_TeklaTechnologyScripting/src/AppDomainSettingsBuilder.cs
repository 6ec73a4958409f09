namespace Tekla.Technology.Scripting
{
    using System;
    using System.IO;

    /// <summary>
    /// Provides accessibility to <see cref="AppDomainSettings"/> creation.
    /// </summary>
    public sealed class AppDomainSettingsBuilder
    {
        #region Construction

        /// <summary>
        /// Prevents a default instance of the <see cref="AppDomainSettingsBuilder"/> class from being created.
        /// </summary>
        private AppDomainSettingsBuilder()
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="AppDomainSettingsBuilder"/> class.
        /// </summary>
        /// <returns>
        /// A new <see cref="AppDomainSettingsBuilder"/> instance.
        /// </returns>
        public static AppDomainSettingsBuilder Initialize()
        {
            // The only way to get a builder; every property starts as null, which means "inherit
            // from the current domain".
            return new AppDomainSettingsBuilder();
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets the base directory that the <see cref="AppDomain"/> uses to probe for an assembly.
        /// </summary>
        /// <value>
        /// The base directory that the assembly resolver uses to probe for an assembly.
        /// </value>
        internal string ApplicationBase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the list of directories under the application base directory that are probed for an assembly.
        /// </summary>
        /// <value>
        /// A string of the directory names.
        /// </value>
        internal string PrivateBinPath
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the configuration file for an <see cref="AppDomain"/>.
        /// </summary>
        /// <value>
        /// The name of the configuration file.
        /// </value>
        internal string ConfigurationFile
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the application configuration file for an <see cref="AppDomain"/>.
        /// </summary>
        /// <value>
        /// A byte array containing the application configuration file for an <see cref="AppDomain"/> instance.
        /// </value>
        internal byte[] ConfigurationBytes
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the base directory that the assembly resolver uses to probe for assemblies.
        /// </summary>
        /// <param name="applicationBase">
        /// A relative path or URL of an <see cref="AppDomain"/> where the assembly resolver probes for private assemblies.
        /// </param>
        /// <returns>This <see cref="AppDomainSettingsBuilder"/> instance.</returns>
        public AppDomainSettingsBuilder WithApplicationBase(string applicationBase)
        {
            if (applicationBase != null)
            {
                // Relative paths are resolved against the current working directory at the time of
                // this call, not when the settings are built.
                applicationBase = Path.GetFullPath(applicationBase);
            }

            ApplicationBase = applicationBase;
            return this;
        }

        /// <summary>
        /// Sets the location in the application base directory for the common language runtime to probe for private
        /// assemblies by using the specified <paramref name="privateBinPaths"/>.
        /// </summary>
        /// <param name="privateBinPaths">
        /// An array of strings, each representing a relative path to be appended to the application base directory.
        /// </param>
        /// <returns>This <see cref="AppDomainSettingsBuilder"/> instance.</returns>
        public AppDomainSettingsBuilder WithPrivateBinPaths(string[] privateBinPaths)
        {
            // Paths are joined with ';', the separator that GetPrivateBinPathParts splits on; an
            // empty array gives an empty string, which does not inherit.
            PrivateBinPath = privateBinPaths != null ? string.Join(";", privateBinPaths) : null;
            return this;
        }

        /// <summary>
        /// Sets a location in the application base directory for the common language runtime to probe for private
        /// assemblies by using the specified <paramref name="privateBinPath"/>.
        /// </summary>
        /// <param name="privateBinPath">The <see cref="AppDomain"/> where the code will be executed.</param>
        /// <returns>This <see cref="AppDomainSettingsBuilder"/> instance.</returns>
        public AppDomainSettingsBuilder WithPrivateBinPath(string privateBinPath)
        {
            // Stored unchanged; a value that contains ';' behaves like several paths.
            PrivateBinPath = privateBinPath;
            return this;
        }

        /// <summary>
        /// Sets the application's configuration file name.
        /// </summary>
        /// <param name="configurationFile">The name of the configuration file.</param>
        /// <returns>This <see cref="AppDomainSettingsBuilder"/> instance.</returns>
        public AppDomainSettingsBuilder WithConfigurationFile(string configurationFile)
        {
            ConfigurationFile = configurationFile;
            return this;
        }

        /// <summary>
        /// Sets the application's configuration file.
        /// </summary>
        /// <param name="configurationBytes">
        /// A byte array containing the application's configuration file.
        /// </param>
        /// <returns>This <see cref="AppDomainSettingsBuilder"/> instance.</returns>
        public AppDomainSettingsBuilder WithConfigurationBytes(byte[] configurationBytes)
        {
            ConfigurationBytes = configurationBytes;
            return this;
        }

        /// <summary>
        /// Gets an <see cref="AppDomainSettings"/> containing the information that has been set in this 
        /// <see cref="AppDomainSettingsBuilder"/>.
        /// </summary>
        /// <returns>An <see cref="AppDomainSettings"/> instance.</returns>
        public AppDomainSettings ToAppDomainSettings()
        {
            // Delegates to FromBuilder, which fills in every null property from the current
            // domain.
            return AppDomainSettings.FromBuilder(this);
        }
        #endregion
    }
}
