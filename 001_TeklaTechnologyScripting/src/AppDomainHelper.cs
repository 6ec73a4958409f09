namespace Tekla.Technology.Scripting
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Provides helper methods for executing code in another <see cref="AppDomain"/>.
    /// </summary>
    internal static class AppDomainHelper
    {
        #region AppDomain Operations

        /// <summary>
        /// Creates an <see cref="AppDomain"/>, sets the <paramref name="settings"/> and registers the instance.
        /// </summary>
        /// <param name="domainName">
        /// The friendly name of the new <see cref="AppDomain"/>.
        /// </param>
        /// <param name="settings">
        /// <see cref="AppDomainSettings"/> for the domain.
        /// </param>
        /// <returns>
        /// The created <see cref="AppDomain"/>.
        /// </returns>
        public static AppDomain CreateAppDomain(string domainName, AppDomainSettings settings)
        {
            // Create AppDomain Setup
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = settings.ApplicationBase,
                PrivateBinPath = settings.PrivateBinPath,
                ConfigurationFile = settings.ConfigurationFile,
            };

            // Configuration bytes are applied in addition to ConfigurationFile; the settings
            // defaults copy both from the current domain.
            setup.SetConfigurationBytes(settings.ConfigurationBytes);

            // Create Domain
            AppDomain domain = AppDomain.CreateDomain(domainName, null, setup);

            // Register new domain
            lock (AppDomains)
            {
                // Add throws on a duplicate key; domain IDs are unique within a process, so each
                // new domain gets its own entry.
                AppDomains.Add(domain.Id, domain);
            }

            return domain;
        }

        /// <summary>
        /// Creates an <see cref="AppDomainInitializer"/> for the specified <see cref="AppDomain"/>.
        /// </summary>
        /// <param name="appDomain">
        /// The <see cref="AppDomain"/> where the code will be executed.
        /// </param>
        /// <returns>
        /// The created <see cref="AppDomainInitializer"/>.
        /// </returns>
        public static AppDomainInitializer CreateAppDomainInitializer(AppDomain appDomain)
        {
            // NonPublic is included so the constructor can be found under any accessibility.
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

            // Creating the initializer runs its constructor inside the new domain, which loads
            // this assembly there and sets up that domain's static assembly cache.
            return (AppDomainInitializer)appDomain.CreateInstanceFrom(
                typeof(AppDomainInitializer).Assembly.Location,
                typeof(AppDomainInitializer).FullName,
                false,
                Flags,
                null,
                null,
                null,
                null).Unwrap();
        }

        /// <summary>
        /// Unloads an <see cref="AppDomain"/> with the specified ID from the current process.
        /// </summary>
        /// <param name="appDomainId">AppDomain ID to be removed.</param>
        public static void UnloadAppDomain(int appDomainId)
        {
            AppDomain appDomain;

            lock (AppDomains)
            {
                // Removal happens under the lock, but the unload runs outside it so a slow unload
                // does not block other domain registrations.
                if (AppDomains.TryGetValue(appDomainId, out appDomain))
                {
                    AppDomains.Remove(appDomainId);
                }
            }

            // An ID that was never registered or was already removed is silently ignored.
            if (appDomain != null)
            {
                UnloadAppDomain(appDomain);
            }
        }

        #endregion

        #region RealInvoker Operations

        /// <summary>
        /// Creates a <see cref="RealInvoker"/> in the specified <see cref="AppDomain"/>.
        /// </summary>
        /// <param name="appDomain">
        /// The application domain to use.
        /// </param>
        /// <returns>
        /// The created <see cref="RealInvoker"/> proxy.
        /// </returns>
        public static IInvoker CreateRealInvoker(AppDomain appDomain)
        {
            if (appDomain == null)
            {
                throw new ArgumentNullException("appDomain");
            }

            try
            {
                // Only instance members are searched and NonPublic is included, so the RealInvoker
                // constructor can be found whether or not it is public.
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

                object[] parameters = new object[0];

                string typeName = typeof(RealInvoker).FullName;

                RealInvoker instance = (RealInvoker)appDomain.CreateInstanceFrom(
                                                        typeof(RealInvoker).Assembly.Location,
                                                        typeName,
                                                        false,
                                                        flags,
                                                        null,
                                                        parameters,
                                                        null,
                                                        null).Unwrap();

                return instance;
            }
            catch (Exception)
            {
                // On failure the new domain is unloaded so it does not leak, then the original
                // exception is rethrown. The domain stays in the AppDomains registry.
                UnloadAppDomain(appDomain);
                throw;
            }
        }

        #endregion
        #region Debug Helpers

        /// <summary>
        /// Gets debug information about the given <paramref name="assembly"/>.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <returns>
        /// The debug information: name, version, (based culture), and public key token.
        /// </returns>
        internal static string GetAssemblyInformation(Assembly assembly)
        {
            // Assembly Name Information
            AssemblyName assemblyName = assembly.GetName();

            // Assembly File Version
            AssemblyFileVersionAttribute[] fileAttributes =
                (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(
                    typeof(AssemblyFileVersionAttribute),
                    false);

            // Without an AssemblyFileVersion attribute, the assembly version is reported as the
            // file version.
            string fileVersion = fileAttributes.Length > 0
                                     ? fileAttributes[0].Version
                                     : assemblyName.Version.ToString();

            // Assembly Culture
            string assemblyCulture = string.IsNullOrEmpty(assemblyName.CultureInfo.Name)
                                         ? "neutral"
                                         : assemblyName.CultureInfo.Name;

            // Public Key Token
            byte[] publicKeyToken = assemblyName.GetPublicKeyToken();

            // The token is shown as lowercase hex without dashes; an unsigned assembly has an
            // empty token and is shown as "null".
            string pubKeyToken = publicKeyToken.Length > 0
                                     ? BitConverter
                                           .ToString(publicKeyToken).Replace("-", string.Empty).ToLowerInvariant()
                                     : "null";

            // Return assembly information
            StringBuilder sb = new StringBuilder();

            // The parts are appended with no separators between them.
            sb.AppendFormat(CultureInfo.CurrentCulture, "{0}", assemblyName.Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Version={0}", assemblyName.Version);
            sb.AppendFormat(CultureInfo.CurrentCulture, "FileVersion={0}", fileVersion);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Culture={0}", assemblyCulture);
            sb.AppendFormat(CultureInfo.CurrentCulture, "PublicKeyToken={0}", pubKeyToken);

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Forces the active <see cref="AppDomain"/> to unload and stop using all the memory being held by the
        /// <see cref="AppDomain"/>.
        /// </summary>
        /// <param name="appDomain"><see cref="AppDomain"/> to unload.</param>
        private static void UnloadAppDomain(AppDomain appDomain)
        {
            try
            {
                // Unloading can fail when a thread in the domain cannot be stopped; the failure is
                // only traced so callers never see unload errors.
                AppDomain.Unload(appDomain);
            }
            catch (CannotUnloadAppDomainException)
            {
                // The CannotUnloadAppDomainException is only traced and should not be rethrown.
                Trace.WriteLine("AppDomainHelper.UnloadAppDomain(): AppDomain.Unload() failed.");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Holds every domain created by CreateAppDomain, keyed by domain ID, until
        /// UnloadAppDomain(int) removes it.
        /// </summary>
        private static readonly Dictionary<int, AppDomain> AppDomains = new Dictionary<int, AppDomain>();
    }
}
