using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarlaDor.Catalogs;
using System.Collections;
using GarlaDor.Datatype;
using GarlaDor.Dialog.UIControls;

namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// A Bindable ComboBox control that populates the bolt standard collected from the catalog
    /// </summary>
    public class BoltCatalogStandard : ComboBox
    {
        /// <summary>
        /// Combobox that is linked to combobox item
        /// </summary>
        private BoltCatalogSize _LinkedBoltCatalogSize = new BoltCatalogSize();
        /// <summary>
        /// List to store bolt standard and bolt size
        /// </summary>
        private readonly Dictionary<string, List<Distance>> _BoltList = new Dictionary<string, List<Distance>>();
        /// <summary>
        /// Control that contains this user control
        /// </summary>
        private FormBase _ParentFormBase;
        /// <summary>
        /// Second property to make sure values loaded only once
        /// </summary>
        private bool _ValuesLoadedFromFile;

        /// <summary>
        /// Default constructor
        /// </summary>
        public BoltCatalogStandard() : base()
        {
            // Starts as true so the first standard selection, which comes from saved values, does
            // not overwrite the stored size with a default.
            ValuesLoadedFromFile = true;
        }
        /// <summary>
        /// Get or set the combbox to bind the bolt size
        /// </summary>
        public BoltCatalogSize LinkedBoltCatalogSize
        {
            get
            {
                return _LinkedBoltCatalogSize;
            }
            set
            {
                _LinkedBoltCatalogSize = value;
            }
        }
        /// <summary>
        /// Get the bolt dictionary that contains the items
        /// </summary>
        private Dictionary<string, List<Distance>> BoltList
        {
            get{return _BoltList;}
        }
        /// <summary>
        /// ParentFormBase
        /// </summary>
        private FormBase ParentFormBase
        {
            get { return _ParentFormBase; }
            set { _ParentFormBase = value; }
        }
        /// <summary>
        /// Check if the values already loaded
        /// </summary>
        private bool ValuesLoadedFromFile
        {
            get { return _ValuesLoadedFromFile; }
            set { _ValuesLoadedFromFile = value; }
        }
        /// <summary>
        /// Populate the combobox with bolt catalogs and standards
        /// </summary>
        private void PopulateControls()
        {
            // Items are cleared and refilled each time the control is created, but BoltList is not
            // cleared, so sizes from an earlier fill are appended again to existing standards.
            if (!(DesignMode)  &&  LinkedBoltCatalogSize != null)
            {
                Items.Clear();
                CatalogHandler CatalogHandler = new CatalogHandler();
                Form form = this.FindForm();
                // An application form needs a live catalog connection before reading bolt items; a
                // plugin form reads them without that check. ParentFormBase stays null otherwise,
                // which keeps the selection handlers from storing anything.
                if ((form is ApplicationFormBase && CatalogHandler.GetConnectionStatus()) || form is PluginFormBase)
                {
                    BoltItemEnumerator BoltItemEnumerator = CatalogHandler.GetBoltItems();
                    while (BoltItemEnumerator.MoveNext())
                    {
                        BoltItem BoltItem = BoltItemEnumerator.Current;
                        // Each standard gets one list, and the standards appear in the order they
                        // are first met in the catalog.
                        if (!(BoltList.ContainsKey(BoltItem.Standard)))
                        {

                            BoltList.Add(BoltItem.Standard, new List<Distance>());
                            if (Items.IndexOf(BoltItem.Standard) < 0)
                            {
                                Items.Add(BoltItem.Standard);
                            }
                        }
                        Distance BoltSize = new Distance(BoltItem.Size);
                        BoltList[BoltItem.Standard].Add(BoltSize);
                    }
                    ParentFormBase = form as FormBase;
                }
            }
        }
        /// <summary>
        /// Populate the bolt standards in the second control
        /// </summary>
        private void AddSizeValues()
        {
            // The previous size is kept so that it stays selected when the new standard also has
            // it; otherwise the first size of the new standard is stored.
            Distance CurrentSize = new Distance();
            if (LinkedBoltCatalogSize.SelectedItem != null)
            {
                CurrentSize = (Distance)LinkedBoltCatalogSize.SelectedItem;
            }
            LinkedBoltCatalogSize.Items.Clear();
            // Throws if no item is selected or if the selected text is not a key in BoltList.
            LinkedBoltCatalogSize.Items.AddRange(new ArrayList(BoltList[SelectedItem.ToString()]).ToArray());
            // A size is stored only after a user click has cleared the flag, and the flag is set
            // again afterwards, so one click leads to at most one size write.
            if (LinkedBoltCatalogSize.Items.Count > 0 && !ValuesLoadedFromFile)
            {
                if (LinkedBoltCatalogSize.Items.Contains(CurrentSize))
                {
                    ParentFormBase.SetAttributeValue(LinkedBoltCatalogSize, LinkedBoltCatalogSize.Items[LinkedBoltCatalogSize.Items.IndexOf(CurrentSize)]);
                }
                else
                {
                    ParentFormBase.SetAttributeValue(LinkedBoltCatalogSize, LinkedBoltCatalogSize.Items[0]);
                }
                ValuesLoadedFromFile = true;
            }
        }
        /// <summary>
        /// Populating the combo bpx
        /// </summary>
        protected override void OnCreateControl()
        {
            PopulateControls();
            base.OnCreateControl();
        }
        /// <summary>
        /// On selected index changed
        /// </summary>
        /// <param name="EventArgs"></param>
        protected override void OnSelectedIndexChanged(EventArgs EventArgs)
        {
            if (Items.Count > 0)
            {
                if (ParentFormBase != null)
                {
                    // The standard is stored before the size list is rebuilt, so the size logic
                    // always works from the new standard.
                    ParentFormBase.SetAttributeValue(this, Items[SelectedIndex]);
                    AddSizeValues();
                }
            }
            base.OnSelectedIndexChanged(EventArgs);
        }
        /// <summary>
        /// When the control is visible
        /// </summary>
        /// <param name="EventArgs"></param>
        protected override void OnParentVisibleChanged(EventArgs EventArgs)
        {
            // When no saved value has selected anything, the first standard is chosen by default.
            // The flag is set first so that the selection this triggers does not write a default
            // size.
            if (!(DesignMode) && SelectedIndex == -1 && Items.Count > 0 && ParentFormBase != null)
            {
                ValuesLoadedFromFile = true;
                SelectedIndex = 0;
                ParentFormBase.SetAttributeValue(this, Items[SelectedIndex]);
            }
            base.OnParentVisibleChanged(EventArgs);
        }
        /// <summary>
        /// On mouse click the control value is to lose properties
        /// </summary>
        /// <param name="EventArgs"></param>
        protected override void OnClick(EventArgs EventArgs)
        {
            // Marks the next selection change as a user choice, which allows AddSizeValues to
            // store a size.
            ValuesLoadedFromFile = false;
            base.OnClick(EventArgs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The linked size box is disposed together with this control, so it should not be
                // shared with another owner.
                LinkedBoltCatalogSize?.Dispose();
                LinkedBoltCatalogSize = null;
            }
            base.Dispose(disposing);
        }
    }
}
