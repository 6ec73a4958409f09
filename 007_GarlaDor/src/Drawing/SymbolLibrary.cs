using System;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Provides access to the public properties of the symbol libraries set in Set Environment dialog > GUI tab.
    /// </summary>
    [Serializable]
    public static class SymbolLibrary
    {
        private static StringList _SymbolLibraries = null;

        /// <summary>
        /// Returns the list of symbol libraries.
        /// </summary>
        public static StringList GetSymbolLibraries()
        {
            // The list is fetched once and cached in a static field for the life of the process.
            // Later calls return the same instance until a forced refresh.
            if (_SymbolLibraries == null)
            {
                FetchSymbolLibraries();
            }
            return _SymbolLibraries;
        }

        /// <summary>
        /// Returns the list of symbol libraries.       
        /// </summary>
        /// <param name="forceRefresh">Pass it as true if you want to refresh the symbol libraries.</param>
        public static StringList GetSymbolLibraries(bool forceRefresh)
        {
            if (forceRefresh || _SymbolLibraries == null)
            {   
                FetchSymbolLibraries();
            }
            return _SymbolLibraries;
        }

        private static void FetchSymbolLibraries()
        {            
            // The load request is sent with only the client ID and the query type set. The library
            // names come back through the shared import list.
            dotGrSymbol_t symbolStruct;
            symbolStruct = new dotGrSymbol_t();
            symbolStruct.DrawingObject.DatabaseObject.ClientId = dotClientId_t.GetClientId();
            symbolStruct.DrawingObject.DatabaseObject.QueryType = QueryTypeEnum.LOAD_SYMBOL_LIBRARIES;
            DelegateProxy.Delegate.ExportSymbolHandler(ref symbolStruct);

            // The argument is an initial size for the list and does not limit how many libraries
            // can be imported.
            _SymbolLibraries = new StringList(30);
            ListExporter.ImportStringList(_SymbolLibraries);
        }
    }
}
