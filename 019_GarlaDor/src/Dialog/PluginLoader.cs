/*
 * Finds plugin dialog classes in DLLs and records them, along with the file locations and dialog
 * attribute definitions they imply. The DLLs come from the installation's plugin folder, from
 * extension directories and from package-manager components. Each file is first scanned with
 * Mono.Cecil; only files whose top-level types directly derive from a dialog base are loaded with
 * reflection, and their dialog types go into PluginDialogs. The files are then read again through
 * Cecil to register dialogs from their attribute definitions. Last, every loaded assembly is
 * walked to register an attributes-file location per window or form type; failures become
 * localized messages in Errors instead of exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using DotNetKit;
using Mono.Cecil;
using GarlaDor.DialogInternal;
using GarlaDor.Internal;
using GarlaDor.Plugins;
using Brimeto.Package.Manager;
using PluginAttribute = GarlaDor.Plugins.PluginAttribute;

namespace GarlaDor.Dialog
{
	class PluginLoader
	{
		#region Fields

		/// <summary>
		/// Relative path, combined with the installation bin folder in LoadDialogPlugins.
		/// </summary>
		private const string PluginsDirectory = @"plugins\Tekla";

		/// <summary>
		/// The WPF dialog bases, named: naming them by type loads WPF as the method compiles, which
		/// fails where WPF is missing (Mono), for WinForms dialogs too.
		/// </summary>
		internal const string PluginWindowBaseName = "GarlaDor.Dialog.PluginWindowBase";
		private const string ApplicationWindowBaseName = "GarlaDor.Dialog.ApplicationWindowBase";

		/// <summary>
		/// Source of every text in the messages added to errors.
		/// </summary>
		private readonly Localization localization;
		private readonly string binFolder;
		private readonly string[] extensionDirectories;
		private readonly List<string> tpackExtensions;
		private readonly List<string> errors = new List<string>();
		/// <summary>
		/// Not readonly because LoadPluginFromPath swaps in a snapshot to roll back a file's
		/// additions.
		/// </summary>
		private Dictionary<string, Type> plugins = new Dictionary<string, Type>();
		/// <summary>
		/// Shared sink for file locations and dialog definitions from all three discovery passes.
		/// </summary>
		private readonly Registry register = new Registry();
		#endregion

		public Dictionary<string, Type> PluginDialogs
		{
			get { return plugins; }
		}

		public List<string> Errors
		{
			get { return errors; }
		}

		public Registry Register
		{
			get { return register; }
		}

		#region Constructor(s)

		/// <summary>
		/// The bin folder, extension directories and package component list are read here, once;
		/// LoadDialogPlugins only uses these stored values.
		/// </summary>
		public PluginLoader(Localization localization)
		{
			this.localization = localization;
			binFolder = StructuresInstallation.BinFolder;
			extensionDirectories = GarlaDor.Internal.Plugins.GetExtensionsDirectories();
			tpackExtensions = BrimetoPackageManager.Instance().GetComponents(CommonInteropData.GetMainVersionNumberText(), "TeklaPluginForm");
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Sources are processed in a fixed order: bin plugins, extension directories, packages,
		/// then implicit discovery. Because a class name already in plugins makes a later file's
		/// additions roll back, the earlier source wins on duplicates. An empty bin folder skips
		/// everything, extensions and packages included.
		/// </summary>
		public void LoadDialogPlugins()
		{
			if (string.IsNullOrEmpty(binFolder))
				return;

			var path = Path.Combine(binFolder, PluginsDirectory);
			LoadPluginsAndRegisterAttributes(path);
			if (extensionDirectories != null && extensionDirectories.Length > 0)
			{
				foreach (var dir in extensionDirectories)
				{
					if (string.IsNullOrEmpty(dir))
						continue;
					LoadPluginsAndRegisterAttributes(dir);
				}
			}

			LoadTpackPlugins();

			// Discover and Register any implicit file conditions
			RegisterImplicitDialogs();
		}

		private void LoadPluginsAndRegisterAttributes(string path)
		{
			if (!Directory.Exists(path))
				return;

			// The search is recursive, so DLLs in subfolders are included.
			var files = Directory.GetFiles(path, "*.dll", SearchOption.AllDirectories);

			// First load all the plugins so assembly
			// resolving works as expected.
			foreach (var file in files)
				LoadPluginFromPath(file);

			// The second pass runs only after every file is loaded, so Cecil resolution can find
			// sibling assemblies from this folder.
			foreach (var file in files)
				RegisterPluginAttributeFromAssemblyFile(file);
		}

		/// <summary>
		/// Each component is loaded and then registered at once, without the two-pass split used
		/// for directories.
		/// </summary>
		private void LoadTpackPlugins()
		{
			foreach (var tpack in tpackExtensions)
			{
				// Load each plugin class
				LoadPluginFromPath(tpack);
				// Register dialog attributes
				RegisterPluginAttributeFromAssemblyFile(tpack);
			}
		}

		#endregion Public methods

		#region Implicit dialog registration

		private void RegisterImplicitDialogs()
		{
			// First, make sure we see all the loaded assemblies
			var assemblies = new ConcurrentQueue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());

			// Also register as an event handler in case more assemblies happen to be loaded while we're iterating
			// over the ones we've already seen
			AssemblyLoadEventHandler assemblyLoaded = delegate (object sender, AssemblyLoadEventArgs args)
			{
				assemblies.Enqueue(args.LoadedAssembly);
			};
			AppDomain.CurrentDomain.AssemblyLoad += assemblyLoaded;

			var location = string.Empty;
			try
			{
				// Draining until empty means assemblies loaded during this loop, for example by
				// GetTypes pulling in dependencies, are visited too.
				while (assemblies.TryDequeue(out Assembly asm))
				{
					try
					{
						// Prefix match on the full name: any name starting with "System", such as
						// "Systems.Foo", is skipped as well. If reading the name throws, the
						// assembly is still processed.
						var here = asm.FullName;
						// Don't bother going through the mscorlib, System.* and
						// Windows.* assemblies since they contain no window definitions.
						if (here.StartsWith("System") ||
							here.StartsWith("Microsoft") ||
							here.StartsWith("mscorlib") ||
							here.StartsWith("WindowsBase") ||
							here.StartsWith("Azure."))
						{
							continue;
						}
					}
					catch
					{
						// Something wrong with the assembly, but don't bother reporting,
						// let's just hope trying to process is enough
					}
					try
					{
						// Location is only used for log text; dynamic assemblies throw
						// NotSupportedException here, so a "dynamic:" label is used instead.
						location = asm.Location;
					}
					catch (NotSupportedException)
					{
						location = "dynamic:" + asm.FullName;
					}
					try
					{
						var allTypes = asm.GetTypes();
						foreach (var actual in allTypes)
						{
							// WPF bases are matched by name through DerivesFrom, WinForms bases by
							// type. IsAssignableFrom also accepts the base form types themselves.
							// A type "Ns.MyForm" registers suffix ".Ns.MyForm.xml" under the
							// "attributes" subdirectory.
							if (DerivesFrom(actual, ApplicationWindowBaseName) ||
								DerivesFrom(actual, PluginWindowBaseName) ||
								typeof(ApplicationFormBase).IsAssignableFrom(actual) ||
								typeof(PluginFormBase).IsAssignableFrom(actual))
							{
								register.RegisterFileLocation($".{actual.FullName}.xml", "attributes");
							}
						}
					}
					catch (ReflectionTypeLoadException loadExc)
					{
						// Something wrong might have happened when we tried
						// to get the types, but let's report if that's the case
						SessionLogWrite($"Failed to get types from {location}:");
						// When GetTypes throws, no type of that assembly is registered. The
						// failure only goes to the trace log, not to Errors.
						foreach (var exc in loadExc.LoaderExceptions)
						{
							SessionLogWrite($"* {exc.Message}");
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Any other exception ends discovery, so the remaining queued assemblies are not
				// visited.
				SessionLogWrite($"Dialog plugin loader: Something went wrong during type discovery: {exc.Message}");
			}
			finally
			{
				// Unsubscribing stops the handler from enqueuing into a queue nobody drains after
				// this method returns.
				AppDomain.CurrentDomain.AssemblyLoad -= assemblyLoaded;
			}
		}

		#endregion Implicit dialog registration

		#region PluginAttribute defining assembly registration

		/// <summary>
		/// BadImageFormatException, as raised for a file that is not a .NET assembly, is dropped
		/// silently; other failures become entries in Errors.
		/// </summary>
		private void RegisterPluginAttributeFromAssemblyFile(string fileName)
		{
			try
			{
				RegisterPluginAttributeDefinitions(fileName);
			}
			catch (ReflectionTypeLoadException loadExc)
			{
				errors.Add(GenerateErrorMessage(loadExc, fileName));
				foreach (var loaderException in loadExc.LoaderExceptions)
				{
					errors.Add(GenerateErrorMessage(loaderException, fileName));
				}
			}
			catch (System.IO.FileLoadException exc)
			{
				errors.Add(GenerateErrorMessage(exc, fileName));
			}
			catch (System.BadImageFormatException)
			{
				//Ignore this exception because unnecessary error added to the popup window.
			}
			catch (Exception exc)
			{
				errors.Add(GenerateErrorMessage(exc, fileName));
			}
		}

		/// <summary>
		/// Only types carrying both PluginAttribute and PluginUserInterfaceAttribute are used.
		/// Attributes are matched by full name, so a different version of the defining assembly
		/// still matches.
		/// </summary>
		private void RegisterPluginAttributeDefinitions(string location)
		{
			// Inspect the assembly using Mono.Cecil instead of reflection:
			// this way the assembly can compile against a newer version of GarlaDorModelInterface
			// but this program will still run even though the referenced assemblies can be outdated.
			using var assemblyResolver = new MonoAssemblyResolver();
			var plugins = MonoAssemblyResolver.ReadAssembly(location).MainModule.Types
				.Where(type => type.CustomAttributes.Any(ca =>
					ca.Constructor.DeclaringType.FullName ==
					typeof(PluginAttribute).FullName))
				.Where(type => type.CustomAttributes.Any(ca =>
					ca.Constructor.DeclaringType.FullName ==
					typeof(PluginUserInterfaceAttribute).FullName));
			foreach (var pluginTypeDef in plugins)
			{
				// get the plugin's name
				var dialogName = pluginTypeDef.CustomAttributes
					.Where(ca =>
						ca.Constructor.DeclaringType.FullName ==
						typeof(PluginUserInterfaceAttribute).FullName)
					.Select(ca =>
						ca.ConstructorArguments.Single().Value as string)
					.Single();
				if (dialogName.Contains("(") || dialogName == string.Empty)
					continue; // assume that the plugin name was provided via command-line argument

				var fileConditions = new List<dotdiaAttributeDefinition_t>();
				try
				{
					// resolve implicit conditions
					TypeDefinition[] argTypes = pluginTypeDef.Methods
						.Single(method => method.IsConstructor && method.IsPublic)
						.Parameters
						.Select(parameter =>
							parameter.ParameterType.Resolve())
						.ToArray();
					foreach (var typeDef in argTypes)
					{
						FieldDefinition[] fields = typeDef.Fields
							.Where(field => field.CustomAttributes.Any(ca =>
								ca.Constructor.DeclaringType.FullName ==
								typeof(StructuresFieldAttribute).FullName))
							.ToArray();
						foreach (var field in fields)
						{
							var toggleName = field.CustomAttributes
								.Single(ca =>
									ca.Constructor.DeclaringType.FullName ==
									typeof(StructuresFieldAttribute).FullName)
								.ConstructorArguments
								.Single().Value as string;
							// Type.GetType works on Cecil's full name, so "System.Int32" maps to
							// int. A type it cannot resolve yields null and takes the last branch.
							Type fieldType = Type.GetType(field.FieldType.FullName);

							// For an attribute argument "width", name is "width" and toggleName is
							// "sel:width".
							var fileCondition = new dotdiaAttributeDefinition_t
							{
								name = toggleName,
								toggleName = $"sel:{toggleName}",
								dialogName = dialogName
							};
							// Traced mapping: int gives valueType 0 and fieldType 1, double gives
							// 1 and 1, and anything else, string included, gives 2 and 2.
							if (fieldType == typeof(int))
							{
								fileCondition.valueType = 0;
								fileCondition.fieldType = 1;
							}
							else if (fieldType == typeof(double))
							{
								fileCondition.valueType = 1;
								fileCondition.fieldType = 1;
							}
							else
							{
								fileCondition.valueType = 2;
								fileCondition.fieldType = 2;
							}
							fileConditions.Add(fileCondition);
						}
					}
					// A dialog without matching fields is still registered with an empty list.
					// Registering the same name twice adds two entries.
					this.register.RegisterDialog(dialogName, fileConditions);
				}
				catch (AssemblyResolutionException)
				{
					// nop, probably a library assembly
				}
			}
		}

		#endregion PluginAttribute defining assembly registration

		#region Plugin assembly registration

		/// <summary>
		/// A failure is reported in errors and leaves plugins as it was before this file.
		/// </summary>
		private void LoadPluginFromPath(string fileName)
		{
			try
			{
				var loadStarted = DateTime.Now;
				// A copy taken before any addition, so a rollback drops everything this file
				// added.
				var oldPlugins = new Dictionary<string, Type>(plugins);
				var containsDialogPlugin = false;
				try
				{
					// Only top-level types and their direct base are checked here. A Cecil read
					// failure leaves containsDialogPlugin false, so the file is skipped without an
					// error.
					IEnumerable<TypeDefinition> allTypes = MonoAssemblyResolver.ReadAssembly(fileName).MainModule.Types;
					foreach (var type in allTypes)
					{
						if (type.BaseType == null)
						{
							continue;
						}

						if (type.BaseType.FullName == typeof(PluginFormBase).FullName ||
							type.BaseType.FullName == PluginWindowBaseName)
						{
							containsDialogPlugin = true;
							break;
						}
					}
				}
				catch
				{
				}
				if (!containsDialogPlugin)
					return;

				// NOTE: Plugins can't be unloaded. Loading them again with same name would cause difculties with modification
				var pluginAssembly = GarlaDor.Internal.Plugins.LoadPluginAssembly(fileName);

				// A partial type-load failure throws ReflectionTypeLoadException, handled by the
				// outer catch with one message per loader exception.
				var types = pluginAssembly.GetTypes();
				foreach (var plugin in types)
				{
					try
					{
						// Unlike the Cecil scan, this walks the whole base chain, so indirect
						// subclasses are also added.
						if (!plugin.IsSubclassOf(typeof(PluginFormBase)) &&
							!DerivesFrom(plugin, PluginWindowBaseName))
						{
							continue;
						}

						try
						{
							plugins.Add(plugin.FullName, plugin);
						}
						catch (ArgumentException)
						{
							errors.Add(GenerateDuplicateDialogErrorMessage(fileName, plugin));

							// Rolls back all of this file's types and stops. File locations from
							// this assembly are still registered below.
							plugins = oldPlugins;
							break;
						}
					}
					catch (Exception exc)
					{
						errors.Add(GenerateErrorMessage(exc, fileName));

						plugins = oldPlugins;
						break;
					}
				}

				InitializePluginExplicitFileLocations(pluginAssembly);
				// Wall-clock time from the start of the Cecil scan, logged in whole milliseconds.
				var loadTime = DateTime.Now.Subtract(loadStarted);
				SessionLogWrite($"Loaded plugin dialogs from {fileName} in {loadTime.TotalMilliseconds:0} ms");
			}
			catch (ReflectionTypeLoadException loadExc)
			{
				errors.Add(GenerateErrorMessage(loadExc, fileName));
				foreach (var loaderException in loadExc.LoaderExceptions)
				{
					errors.Add(GenerateErrorMessage(loaderException, fileName));
				}
			}
			catch (FileLoadException exc)
			{
				errors.Add(GenerateErrorMessage(exc, fileName));
			}
			catch (Exception exc)
			{
				errors.Add(GenerateErrorMessage(exc, fileName));
			}
		}

		/// <summary>
		/// plugins[type.FullName] is the entry that already existed, so the message names both
		/// assemblies: the earlier one first, then fileName.
		/// </summary>
		private string GenerateDuplicateDialogErrorMessage(string fileName, Type type)
		{
			return localization.GetText("albl_Failed_Loading_Plugin") +
				   "\r\n" +
				   string.Format(localization.GetText("albl_Plugin_dialog_class__0__appear_in_multiple_assemblies"), type.Name) +
				   "\r\n\r\n" +
				   localization.GetText("albl_Assembly_") +
				   plugins[type.FullName].Assembly.Location +
				   "\r\n" +
				   localization.GetText("albl_Assembly_") +
				   fileName +
				   "\r\n\r\n" +
				   localization.GetText("albl_Please_remove_one_of_the_assemblys_or_rename_one_of_the_classes");
		}

		/// <summary>
		/// Prefers the inner exception. A wrapper around a FileNotFoundException reports the
		/// FileNotFoundException's name and message.
		/// </summary>
		private string GenerateErrorMessage(Exception error, string fileName)
		{
			return string.Format("{0}\r\n{1}{2}\r\n{3}\r\n{4}: {5}",
								 localization.GetText("albl_Failed_Loading_Plugin"),
								 localization.GetText("albl_Assembly_"),
								 fileName,
								 localization.GetText("albl_Error_"),
								 error.InnerException != null ? error.InnerException.GetType().Name : error.GetType().Name,
								 error.InnerException != null ? error.InnerException.Message : error.Message);
		}

		/// <summary>
		/// Uses reflection with inherited attributes, unlike the Cecil passes. A suffix registered
		/// again overwrites the earlier subdirectory.
		/// </summary>
		private void InitializePluginExplicitFileLocations(Assembly pluginAssembly)
		{
			var pluginTypes = pluginAssembly
				.GetTypes()
				.Where(t => t.GetCustomAttributes(inherit: true)
					.Any(a => a is PluginAttribute))
				.ToArray();
			foreach (var type in pluginTypes)
			{
				var attributes = type.GetCustomAttributes(inherit: true)
					.OfType<PluginPropertyFileLocationAttribute>().ToArray();
				foreach (var attribute in attributes)
				{
					register.RegisterFileLocation(attribute.Suffix, attribute.Subdirectory);
				}
			}
		}
		#endregion Plugin assembly registration

		/// <summary>
		/// Lets Cecil resolve references through ExtensionsReferencesResolver. Every resolved
		/// assembly is read with a new resolver, so its own references resolve the same way.
		/// </summary>
		private sealed class MonoAssemblyResolver : IAssemblyResolver, IDisposable
		{
			public static AssemblyDefinition ReadAssembly(string location)
			{
				return AssemblyDefinition.ReadAssembly(location,
					new ReaderParameters { AssemblyResolver = new MonoAssemblyResolver() });
			}

			public AssemblyDefinition Resolve(AssemblyNameReference name)
			{
				return Resolve(name.FullName);
			}

			public AssemblyDefinition Resolve(AssemblyNameReference name, ReaderParameters parameters)
			{
				return Resolve(name.FullName, parameters);
			}

			public AssemblyDefinition Resolve(string fullName)
			{
				return Resolve(fullName, null);
			}

			public AssemblyDefinition Resolve(string fullName, ReaderParameters parameters)
			{
				// Null here makes Cecil raise AssemblyResolutionException when the missing
				// reference is needed.
				var assembly = ExtensionsReferencesResolver.ResolveAssembly(fullName);
				if (assembly == null)
					return null;
				// CodeBase is a URI; LocalPath turns it into a file path Cecil can read.
				return ReadAssembly(new Uri(assembly.CodeBase).LocalPath);
			}

			public void Dispose()
			{
			}
		}

		/// <summary>Whether the type derives from the base type of the given full name.</summary>
		internal static bool DerivesFrom(Type type, string baseTypeName)
		{
			// Starts at the base type, so the type itself never matches. Names are compared as
			// strings so that no WPF type is referenced.
			for (Type current = type.BaseType; current != null; current = current.BaseType)
			{
				if (current.FullName == baseTypeName)
					return true;
			}
			return false;
		}

		private static void SessionLogWrite(string message)
		{
			// Written to Trace under a fixed category so the loader's messages can be filtered.
			Trace.WriteLine(message, "Plugin dialog loader");
		}

		/// <summary>
		/// Collects results for later use: FileLocations is keyed by suffix with the last write
		/// winning, while Dialogs is a list and keeps duplicates in registration order.
		/// </summary>
		internal class Registry
		{
			public Dictionary<string, string> FileLocations { get; } = new Dictionary<string, string>();

			public List<KeyValuePair<string, List<dotdiaAttributeDefinition_t>>> Dialogs { get; } = new List<KeyValuePair<string, List<dotdiaAttributeDefinition_t>>>();

			public void RegisterFileLocation(string suffix, string subdirectory)
			{
				FileLocations[suffix] = subdirectory;
			}

			public void RegisterDialog(string dialogName, List<dotdiaAttributeDefinition_t> attributes)
			{
				Dialogs.Add(new KeyValuePair<string, List<dotdiaAttributeDefinition_t>>(dialogName, attributes));
			}
		}
	}
}
