/*
 * Loads the printer catalog from the database through the delegate, page by page, at construction,
 * and walks it as a COM-visible IEnumerator. Each printer's name, device, extension, print area
 * width and height go into five parallel lists at the same index. Current builds a PrinterItem
 * from those lists only when it is read, and caches it until MoveNext or Reset.
 */
using System;
using System.Collections;
using GarlaDor.CatalogInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Printer catalog enumerator class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("44C4908D-22F6-4986-9CC3-41191794581A")]
    public sealed class PrinterItemEnumerator : IEnumerator
    {
        /// <summary>
        /// This is only the starting capacity of each list, and the lists grow if more printers
        /// arrive.
        /// </summary>
        internal static readonly int PRINTER_ENUM_SIZE = 100;
        private ArrayList Names = new ArrayList(PRINTER_ENUM_SIZE);
        private ArrayList Devices = new ArrayList(PRINTER_ENUM_SIZE);
        private ArrayList Extensions = new ArrayList(PRINTER_ENUM_SIZE);
        private ArrayList PrintAreaWidths = new ArrayList(PRINTER_ENUM_SIZE);
        private ArrayList PrintAreaHeigths = new ArrayList(PRINTER_ENUM_SIZE);

        private PrinterItem CurrentSelected = null;
        private int CurrentItemIndex = -1;

        internal PrinterItemEnumerator()
        {
            dotcatPrinterItemEnumerator_t enumerator = new dotcatPrinterItemEnumerator_t();
            GetPrintersFromDB(ref enumerator);
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Gets the current item in printer enumerator.
        /// </summary>
        public PrinterItem Current
        {
            get
            {
                // Before the first MoveNext or after the end this returns null, because MoveNext
                // and Reset always clear the cached item.
                if (CurrentItemIndex >= 0 && CurrentItemIndex < Names.Count)
                    if (CurrentSelected == null) CurrentSelected = SelectPrinterItem(CurrentItemIndex);
                return CurrentSelected;
            }
        }

        /// <summary>
        /// Moves to the next item in enumerator.
        /// </summary>
        public bool MoveNext()
        {
            bool retval = true;

            CurrentItemIndex++;
            CurrentSelected = null;

            // A false result leaves the index past the end, so Current returns null until Reset is
            // called.
            if (CurrentItemIndex >= Names.Count)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Resets the enumerator.
        /// </summary>
        public void Reset()
        {
            CurrentSelected = null;
            CurrentItemIndex = -1;
        }

        /// <summary>
        /// Gets the number of items in printer catalog enumerator
        /// </summary>
        public int GetSize()
        {
            return Names.Count;
        }

        private PrinterItem SelectPrinterItem(int CurrentItemIndex)
        {
            PrinterItem retval = new PrinterItem();

            retval.Name = Names[CurrentItemIndex] as string;
            retval.Device = Devices[CurrentItemIndex] as string;
            retval.Extension = Extensions[CurrentItemIndex] as string;
            // Widths and heights are held boxed in ArrayLists and are unboxed back to double here.
            retval.PrintAreaWidth = (double)PrintAreaWidths[CurrentItemIndex];
            retval.PrintAreaHeigth = (double)PrintAreaHeigths[CurrentItemIndex];

            return retval;
        }

        private bool GetPrintersFromDB(ref dotcatPrinterItemEnumerator_t PrinterEnumerator)
        {
            bool retval = false;
            PrinterEnumerator.IndexToStart = 0;
            PrinterEnumerator.ClientId = CatalogHandler.GetClientId();
            ICDelegate Delegate = DelegateProxy.Delegate;

            // Each page adds nPrinterItems entries to all five lists and moves IndexToStart past
            // them, so the next call resumes after the last printer stored. The loop ends with
            // true when no items are left, or with false when a delegate call fails; pages already
            // read are kept either way.
            while (Delegate.ExportEnumeratePrinters(ref PrinterEnumerator) > 0)
            {
                for (int i = 0; i < PrinterEnumerator.nPrinterItems; i++)
                {
                    Names.Add(PrinterEnumerator.aPrinterItemNames[i].aName);
                    Devices.Add(PrinterEnumerator.aPrinterItemDevices[i].aDevice);
                    Extensions.Add(PrinterEnumerator.aPrinterItemExtensions[i].aExtension);
                    PrintAreaWidths.Add(PrinterEnumerator.aPrinterItemWidths[i]);
                    PrintAreaHeigths.Add(PrinterEnumerator.aPrinterItemHeights[i]);
                    PrinterEnumerator.IndexToStart = PrinterEnumerator.IndexToStart + 1;
                }

                if (PrinterEnumerator.MorePrinterItemsLeft <= 0)
                {
                    retval = true;
                    break;
                }
            }
            return retval;
        }
    }
}
