/*
 * Editable WPF combo box that lists steel finishes from the catalog and publishes the chosen or
 * typed finish through the Finish dependency property. The constructor loads the list once, binds
 * it as ItemsSource and subscribes to text edits. Each edit sets Finish to the selected item's
 * abbreviation, or to the raw text when nothing is selected.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GarlaDor.Catalogs;

namespace GarlaDor.Dialog.UIControls
{
    public class WpfSteelFinishComboBox : ComboBox
    {
        public static readonly DependencyProperty FinishProperty =
            DependencyProperty.Register("Finish", typeof(string), typeof(WpfSteelFinishComboBox));

        public string Finish
        {
            get => (string)GetValue(FinishProperty);
            // The setter is private, so outside code reads Finish but only this control assigns it
            // through the property.
            private set => SetValue(FinishProperty, value);
        }

        /// <summary>
        /// Starts empty so the binding still has a valid source when the catalog is not connected.
        /// </summary>
        private IEnumerable<FinishItem> finishes = new List<FinishItem>();

        public WpfSteelFinishComboBox()
        {
            IsEditable = true;

            // Must run before SetBinding, because the binding captures the list reference held at
            // that moment.
            InitializeFinishList();

            // set binding and event handler
            SetBinding(ItemsSourceProperty, new Binding
            {
                Source = finishes
            });
            // An editable ComboBox has no TextChanged member of its own, so the routed event of
            // its inner text box is caught here.
            AddHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler(ComboBox_TextChanged));
        }

        private void InitializeFinishList()
        {
            CatalogHandler catalogHandler = new CatalogHandler();
            if (catalogHandler.GetConnectionStatus())
            {
                finishes = CatalogHandler.GetSteelFinishItems();
            }
        }

        private void ComboBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (SelectedItem != null)
            {
                Finish = ((FinishItem)SelectedItem).Abbreviation;
            }
            else if (Finish != Text)
            {
                Finish = Text;
            }
        }
    }
}
