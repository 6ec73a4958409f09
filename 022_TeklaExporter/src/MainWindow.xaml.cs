/*
 * Lets the user pick a file and exports it on a background task, keeping the file and closing the
 * window afterwards.
 */
using System.Windows;

namespace TeklaExporter
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog md = new Microsoft.Win32.OpenFileDialog();
            
            if (md.ShowDialog() == true)
            {
                progressbar.IsIndeterminate = true;
                aktarasync(md.FileName);
            }
        }

        private async void aktarasync(string filepath)
        {
            // Export runs off the UI thread, so window calls go through Dispatcher.Invoke. The
            // window closes whether or not the export threw.
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    Exporter exporter = new Exporter(filepath);
                    exporter.export(false);
                }
                catch (System.Exception ex)
                {
                    this.Dispatcher.Invoke(() => MessageBox.Show(this, ex.Message));
                }

                this.Dispatcher.Invoke(() => this.Close());
            });
        }
    }
}
