/*
 * Shows the caller's collection of standards and keeps the caller's own selection holder, so the
 * caller reads any choice from the object it passed in.
 */
namespace PribeDex.Interop.Tekla.Analysis
{
    using System.Windows;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using PribeDex.Interop;

    public partial class SelectCodeWindow : Window
    {
        public ObservableCollection<Standard> Standards { get; set; }
        public Observed<Standard> SelectedStandard { get; set; }

        public SelectCodeWindow(ObservableCollection<Standard> Standards, Observed<Standard> SelectedStandard)
        {
            // Set before InitializeComponent so the XAML sees this window as its data context
            // while it is built.
            this.DataContext = this;

            this.SelectedStandard = SelectedStandard;

            this.Standards = Standards;

            // Focus waits until the window has loaded, when standardsListControl exists.
            this.Loaded += (object sender, RoutedEventArgs e) => FocusManager.SetFocusedElement(this, standardsListControl);

            InitializeComponent();
        }

        private void SelectButtonClick(object sender, RoutedEventArgs e)
        {
            // Selecting only closes the window; the choice stays in SelectedStandard.
            Close();
        }
    }
}
