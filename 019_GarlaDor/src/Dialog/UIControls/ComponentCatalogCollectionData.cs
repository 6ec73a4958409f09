/*
 * Keeps one shared, process-wide list of component items, each paired with a "|"-joined text of
 * collection names, and answers filtered queries over it. AddItem rejects a second item with the
 * same number and name. AddCollection only tags an item that is already in the list, so items must
 * be added before their collections. The queries copy matching items into new lists, filtered by
 * collection name, name text or number range, and ClearItems empties the shared list for a fresh
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Tekla.Technology.Akit;
using GarlaDor.Catalogs;
using System.Text.RegularExpressions;

namespace GarlaDor.Dialog.UIControls
{
    class ComponentCatalogCollectionData
    {
        ComponentItem item;

        /// <summary>
        /// Collection names joined by "|" and empty until the first one is added: adding "A" and
        /// then "B" gives "A|B".
        /// </summary>
        string collections = string.Empty;

        internal ComponentCatalogCollectionData(ComponentItem newItem)
        {
            item = newItem;
        }

        internal ComponentItem Item
        {
            get { return item; }
        }

        internal string Collections
        {
            get { return collections; }
        }

        /// <summary>
        /// Skips a name that is already present, so adding "A" to "A|B" leaves it unchanged.
        /// Splitting the empty text yields one empty element, so an empty name is never appended
        /// while the text is still empty.
        /// </summary>
        internal void AddToCollection(string newCollection)
        {
            if (!collections.Split('|').Contains(newCollection))
            {
                // The first name goes in without a separator, so the text never starts with "|".
                if (collections.Length == 0)
                {
                    collections = collections.Insert(collections.Length, newCollection);
                    return;
                }

                collections = collections.Insert(collections.Length, "|" + newCollection);
            }
        }
    }

    static class ComponentCatalogCollectionDataSource
    {
        /// <summary>
        /// The single store that every method below reads or changes; it is created once, by the
        /// static constructor.
        /// </summary>
        private static BindingList<ComponentCatalogCollectionData> componentCatalogCollectionItems;

        static ComponentCatalogCollectionDataSource()
        {
            componentCatalogCollectionItems = new BindingList<ComponentCatalogCollectionData>();
        }

        internal static bool AddItem(ComponentItem item)
        {
            bool added = false;

            // check that item is not null
            if (item != null)
            {
                // check that there isn't already number and name
                List<ComponentCatalogCollectionData> filteredList = componentCatalogCollectionItems.
                Where(cust => cust.Item.Number == item.Number &&
                cust.Item.Name.Equals(item.Name)).ToList();

                // Duplicates are matched on number and name together, so a repeated number with a
                // different name is still added.
                if (filteredList.Count == 0)
                {
                    int itemCountBeforeAdd = componentCatalogCollectionItems.Count;
                    ComponentCatalogCollectionData itemToAdd = new ComponentCatalogCollectionData(item);
                    componentCatalogCollectionItems.Add(itemToAdd);

                    // True only when the list grew by exactly one, so a null or duplicate item
                    // returns false.
                    if (componentCatalogCollectionItems.Count == (itemCountBeforeAdd + 1))
                    {
                        added = true;
                    }
                }
            }

            return added;
        }

        internal static void AddCollection(int number, string name, string newCollection)
        {
            List<ComponentCatalogCollectionData> filteredList = null;
            // A negative number must also match the UI name, while zero or above matches on number
            // alone.
            if (number < 0)
            {
                filteredList = componentCatalogCollectionItems.
                Where(cust => cust.Item.Number == number &&
                cust.Item.UIName.Equals(name)).ToList();
            }
            else
            {
                filteredList = componentCatalogCollectionItems.
                Where(cust => cust.Item.Number == number).ToList();
            }

            // With zero matches, or several, nothing is tagged and no error is raised.
            if (filteredList.Count == 1)
            {
                filteredList[0].AddToCollection(newCollection);
            }
        }

        /// <summary>
        /// Matches on UI name only, with the same exactly-one rule as the numbered overload.
        /// </summary>
        internal static void AddCollection(string uiName, string newCollection)
        {
            List<ComponentCatalogCollectionData> filteredList = null;

            filteredList = componentCatalogCollectionItems.
            Where(cust => cust.Item.UIName.Equals(uiName)).ToList();

            if (filteredList.Count == 1)
            {
                filteredList[0].AddToCollection(newCollection);
            }
        }

        internal static void ClearItems()
        {
            componentCatalogCollectionItems.Clear();
        }

        internal static List<ComponentItem> GetComponentItems(string collectionName)
        {
            List<ComponentItem> items = new List<ComponentItem>();

            if (collectionName != null)
            {
                // A match is a whole name within the joined "|" text, not a lookup in a separate list.
                List<ComponentCatalogCollectionData> filteredList = componentCatalogCollectionItems.
                    Where(cust => cust.Collections.Length > 0 && cust.Collections.Split('|').Contains(collectionName)).ToList<ComponentCatalogCollectionData>();

                foreach (ComponentCatalogCollectionData item in filteredList)
                {
                    items.Add(item.Item);
                }
            }

            return items;
        }

        internal static List<ComponentItem> GetComponentItemsContainingText(string searchText)
        {
            List<ComponentItem> items = new List<ComponentItem>();

            if (searchText != null)
            {
                // Escaping makes characters such as "." literal. Because \w* may match nothing,
                // this acts as a case-insensitive substring test: "bolt" matches "Anchor Bolt",
                // and an empty search text matches every item.
                Regex wordRegex = new Regex(Regex.Escape(searchText) + @"\w*", RegexOptions.IgnoreCase);

                List<ComponentCatalogCollectionData> filteredList = componentCatalogCollectionItems.
                    Where(cust => wordRegex.IsMatch(cust.Item.UIName)).ToList();

                foreach (ComponentCatalogCollectionData item in filteredList)
                {
                    items.Add(item.Item);
                }
            }

            return items;
        }

        internal static List<ComponentItem> GetAllPluginItems()
        {
            List<ComponentItem> items = new List<ComponentItem>();

            // Takes numbers below -1, so -1 itself belongs only to the query below.
            List<ComponentCatalogCollectionData> filteredList = componentCatalogCollectionItems.
                Where(cust => cust.Item.Number < -1).ToList();

            foreach (ComponentCatalogCollectionData item in filteredList)
            {
                items.Add(item.Item);
            }

            return items;
        }

        internal static List<ComponentItem> GetAllCustomComponentItems()
        {
            List<ComponentItem> items = new List<ComponentItem>();

            // Takes exactly -1; numbers of zero or above appear only in the collection, text and
            // all-items queries.
            List<ComponentCatalogCollectionData> filteredList = componentCatalogCollectionItems.
                Where(cust => cust.Item.Number == -1).ToList();

            foreach (ComponentCatalogCollectionData item in filteredList)
            {
                items.Add(item.Item);
            }

            return items;
        }

        /// <summary>
        /// Returns every item in insertion order, in a new list, so adding to or removing from the
        /// result leaves the store unchanged.
        /// </summary>
        internal static List<ComponentItem> GetAllComponentItems()
        {
            List<ComponentItem> items = new List<ComponentItem>();

                foreach (ComponentCatalogCollectionData item in componentCatalogCollectionItems)
                {
                    items.Add(item.Item);
                }
            

            return items;
        }
    }
}
