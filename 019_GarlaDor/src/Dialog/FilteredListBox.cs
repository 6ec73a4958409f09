using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// A user control for doing filtering of string items, and select single.
    /// </summary>
    internal class FilteredListBox : UserControl
    {
        /// <summary>
        /// The "(none)" placeholder is always held at index 0 of _items, so the list always offers
        /// a way to clear the choice.
        /// </summary>
        private const string None = "(none)";
        private string[] _items = new string[] { None };
        private string _selectedItem;

        /// <summary>
        /// Constructor of the <see cref="FilteredListBox"/>
        /// </summary>         
        public FilteredListBox()
        {
            InitializeComponent();

            _itemListBox.SelectedValueChanged +=
                new EventHandler(itemListBox_SelectedValueChanged);

            this.Width = 250;
        }

        private void InitializeComponent()
        {
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._filterTextBox = new System.Windows.Forms.TextBox();
            this._itemListBox = new System.Windows.Forms.ListBox();
            this._filterLabel = new System.Windows.Forms.Label();
            this._tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // _tableLayoutPanel1
            //
            this._tableLayoutPanel1.ColumnCount = 2;
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel1.Controls.Add(this._filterTextBox, 1, 0);
            this._tableLayoutPanel1.Controls.Add(this._itemListBox, 0, 1);
            this._tableLayoutPanel1.Controls.Add(this._filterLabel, 0, 0);
            this._tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel1.Name = "_tableLayoutPanel1";
            this._tableLayoutPanel1.RowCount = 2;
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.Size = new System.Drawing.Size(171, 143);
            this._tableLayoutPanel1.TabIndex = 0;
            //
            // _filterTextBox
            //
            this._filterTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._filterTextBox.Location = new System.Drawing.Point(38, 3);
            this._filterTextBox.Name = "_filterTextBox";
            this._filterTextBox.Size = new System.Drawing.Size(130, 20);
            this._filterTextBox.TabIndex = 1;
            this._filterTextBox.TextChanged += new System.EventHandler(this.filterTextBox_TextChanged);
            //
            // _itemListBox
            //            
            this._tableLayoutPanel1.SetColumnSpan(this._itemListBox, 2);
            this._itemListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._itemListBox.FormattingEnabled = true;
            this._itemListBox.Location = new System.Drawing.Point(3, 29);
            this._itemListBox.Name = "_itemListBox";
            this._itemListBox.Size = new System.Drawing.Size(165, 108);
            this._itemListBox.TabIndex = 2;
            this._itemListBox.DoubleClick += new System.EventHandler(this.itemListBox_DoubleClick);
            //
            // _filterLabel
            //
            this._filterLabel.AutoSize = true;
            this._filterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._filterLabel.Location = new System.Drawing.Point(3, 0);
            this._filterLabel.Name = "_filterLabel";
            this._filterLabel.Size = new System.Drawing.Size(29, 26);
            this._filterLabel.TabIndex = 0;
            this._filterLabel.Text = "Filter";
            this._filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;            
            //
            // FilteredListBox
            //
            this.Controls.Add(this._tableLayoutPanel1);
            this.Name = "FilteredListBox";
            this.Size = new System.Drawing.Size(171, 143);
            this._tableLayoutPanel1.ResumeLayout(false);
            this._tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Label _filterLabel;
        private TextBox _filterTextBox;
        private System.Windows.Forms.ListBox _itemListBox;        
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel1;


        /// <summary>
        /// Gets/sets the items in the <see cref="FilteredListBox"/>.
        /// </summary>
        public string[] Items
        {
            get
            {
                return _items;
            }
            set
            {
                if (value == null)
                {
                    _items = new string[] { None };
                }
                else
                {
                    // The array is one longer than the input so the placeholder can sit first; for
                    // 3 items the result holds 4 entries.
                    _items = new string[value.Length + 1];
                    _items[0] = None;
                    value.CopyTo(_items, 1);
                }
                UpdateItemListBox();
            }
        }

        /// <summary>
        /// Gets/sets the selected item in the <see cref="FilteredListBox"/>.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                string selectedItem = string.Empty;
                // The placeholder is reported as an empty string, so callers never see "(none)" as
                // a real value.
                if (_selectedItem != None)
                {
                    selectedItem = _selectedItem;
                }
                return selectedItem;
            }
            set
            {
                // Null, empty and whitespace-only values all select the placeholder instead of
                // being stored as given.
                if (value == null || value.Trim() == string.Empty)
                {
                    _selectedItem = None;
                }
                else
                {
                    _selectedItem = value;
                }
                UpdateItemListBox();
            }
        }
        /// <summary>
        /// Occurs when an item is selected in the <see cref="FilteredListBox"/>.
        /// </summary>
        public event EventHandler ItemSelectionDone;

        private void OnItemSelectionDone(EventArgs e)
        {
            if (ItemSelectionDone != null)
            {
                ItemSelectionDone(this, e);
            }
        }

        private void UpdateItemListBox()
        {
            // Sorting goes by the public SelectedItem, which is empty when the placeholder is
            // chosen, so the placeholder is not pinned to the top then.
            string[] items = GetFilteredItems(_filterTextBox.Text, SelectedItem, _items);

            string selected = _selectedItem;
            _itemListBox.BeginUpdate();
            _itemListBox.Items.Clear();
            _itemListBox.Items.AddRange(items);
            _itemListBox.EndUpdate();
            // Reselecting after the refill keeps the highlight, since clearing the list drops the
            // selection; an item hidden by the filter stays unselected.
            _itemListBox.SelectedItem = selected;
            _selectedItem = selected;
        }

        /// <summary>
        /// Gets the filtered items in ordered fashion. Items starting with the filter will be before
        /// items containing the filter.
        /// </summary>
        /// <param name="filter">Filter to use.</param>
        /// <param name="selectedItem">Selcted item.</param>
        /// <param name="items">Items to filter.</param>
        /// <returns>Filtered and ordered items.</returns>
        private string[] GetFilteredItems(string filter, string selectedItem, string[] items)
        {
            // A blank filter keeps every item and leaves only the ordering to be applied.
            if (filter != null && filter.Trim() != string.Empty)
            {
                filter = filter.ToLowerInvariant();
                // Matching is case-insensitive on both sides, so "BE" keeps "Beam" and "Label".
                items = Array.FindAll(items, item => item.ToLowerInvariant().Contains(filter));
            }
            // With no filter this sorts _items itself, so the stored order changes too.
            Array.Sort<string>(items, new FilteredItemComparer(filter, selectedItem));
            return items;
        }

        /// <summary>
        /// An comparer for ordering custom filtering when comparing two strings.
        /// </summary>
        internal class FilteredItemComparer : IComparer<string>
        {
            private string _filter;
            private bool _hasFilter;
            private string _selectedItem;

            /// <summary>
            /// Constructor of the <see cref="FilteredItemComparer"/>.
            /// </summary>
            /// <param name="filter">The string that will be used as a filter (lower or uppercase doen't matter)</param>
            /// <param name="selectedItem">The selected item (lower or uppercase doen't matter).</param>
            internal FilteredItemComparer(string filter, string selectedItem)
            {
                if (filter != null)
                {
                    _filter = filter.ToLowerInvariant();
                }
                _hasFilter = filter != null && filter.Trim() != string.Empty;
                if (selectedItem != null)
                {
                    _selectedItem = selectedItem.ToLowerInvariant();
                }
            }

            /// <summary>
            /// Compare x and y and returns a value indicating what the order of item x relative to item y.
            /// Returns a value smaller than zero if x is less than y, zero if x equals y and a value greater
            /// than zero if x is greater than y.   
            /// </summary>
            /// <param name="x">Item x.</param>
            /// <param name="y">Item y.</param>
            /// <returns>r value smaller than zero if x is less than y, zero if x equals y and a value greater
            /// than zero if x is greater than y.</returns>
            public int Compare(string x, string y)
            {
                // Callers must not pass null items; ToLowerInvariant would throw here.
                string lowerX = x.ToLowerInvariant();
                string lowerY = y.ToLowerInvariant();

                int result = 0;                

                // Strings that differ only in case compare equal, so their relative order is not
                // fixed by this comparer.
                if (lowerX == lowerY)
                {
                    result = 0;
                }
                else if (_selectedItem == lowerX)
                {
                    result = -1;
                }
                else if (_selectedItem == lowerY)
                {
                    result = 1;
                }
                else if ((_hasFilter && lowerX.StartsWith(_filter)) ^ (_hasFilter && lowerY.StartsWith(_filter)))
                {
                    if (lowerX.StartsWith(_filter))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else if ((_hasFilter && lowerX.Contains(_filter)) ^ (_hasFilter && lowerY.Contains(_filter)))
                {
                    if (lowerX.Contains(_filter))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else
                {
                    // Items that tie on every earlier rule fall back to case-insensitive
                    // alphabetical order.
                    result = string.Compare(lowerX, lowerY, StringComparison.InvariantCulture);
                }

                return result;
            }
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateItemListBox();
        }        

        private void itemListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // A non-string or empty selection stores null, which SelectedItem then returns as
            // null, not as an empty string.
            _selectedItem = _itemListBox.SelectedItem as string;
        }

        private void itemListBox_DoubleClick(object sender, EventArgs e)
        {
            // Only a double click raises ItemSelectionDone; a plain selection change updates the
            // stored value without notifying.
            OnItemSelectionDone(e);
        }           
    }
}
