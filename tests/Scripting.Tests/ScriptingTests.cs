/*
 * Compiles C# source in memory with the scripting Compiler and runs members through invokers in
 * another app domain or another process. A script can pull in extra assemblies with an
 * assembly-level Compiler.Reference attribute. DomainName and ProcessId are public static so that
 * an invoker can call them by name once this test assembly is loaded on the other side. Comparing
 * their answers with the same calls made locally shows where the code ran.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Tekla.Technology.Scripting;
using Xunit;

namespace Scripting.Tests
{
    public class ScriptingTests
    {
        private static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Adds the Compiler's own assembly as a reference so that script sources can name the
        /// Compiler.Reference attribute.
        /// </summary>
        private static CompilerResults Compile(string source)
        {
            var compiler = new Compiler(Compiler.Languages.CSharp);
            compiler.References.Add(typeof(Compiler).Assembly.Location);
            compiler.Sources.Add(source);
            return compiler.Compile();
        }

        public static string DomainName()
        {
            return AppDomain.CurrentDomain.FriendlyName;
        }

        public static int ProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }

        [Fact]
        public void CompilesAScriptWithItsReferencesAndRunsIt()
        {
            // The Reference attribute brings System.Xml.dll into the compile so Twice can call
            // XmlConvert; invoking it with 21 is expected to return the string "42".
            CompilerResults results = Compile(
                "[assembly: Tekla.Technology.Scripting.Compiler.Reference(\"System.Xml.dll\")]\n" +
                "public static class Script\n" +
                "{\n" +
                "    public static string Twice(int value) { return System.Xml.XmlConvert.ToString(value * 2); }\n" +
                "}\n");

            Assert.False(results.HasErrors);
            using (Invoker invoker = Invoker.CreateInvoker(InvokerType.AppDomain, null, BaseDirectory))
            {
                // LoadFrom returns the name by which later InvokeMember calls address the loaded
                // assembly.
                string assemblyName = invoker.LoadFrom(results.AssemblyLocation);
                object value = invoker.InvokeMember(
                    assemblyName, "Script", "Twice", BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod, new object[] { 21 });

                Assert.Equal("42", value);
            }
        }

        [Fact]
        public void RunsAMethodInANewDomain()
        {
            using (IInvoker invoker = InvokerFactory.CreateAppDomainInvoker(BaseDirectory, null))
            {
                string assemblyName = invoker.LoadFrom(typeof(ScriptingTests).Assembly.Location);
                object domainName = invoker.Invoke(assemblyName, typeof(ScriptingTests).FullName, "DomainName", null);

                // The method must report the invoker's own domain name, and the next line checks
                // that this differs from the test's domain.
                Assert.Equal(invoker.AppDomainFriendlyName, domainName);
                Assert.NotEqual(DomainName(), domainName);
            }
        }

        [Fact]
        public void RunsAMethodInASandboxProcessOfItsOwnOrShared()
        {
            // One invoker gets a process of its own over IPC; the two TCP Process invokers are
            // expected to share one process.
            using (IInvoker own = InvokerFactory.CreateProcessInvoker(InvokerChannelType.Ipc, BaseDirectory, null))
            using (Invoker shared = Invoker.CreateInvoker(InvokerType.Process, InvokerChannelType.Tcp, BaseDirectory))
            using (Invoker sharedAgain = Invoker.CreateInvoker(InvokerType.Process, InvokerChannelType.Tcp, BaseDirectory))
            {
                string type = typeof(ScriptingTests).FullName;
                object ownId = own.Invoke(own.LoadFrom(typeof(ScriptingTests).Assembly.Location), type, "ProcessId", null);
                object sharedId = shared.Invoke(shared.LoadFrom(typeof(ScriptingTests).Assembly.Location), type, "ProcessId", null);
                object sharedAgainId = sharedAgain.Invoke(sharedAgain.LoadFrom(typeof(ScriptingTests).Assembly.Location), type, "ProcessId", null);

                Assert.NotEqual(ProcessId(), ownId);
                Assert.NotEqual(ownId, sharedId);
                // Same id from both TCP invokers, while the IPC one differs from the test process
                // and from the shared one.
                Assert.Equal(sharedId, sharedAgainId);
            }
        }

        [Fact]
        public void AScriptThatDoesNotCompileGivesItsErrorsWithLineNumbers()
        {
            CompilerResults results = Compile("public static class Script\n{\n    public static int Broken() { return undefinedName; }\n}\n");

            Assert.True(results.HasErrors);
            CompilerError error = Assert.Single(results.Errors, e => !e.IsWarning);
            Assert.Equal(3, error.Line);
        }

        [Fact]
        public void AReferenceWithAShortHexEscapeCompiles()
        {
            // The doubled backslash leaves a hex escape inside the script's own string literal,
            // and the compile is still expected to finish without errors.
            CompilerResults results = Compile(
                "[assembly: Tekla.Technology.Scripting.Compiler.Reference(\"\\x53ystem.Xml.dll\")]\npublic static class Script { }\n");

            Assert.False(results.HasErrors);
        }

        [Fact]
        public void AMissingReferenceStopsTheCompile()
        {
            // A reference naming a file that is not there throws FileNotFoundException from
            // Compile instead of being reported in CompilerResults.
            Assert.Throws<FileNotFoundException>(() => Compile(
                "[assembly: Tekla.Technology.Scripting.Compiler.Reference(\"Missing.Reference.dll\")]\npublic static class Script { }\n"));
        }
    }
}
