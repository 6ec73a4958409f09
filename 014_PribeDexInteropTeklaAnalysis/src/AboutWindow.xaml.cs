/*
 * Shows the about window with a version string built from the executing assembly's version. An
 * overload also sets the owning window.
 */
namespace PribeDex.Interop.Tekla.Analysis
{
    using System.Windows;

    /// <summary>
    /// What "about program" window shows.
    /// </summary>
    public partial class AboutWindow
    {
        public string ProgramVersion { get; set; }

        public AboutWindow()
        {
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Build is padded to three digits, so version 1.2.7 shows as 1.2.007, and the revision
            // number is left out.
            ProgramVersion = string.Format("{0}.{1}.{2}", 
                                           version.Major,
                                           version.Minor,
                                           version.Build.ToString("D3"));

            InitializeComponent();
        }

        public AboutWindow(Window owner) : this()
        {
            Owner = owner;
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
