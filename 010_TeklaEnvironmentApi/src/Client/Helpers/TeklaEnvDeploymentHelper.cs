/*
 * Deploys environment packages onto disk and reads back what was deployed. InstallEnvironment and
 * its async twin run HandleEnvAsync three times in parallel, for the common files, the bitmaps and
 * the requested environment. All three runs share one packages.config, which supplies a version
 * when none is given. HandleEnvAsync resolves the version, has the environment client download the
 * package, and unzips it through UnzipNugetEnv only when the folder's version.file differs. Once
 * every run succeeds, the requested environment gets its deployment path and ini file, and
 * ReadRoles builds its role list from role_* files, so DeploymentPath must be set before ReadRoles
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Tekla.Environment.Api.Client.Types;

namespace Tekla.Environment.Api.Client.Helpers
{
    public static class TeklaEnvDeploymentHelper
    {
        /// <summary>
        /// Reads every &lt;package&gt; element anywhere in the XML into id/version pairs. A missing
        /// file gives an empty list, while an element lacking either attribute makes .Value throw a
        /// NullReferenceException.
        /// </summary>
        public static List<LocalPackage> GetPackages(string packagesFile)
        {
            var output = new List<LocalPackage>();
            if (!File.Exists(packagesFile))
            {
                return output;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(packagesFile);

            XmlNodeList packages = doc.GetElementsByTagName("package");
            foreach (XmlNode n in packages)
            {
                var id = n.Attributes!["id"]!.Value;
                var ver = n.Attributes!["version"]!.Value;
                output.Add(new LocalPackage(id, ver));
            }

            return output;
        }

        /// <summary>
        /// Deletes the case-sensitive substrings TSPackage, Environment and environment, lowercases
        /// and trims, then applies special cases. Example: "TSPackage South Africa Environment"
        /// becomes " South Africa ", then "south africa", which returns "southafrica"; "US
        /// Environment" gives "USA". Unlisted names come back lowercased, so "France Environment"
        /// gives "france".
        /// </summary>
        public static string TranslateEnvNameToEnvFolder(string environmentName)
        {
            var res = environmentName.Replace("TSPackage", "").Replace("Environment", "").Replace("environment", "").ToLower().Trim();

            if (res.ToLower().Equals("us"))
            {
                return "USA";
            }

            if (res.ToLower().Equals("south africa"))
            {
                return "southafrica";
            }

            if (res.ToLower().Equals("south africa buildingpoint"))
            {
                return "SouthAfricaBuildingPoint";
            }

            if (res.ToLower().Equals("south east asia"))
            {
                return "se_asia";
            }

            if (res.ToLower().Equals("south america"))
            {
                return "southamerica";
            }

            if (res.ToLower().Equals("middle east"))
            {
                return "middle_east";
            }

            if (res.ToLower().Equals("blank project"))
            {
                return "blankproject";
            }


            return res;
        }



        /// <summary>
        /// Blocking form: the three runs go to the thread pool and Task.WaitAll holds the caller
        /// until all end. An exception thrown inside HandleEnvAsync surfaces from WaitAll as an
        /// AggregateException rather than as a false return.
        /// </summary>
        public static bool InstallEnvironment(TeklaDeployedEnvironment teklaEnv, string versionToInstall,
            string envXsDataDir, string binDir, ILogger loggerPublisher, IEnvironmentClient teklaEnvService,
            string teklaTokenSessionId)
        {
            var tasks = new List<Task>();
            var packageConfig = Path.Combine(binDir, "Env", "packages.config");
            // Common and bitmaps pass an empty version and isRequired false, so their versions
            // come from packages.config, and they succeed without installing when it lists no
            // matching id.
            Task<(bool, string)> commonEnvTask = Task.Run(async () => await HandleEnvAsync(
                    new TeklaDeployedEnvironment("Common", "CommonEnvironment", "", null),
                    Path.Combine(envXsDataDir, "common"),
                packageConfig, loggerPublisher, teklaEnvService, teklaTokenSessionId, "", false));

            // Bitmaps go into a bitmaps folder in the parent of envXsDataDir, not inside it.
            Task<(bool, string)> bitMapsTask = Task.Run(async () => await HandleEnvAsync(
                    new TeklaDeployedEnvironment("Bitmaps", "TsInternalBitmaps", "", null),
                    Path.Combine(Directory.GetParent(envXsDataDir).FullName, "bitmaps"), packageConfig,
                    loggerPublisher, teklaEnvService, teklaTokenSessionId, "", false));

            var envDeploymentName = TranslateEnvNameToEnvFolder(teklaEnv.Name);
            // Only the requested environment gets versionToInstall and isRequired true; a
            // non-empty version means packages.config is not read for it.
            Task<(bool, string)> reqEnvTask = Task.Run(async () => await HandleEnvAsync(
                teklaEnv,
                Path.Combine(envXsDataDir, envDeploymentName), packageConfig, loggerPublisher, teklaEnvService,
                teklaTokenSessionId,
                versionToInstall, true));

            tasks.Add(commonEnvTask);
            tasks.Add(bitMapsTask);
            tasks.Add(reqEnvTask);
            Task.WaitAll(tasks.ToArray());

            // Checked in the order common, bitmaps, requested; the first failure logs its message
            // and returns false without setting DeploymentPath or roles.
            foreach (var taskResult in tasks.ToArray())
            {
                var resultData = ((Task<(bool, string)>)taskResult).Result;
                if (taskResult.IsFaulted || resultData.Item1 == false)
                {
                    loggerPublisher.SendMessage("info", "Failed... Task Result: " + resultData.Item2);
                    return false;
                }
            }

            // Set only after all three runs succeed; ReadRoles below reads this path, so the order
            // must stay.
            teklaEnv.DeploymentPath = Path.Combine(envXsDataDir, envDeploymentName);
            // Single throws InvalidOperationException unless the folder holds exactly one
            // env_*.ini file.
            teklaEnv.EnvIniFilePath = Directory
                .GetFiles(teklaEnv.DeploymentPath, "env_*.ini").Single();
            ReadRoles(teklaEnv);
            return true;
        }

        /// <summary>
        /// Same steps as InstallEnvironment, but it awaits Task.WhenAll instead of blocking, so a
        /// fault rethrows the first inner exception from the await.
        /// </summary>
        public static async Task<bool> InstallEnvironmentAsync(TeklaDeployedEnvironment teklaEnv, string versionToInstall,
            string envXsDataDir, string binDir, ILogger loggerPublisher, IEnvironmentClient teklaEnvService,
            string teklaTokenSessionId)
        {
            var taskList = new List<Task>();
            var packageConfig = Path.Combine(binDir, "Env", "packages.config");
            Task<(bool, string)> commonEnvTask = Task.Run(async () => await HandleEnvAsync(
                    new TeklaDeployedEnvironment("Common", "CommonEnvironment", "", null),
                    Path.Combine(envXsDataDir, "common"),
                packageConfig, loggerPublisher, teklaEnvService, teklaTokenSessionId, "", false));

            Task<(bool, string)> bitMapsTask = Task.Run(async () => await HandleEnvAsync(
                    new TeklaDeployedEnvironment("Bitmaps", "TsInternalBitmaps", "", null),
                    Path.Combine(Directory.GetParent(envXsDataDir).FullName, "bitmaps"), packageConfig,
                    loggerPublisher, teklaEnvService, teklaTokenSessionId, "", false));

            var envDeploymentName = TranslateEnvNameToEnvFolder(teklaEnv.Name);
            Task<(bool, string)> reqEnvTask = Task.Run(async () => await HandleEnvAsync(
                teklaEnv,
                Path.Combine(envXsDataDir, envDeploymentName), packageConfig, loggerPublisher, teklaEnvService,
                teklaTokenSessionId, versionToInstall, true));

            taskList.Add(commonEnvTask);
            taskList.Add(bitMapsTask);
            taskList.Add(reqEnvTask);
            await Task.WhenAll(taskList.ToArray());

            foreach (var taskResult in taskList.ToArray())
            {
                var resultData = ((Task<(bool, string)>)taskResult).Result;
                if (taskResult.IsFaulted || resultData.Item1 == false)
                {
                    loggerPublisher.SendMessage("info", "Failed... Task Result: " + resultData.Item2);
                    return false;
                }
            }

            teklaEnv.DeploymentPath = Path.Combine(envXsDataDir, envDeploymentName);
            teklaEnv.EnvIniFilePath = Directory
                .GetFiles(teklaEnv.DeploymentPath, "env_*.ini").Single();
            ReadRoles(teklaEnv);
            return true;
        }

        /// <summary>
        /// Replaces env.Roles with one entry per role_* file in DeploymentPath. Example:
        /// role_Steel_Detailer.ini loses its extension, underscores become spaces, every lowercase
        /// "role" is removed and the result is trimmed, giving the name "Steel Detailer" and the id
        /// "role_Steel_Detailer.ini".
        /// </summary>
        public static void ReadRoles(TeklaDeployedEnvironment env)
        {


            var roles = new List<TeklaRole>();
            foreach (var roleFile in Directory.GetFiles(env.DeploymentPath, "role_*"))
            {
                roles.Add(new TeklaRole()
                {
                    RoleName = Path.GetFileNameWithoutExtension(roleFile).Replace("_", " ").Replace("role", "")
                        .Trim(),
                    RoleId = Path.GetFileName(roleFile),
                    RoleFile = roleFile
                });
            }
            env.Roles = roles;
        }

        /// <summary>
        /// Returns (success, message). A required package missing from packages.config, or an empty
        /// download path, gives false; an optional package that is missing gives true without any
        /// download.
        /// </summary>
        public static async Task<(bool, string)> HandleEnvAsync(TeklaDeployedEnvironment TeklaEnv,
            string envExecPath,
            string packageConfig, ILogger loggerPublisher, IEnvironmentClient teklaEnvService,
            string teklaSessionIdToken, string versionToInstall = "", bool isRequired = true)
        {
            loggerPublisher.SendMessage("info", "Sync " + TeklaEnv.Name + " Files...  Please Wait");

            var name = TeklaEnv.Name;
            var id = TeklaEnv.Id;
            var version = versionToInstall;

            if (string.IsNullOrEmpty(versionToInstall))
            {
                var localPackageDefinitionFile = TeklaEnvDeploymentHelper.GetPackages(packageConfig);
                var package = localPackageDefinitionFile.FirstOrDefault(x => x.Id == id);
                if (package == null & isRequired)
                {
                    loggerPublisher.SendMessage("info", "Failed... Cant Prepare " + name + " Files... " + id + " not found");
                    return (false, "Failed... Cant Prepare " + name + " Files... " + id + " not found");
                }

                if (package == null && !isRequired)
                {
                    return (true, $"Package {name} not required to be downloaded...");
                }

                // Reached only with a non-null package, since both null cases return above.
                version = package.Version;
            }

            // The download runs even when the installed version already matches; the check below
            // only decides whether to unzip.
            var downloadPackagePath = await teklaEnvService.DownloadEnvironmentAsync(teklaSessionIdToken, version, TeklaEnv);
            if (string.IsNullOrEmpty(downloadPackagePath))
            {
                loggerPublisher.SendMessage("info",
                    "Failed... Download " + name + " Files Failed... Make sure network connection exists to binary repository");
                return (false,
                    "Failed... Download " + name + " Files Failed... Make sure network connection exists to binary repository");
            }

            var versionFile = Path.Combine(envExecPath, "version.file");
            // version.file holds the trimmed version of the last successful unzip; a missing file
            // reads as empty and so forces an install.
            var installedVersion = ReadVersion(versionFile);
            if (installedVersion != version)
            {
                loggerPublisher.SendMessage("info", "Unzip " + name + " Files to " + envExecPath);
                // UnzipNugetEnv throws FileNotFoundException, uncaught here, when the downloaded
                // path does not exist; extraction errors make it return false.
                if (!await UnzipNugetEnv(downloadPackagePath, envExecPath))
                {
                    loggerPublisher.SendMessage("info", "Failed... Unzip " + name + " to " + envExecPath + " => Maybe locked  Files");
                    return (false, "Failed... Unzip " + name + " to " + envExecPath + " => Maybe locked  Files");
                }

                // Written only after a successful unzip, so a failed one leaves no matching marker
                // and the next run tries again.
                File.WriteAllText(versionFile, version ?? "");
            }

            loggerPublisher.SendMessage("info", "Sync " + name + "...  Done...");
            return (true, "");
        }

        private static string ReadVersion(string fileToRead) =>
            File.Exists(fileToRead) ? File.ReadAllText(fileToRead).Trim() : string.Empty;

        /// <summary>
        /// The appended separator stops prefix matches on sibling folders: with folder C:\env,
        /// C:\env2\a.ini fails while C:\env\a.ini passes. The comparison is ordinal and therefore
        /// case-sensitive.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            var root = Path.GetFullPath(folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Replaces dropFolder with the archive's tools/ and build/ entries, with those prefixes
        /// stripped, so tools/env_x.ini lands at dropFolder/env_x.ini. The folder is deleted first,
        /// so files left by an older version do not linger.
        /// </summary>
        private static async Task<bool> UnzipNugetEnv(string zipPath, string dropFolder)
        {
            if (!File.Exists(zipPath))
            {
                throw new FileNotFoundException($"{zipPath} not found");
            }

            if (Directory.Exists(dropFolder))
            {
                Directory.Delete(dropFolder, true);
            }

            return await Task.Run(() =>
            {
                try
                {
                    using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(zipPath))
                    {
                        foreach (var nugetEnvFile in archive.Entries)
                        {
                            if (nugetEnvFile.FullName.EndsWith("/") || nugetEnvFile.FullName.EndsWith("\\"))
                            {
                                // Don't extract the directories.
                            }
                            else if (nugetEnvFile.FullName.StartsWith("tools/",
                                StringComparison.OrdinalIgnoreCase))
                            {
                                var destinationPath =
                                    Path.Combine(dropFolder, nugetEnvFile.FullName.Replace("tools/", ""),
                                        string.Empty);
                                // Skips entries whose path, once .. segments resolve, falls
                                // outside dropFolder, such as tools/../../x.
                                if (!IsInsideFolder(dropFolder, destinationPath))
                                {
                                    continue;
                                }

                                // ExtractToFile needs the parent folder to exist, and nested
                                // folders are not created from directory entries because those are
                                // skipped.
                                if (!Directory.Exists(Directory.GetParent(destinationPath)!.FullName))
                                {
                                    Directory.CreateDirectory(Directory.GetParent(destinationPath)!.FullName);
                                }

                                // Overwrite is true, so a later duplicate entry replaces the
                                // earlier file.
                                nugetEnvFile.ExtractToFile(destinationPath, true);
                            }
                            else if (nugetEnvFile.FullName.StartsWith("build/",
                                StringComparison.OrdinalIgnoreCase))
                            {
                                var destinationPath =
                                    Path.Combine(dropFolder, nugetEnvFile.FullName.Replace("build/", ""),
                                        string.Empty);
                                // Same containment check as for tools/ entries.
                                if (!IsInsideFolder(dropFolder, destinationPath))
                                {
                                    continue;
                                }

                                if (!Directory.Exists(Directory.GetParent(destinationPath)!.FullName))
                                {
                                    Directory.CreateDirectory(Directory.GetParent(destinationPath)!.FullName);
                                }

                                nugetEnvFile.ExtractToFile(destinationPath, true);
                            }
                            else
                            {
                                // don't copy other nuget package files 
                            }
                        }
                    }

                    return true;
                }
                catch (Exception)
                {
                    // Any extraction error, such as a locked file, becomes false, and the caller
                    // reports it as possibly locked files.
                    return false;
                }
            });
        }
    }
}
