using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GarlaDor.Catalogs;
using GarlaDor.Dialog.UIControls;
using Xunit;

namespace GarlaDor.Dialog.Tests
{
    /// <summary>
    /// The component catalog form with the components of the application stand-in's catalog (the
    /// stand-in started on DialogFake's model folder, on a channel of this test's own); the dialog
    /// side is DialogFake.
    /// </summary>
    public sealed class ComponentCatalogFormTests
    {
        [DisplayFact]
        public void ComponentCatalogFormListsTheStandInsComponents()
        {
            Display.Ensure();
            // The channels take the session name once a process; the stand-in serves the one this
            // process has (a name of this test's own when nothing took one before).
            Environment.SetEnvironmentVariable("SESSIONNAME", "DialogTests" + Guid.NewGuid().ToString("N"));
            string channel = GarlaDor.Internal.Channels.GenerateUniqueRemotingChannel(string.Empty);
            DialogFake fake = DialogFake.Install();
            File.WriteAllLines(Path.Combine(fake.ModelFolder, "components.txt"), new[] { "Base plate;1047;CONNECTION;Base plate (1047);Column base;j1047", "Stiffeners;1003;DETAIL;Stiffeners (1003);Stiffeners;d1003" });
            string program = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DialogFake).Assembly.CodeBase).LocalPath), "../../../../../stubs/garlador/bin/Debug/net48/GarlaDorHost.exe"));
            bool mono = Type.GetType("Mono.Runtime") != null;
            Process host = Process.Start(new ProcessStartInfo(mono ? "mono" : program, (mono ? "\"" + program + "\" " : "") + "\"" + fake.ModelFolder + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, EnvironmentVariables = { ["SESSIONNAME"] = channel.Substring(channel.IndexOf('-', 1) + 1, channel.LastIndexOf(':') - channel.IndexOf('-', 1) - 1) } });
            try
            {
                Assert.Equal("ready", host.StandardOutput.ReadLine());
                ComponentCatalogCollectionDataSource.ClearItems();
                ComponentItemEnumerator components = new CatalogHandler().GetComponentItems();
                while (components.MoveNext())
                    ComponentCatalogCollectionDataSource.AddItem(components.Current);

                using (ComponentCatalogForm form = new ComponentCatalogForm())
                {
                    form.Show();
                    Application.DoEvents();
                    // The form opens on the Basic collection; All (the second entry) lists every component.
                    ((ComboBox)form.Controls.Find("collectionBox", true)[0]).SelectedIndex = 1;

                    DataGridView grid = (DataGridView)form.Controls.Find("componentGridView", true)[0];
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal(("Base plate (1047)", 1047), ((string)grid.Rows[0].Cells["UIName"].Value, (int)grid.Rows[0].Cells["Number"].Value));
                }
            }
            finally
            {
                host.StandardInput.Close();
                host.WaitForExit(10000);
            }
        }
    }
}
