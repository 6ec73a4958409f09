/*
 * Exercises the plug-in manager's scan of assemblies in a folder. A base type is registered with a
 * descriptor factory that keys each plug-in by its ToolName attribute, and ToolName is registered
 * as an attribute to collect. The scan folder holds a copy of this test assembly in a subfolder,
 * plus a file that is not an assembly. A recursive scan must find Ruler and Saw, which derive from
 * ToolBase, with their attributes, and must not find Unrelated; a non-recursive scan, or a
 * required attribute the types lack, must find nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Technology.Scripting.Plugins;
using Xunit;

namespace Plugins.Tests
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolNameAttribute : Attribute
    {
        public ToolNameAttribute(string name) { Name = name; }
        public string Name { get; }
        public int Order { get; set; }
    }

    public abstract class ToolBase { }

    public abstract class MeasuringTool : ToolBase { }

    [ToolName("ruler", Order = 2)]
    public class Ruler : MeasuringTool { }

    [ToolName("saw")]
    public class Saw : ToolBase { }

    public class Unrelated { }

    public class PluginManagerTests
    {
        private sealed class KeyByNameFactory : IPluginDescriptorFactory
        {
            public PluginDescriptor CreatePluginDescriptor(string typeName, Type baseType, PluginAssemblyDescriptor assembly, IDictionary<Type, Attribute[]> customAttributes)
            {
                // The key is the Name of the first collected ToolName attribute, which is why the
                // lookups below use "ruler" and "saw" rather than type names.
                return new PluginDescriptor(((ToolNameAttribute)customAttributes[typeof(ToolNameAttribute)][0]).Name, typeName, baseType, customAttributes);
            }
        }

        private static string ScanFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // The copy sits one level down, so only a recursive scan reaches it.
            File.Copy(typeof(Ruler).Assembly.Location, Path.Combine(folder, "sub", "Tools.dll"));
            // A .dll file that is not an assembly; the scan must still complete and find the
            // plug-ins in the other file.
            File.WriteAllText(Path.Combine(folder, "broken.dll"), "not an assembly");
            return folder;
        }

        [Fact]
        public void ScanFindsPluginsDerivedFromRegisteredBaseWithTheirAttributes()
        {
            var manager = new PluginManager();
            manager.RegisterPluginDescriptorFactory(typeof(ToolBase), new KeyByNameFactory());
            manager.RegisterCustomAttributeType(typeof(ToolNameAttribute));

            // This test's base directory is given as a probe path, so the copied assembly can
            // resolve what it references.
            manager.ScanPlugins(ScanFolder(), recursive: true, probePaths: new[] { AppDomain.CurrentDomain.BaseDirectory });

            PluginDescriptor ruler = manager.GetPlugin("ruler");
            Assert.Equal(typeof(Ruler).FullName, ruler.TypeName);
            // BaseType is the registered ToolBase, not Ruler's direct parent MeasuringTool.
            Assert.Equal(typeof(ToolBase), ruler.BaseType);
            var attribute = (ToolNameAttribute)ruler.CustomAttributes[typeof(ToolNameAttribute)].Single();
            Assert.Equal(2, attribute.Order);
            Assert.Equal(new[] { "saw" }, manager.FindPlugins(p => p.TypeName.EndsWith("Saw")).Select(p => p.Key));
            // Only Ruler and Saw; Unrelated does not derive from ToolBase.
            Assert.Equal(2, manager.Plugins.Count());
            Assert.Null(manager.GetPlugin("Unrelated"));
        }

        [Fact]
        public void NonRecursiveScanAndRequiredAttributeFilterPlugins()
        {
            string folder = ScanFolder();
            var manager = new PluginManager { DisableParallelScanning = true };
            manager.RegisterPluginDescriptorFactory(typeof(ToolBase), new KeyByNameFactory());
            manager.RegisterCustomAttributeType(typeof(ToolNameAttribute));
            manager.ScanPlugins(folder, recursive: false);
            Assert.Empty(manager.Plugins);

            // Ruler and Saw carry no Obsolete attribute, so this requirement filters both out even
            // when their file is scanned directly.
            manager.AddRequiredPluginAttribute(typeof(ObsoleteAttribute));
            manager.ScanFile(Path.Combine(folder, "sub", "Tools.dll"), new[] { AppDomain.CurrentDomain.BaseDirectory });
            Assert.Empty(manager.Plugins);
            // Only attribute types can be registered; string is refused with an ArgumentException.
            Assert.Throws<ArgumentException>(() => manager.RegisterCustomAttributeType(typeof(string)));
        }
    }
}
