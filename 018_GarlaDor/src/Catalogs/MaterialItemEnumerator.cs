/*
 * Loads every material name and type from the catalog database through the delegate, page by page,
 * at construction, then walks them as a COM-visible IEnumerator. Names and Types are parallel
 * lists that share one index. A full MaterialItem is built only when Current is read: it fills in
 * the name and type, then asks the database for the rest through Select.
 */
using System;
using System.Collections;
using GarlaDor.CatalogInternal;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// The enumeration of material catalog.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CC8B21EC-E25C-461B-8879-7199A840469B")]
    public sealed class MaterialItemEnumerator : IEnumerator
    {
        /// <summary>
        /// This is only the starting capacity of the lists, and they grow if there are more
        /// materials.
        /// </summary>
        internal static readonly int MATERIAL_ENUM_SIZE = 500;

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Gets the current item in enumerator.
        /// </summary>
        public MaterialItem Current
        {
            get
            {
                if (this.CurrentItemIndex >= 0 && this.CurrentItemIndex < this.Names.Count)
                {
                    if (this.CurrentSelected == null)
                    {
                        // The result of Select is not checked, so if the lookup fails the item
                        // keeps only the name and type set here. The item stays cached until
                        // MoveNext or Reset.
                        this.CurrentSelected = this.SelectMaterialItem(CurrentItemIndex);
                        this.CurrentSelected.Select();
                    }
                }
                return this.CurrentSelected;
            }
        }

        internal MaterialItemEnumerator()
        {
            dotcatMaterialItemEnumerator_t enumerator = new dotcatMaterialItemEnumerator_t();
            GetMaterialsFromDB(ref enumerator);
        }

		private ArrayList Names = new ArrayList(MATERIAL_ENUM_SIZE);
		private ArrayList Types = new ArrayList(MATERIAL_ENUM_SIZE);

        private MaterialItem CurrentSelected = null;

        private int CurrentItemIndex = -1;

        /// <summary>
        /// Moves to the next item in enumerator.
        /// </summary>
        public bool MoveNext()
        {
            var RetVal = true;

            this.CurrentItemIndex++;
            this.CurrentSelected = null;

            if (this.CurrentItemIndex >= this.Names.Count)
            {
                RetVal = false;
            }

            return RetVal;
        }

        /// <summary>
        /// Resets the enumerator.
        /// </summary>
        public void Reset()
        {
            this.CurrentSelected = null;
            this.CurrentItemIndex = -1;
        }

        /// <summary>
        /// Gets the number of items in material item enumerator.
        /// </summary>
        public int GetSize()
        {
            return this.Names.Count;
        }

        private MaterialItem SelectMaterialItem(int CurrentItemIndex)
        {
            MaterialItem retval = new MaterialItem();

            retval.MaterialName = Names[CurrentItemIndex] as string;
            retval.Type = (MaterialItem.MaterialItemTypeEnum)Types[CurrentItemIndex];

            return retval;
        }

        private bool GetMaterialsFromDB(ref dotcatMaterialItemEnumerator_t MaterialEnumerator)
        {
            bool retval = false;
            MaterialEnumerator.IndexToStart = 0;
            // The client id from CatalogHandler is sent with every page request.
            MaterialEnumerator.ClientId = CatalogHandler.GetClientId();
            ICDelegate Delegate = DelegateProxy.Delegate;

            // Pages are read in a loop. It returns true when a page reports no items left, and
            // false if a delegate call fails first; pages already added are kept either way.
            while (Delegate.ExportEnumerateMaterials(ref MaterialEnumerator) > 0)
            {
                for (int i = 0; i < MaterialEnumerator.nMaterialItems; i++)
                {
                    Names.Add(MaterialEnumerator.aMaterialItemNames[i].aName);
                    Types.Add((MaterialItem.MaterialItemTypeEnum)MaterialEnumerator.aMaterialItemTypes[i]);
                    // IndexToStart moves forward once per received item, so the next call asks for
                    // the page after the last name already stored.
                    MaterialEnumerator.IndexToStart = MaterialEnumerator.IndexToStart + 1;                                                  
                }

                if (MaterialEnumerator.MoreMaterialItemsLeft <= 0)
                {
                    retval = true;
                    break;
                }
            }
            return retval;
        }
    }
}
