/*
 * Builds a bolt catalog view model that groups bolt sizes by standard from the catalog, and a
 * combo box that lists those standards. The box binds its items to the view model's standard list
 * and, on each selection change, passes the chosen standard to the view model, which refills the
 * size collection exposed through BoltSizes. Selecting the first item when the visual parent
 * changes lets the sizes fill without user action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using GarlaDor.Catalogs;
using GarlaDor.Datatype;


namespace GarlaDor.Dialog.UIControls
{
    internal class WpfBoltCatalogViewModel
    {
        private List<string> standards = new List<string>();
        private CustomObservableCollection<Distance> sizes = new CustomObservableCollection<Distance>();

        /// <summary>
        /// Maps each standard to its sizes in the order the enumerator returns them; a size
        /// repeated under one standard is added again.
        /// </summary>
        private readonly Dictionary<string, CustomObservableCollection<Distance>> boltList;

        private string selectedStandard = string.Empty;

        public WpfBoltCatalogViewModel()
        {

            boltList = new Dictionary<string, CustomObservableCollection<Distance>>();

            // Populate bolt list
            CatalogHandler ch = new CatalogHandler();

            // When there is no catalog connection, the map and the standard list both stay empty.
            if (ch.GetConnectionStatus())
            {
                BoltItemEnumerator boltInfo = ch.GetBoltItems();
                while (boltInfo.MoveNext())
                {
                    BoltItem item = boltInfo.Current;
                    if (!boltList.ContainsKey(item.Standard))
                        boltList.Add(item.Standard, new CustomObservableCollection<Distance>());
                    Distance size = new Distance(item.Size);
                    boltList[item.Standard].Add(size);
                    if (!standards.Contains(item.Standard))
                        standards.Add(item.Standard);
                }
            }
        }

        public string SelectedStandard
        {
            set
            {
                selectedStandard = value;
                // The value must be a standard read from the catalog, because any other key makes
                // the dictionary lookup throw KeyNotFoundException. The same collection instance
                // is refilled, so code holding BoltSizes sees the new sizes.
                this.Sizes.Repopulate(boltList[selectedStandard]);
            }
            get
            {
                return selectedStandard;
            }
        }

        public List<string> Standards
        {
            get
            {
                return standards;
            }
            set
            {
                standards = value;
            }
        }

        public CustomObservableCollection<Distance> Sizes
        {
            get
            {
                return sizes;
            }

            set
            {
                sizes = value;
            }
        }
    }

    public class WpfBoltCatalogSize : ComboBox
    {
    }

    public class WpfBoltCatalogStandard : ComboBox
    {
        WpfBoltCatalogViewModel viewModel = new WpfBoltCatalogViewModel();

        public WpfBoltCatalogStandard()
            : base()
        {
            this.SetBinding(ComboBox.ItemsSourceProperty, new Binding
            {
                Source = viewModel.Standards
            });
            this.SetBinding(ComboBox.SelectedItemProperty, new Binding("SelectedItem")
            {
                Source = viewModel.SelectedStandard,
                Mode = BindingMode.TwoWay,

            });

            this.SelectionChanged += boltStandard_SelectionChanged;
        }

        public CustomObservableCollection<Distance> BoltSizes
        {
            get
            {
                return viewModel.Sizes;
            }
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            // This runs only while nothing is selected, so a choice the user already made is kept.
            if (this.SelectedIndex == -1)
                this.SelectedIndex = 0;

            base.OnVisualParentChanged(oldParent);
        }

        private void boltStandard_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.SelectedValue != null)
            {
                string value = this.SelectedValue as string;
                // An empty string is not passed on, so the sizes keep the previous standard's
                // contents.
                if (value != string.Empty)
                {
                    viewModel.SelectedStandard = value;
                }
            }
        }
    }
}
