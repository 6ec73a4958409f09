/*
 * Collects plug-in attribute values from the core into three tables keyed by name (int, double and
 * string) and answers lookups from them. Each GetVariables call fetches all three kinds again
 * through paged calls on the proxy delegate; one page holds up to 10 names and values. For each
 * name, the first value seen is kept. GetVariable checks ints, then doubles, then strings, and
 * falls back to DEFAULT_VALUE. dotPluginAttributesInt_t is the fixed-layout page used for int
 * attributes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace GarlaDor.Internal
{
    public class StructuresDataStorage : StructuresDataStorageBase
    {
        /// <summary>
        /// Returned, boxed as an int, for any name found in none of the three tables. It is a
        /// public static field that is not readonly, so assigning it affects every instance.
        /// </summary>
        public static int DEFAULT_VALUE = int.MinValue;

        // Need these because of some bug on the core we can sometimes get values later
        // and we don't want it to overwrite previously fetched value
        Hashtable IntValues = new Hashtable();
        Hashtable DoubleValues = new Hashtable();
        /// <summary>
        /// Nothing ever removes an entry, so the tables only grow and each value stays for the life
        /// of the instance.
        /// </summary>
        Hashtable StringValues = new Hashtable();

        public StructuresDataStorage()
        {
        }

        /// <summary>
        /// After the refetch, the requested names come first, then every string name not yet
        /// present. Int and double names appear only when requested. For names {"A"}, with A an int
        /// 5 and strings {"S"}, the result is {A:5, S:its value}. A name repeated in the arguments
        /// makes Hashtable.Add throw.
        /// </summary>
        public override IDictionary GetVariables(params string[] names)
        {
            var vars = new Hashtable();

            // Fetch all variables again
            FetchIntVariables();
            FetchDoubleVariables();
            FetchStringVariables();

            foreach (var name in names)
            {
                // A requested name that is unknown still gets an entry, holding DEFAULT_VALUE.
                vars.Add(name, GetVariable(name));
            }

            var allStrings = new ArrayList();
            allStrings.AddRange(StringValues.Keys);
            foreach (string name in allStrings)
            {
                if (!vars.ContainsKey(name))
                {
                    vars.Add(name, GetVariable(name));
                }
            }

            return vars;
        }

        public IDictionary GetVariables()
        {
            var vars = new Hashtable();

            var names = new ArrayList();

            // Fetch all variables again
            FetchIntVariables();
            FetchDoubleVariables();
            FetchStringVariables();

            // The keys are copied into one list, which is walked after all fetching is done.
            names.AddRange(IntValues.Keys);
            names.AddRange(DoubleValues.Keys);
            names.AddRange(StringValues.Keys);

            foreach (var name in names)
            {
                vars.Add(name, GetVariable((string)name));
            }

            return vars;
        }

        /// <summary>
        /// The order of checks decides the type: a name present as both int and string returns the
        /// int.
        /// </summary>
        public override object GetVariable(string name)
        {
            object val = null;
            if (IntValues.ContainsKey(name))
            {
                val = IntValues[name];
            }
            else if (DoubleValues.ContainsKey(name))
            {
                val = DoubleValues[name];
            }
            else if (StringValues.ContainsKey(name))
            {
                val = StringValues[name];
            }
            else
            {
                val = DEFAULT_VALUE;
            }
            return val;
        }

        private string GetName(ref dotPluginAttributesInt_t Attributes, int Index)
        {
            string pValueName = "";
            // Indexes 0 to 9 map to the ten name fields; any other index falls through and returns
            // an empty string.
            switch (Index)
            {
                case 0:
                    pValueName = Attributes.aName0;
                    break;
                case 1:
                    pValueName = Attributes.aName1;
                    break;
                case 2:
                    pValueName = Attributes.aName2;
                    break;
                case 3:
                    pValueName = Attributes.aName3;
                    break;
                case 4:
                    pValueName = Attributes.aName4;
                    break;
                case 5:
                    pValueName = Attributes.aName5;
                    break;
                case 6:
                    pValueName = Attributes.aName6;
                    break;
                case 7:
                    pValueName = Attributes.aName7;
                    break;
                case 8:
                    pValueName = Attributes.aName8;
                    break;
                case 9:
                    pValueName = Attributes.aName9;
                    break;
            }
            return pValueName;
        }

        private string GetName(ref dotPluginAttributesDouble_t Attributes,
            int Index)
        {
            string pValueName = "";
            switch (Index)
            {
                case 0:
                    pValueName = Attributes.aName0;
                    break;
                case 1:
                    pValueName = Attributes.aName1;
                    break;
                case 2:
                    pValueName = Attributes.aName2;
                    break;
                case 3:
                    pValueName = Attributes.aName3;
                    break;
                case 4:
                    pValueName = Attributes.aName4;
                    break;
                case 5:
                    pValueName = Attributes.aName5;
                    break;
                case 6:
                    pValueName = Attributes.aName6;
                    break;
                case 7:
                    pValueName = Attributes.aName7;
                    break;
                case 8:
                    pValueName = Attributes.aName8;
                    break;
                case 9:
                    pValueName = Attributes.aName9;
                    break;
            }
            return pValueName;
        }

        private string GetName(ref dotPluginAttributesString_t Attributes, int Index)
        {
            string pValueName = "";
            switch (Index)
            {
                case 0:
                    pValueName = Attributes.aName0;
                    break;
                case 1:
                    pValueName = Attributes.aName1;
                    break;
                case 2:
                    pValueName = Attributes.aName2;
                    break;
                case 3:
                    pValueName = Attributes.aName3;
                    break;
                case 4:
                    pValueName = Attributes.aName4;
                    break;
                case 5:
                    pValueName = Attributes.aName5;
                    break;
                case 6:
                    pValueName = Attributes.aName6;
                    break;
                case 7:
                    pValueName = Attributes.aName7;
                    break;
                case 8:
                    pValueName = Attributes.aName8;
                    break;
                case 9:
                    pValueName = Attributes.aName9;
                    break;
            }
            return pValueName;
        }

        //! Private functions
        private string GetValue(ref dotPluginAttributesString_t Attributes, int Index)
        {
            // Same index mapping as GetName, applied to the value fields; an index outside 0 to 9
            // returns an empty string.
            string pValue = "";
            switch (Index)
            {
                case 0:
                    pValue = Attributes.aValue0;
                    break;
                case 1:
                    pValue = Attributes.aValue1;
                    break;
                case 2:
                    pValue = Attributes.aValue2;
                    break;
                case 3:
                    pValue = Attributes.aValue3;
                    break;
                case 4:
                    pValue = Attributes.aValue4;
                    break;
                case 5:
                    pValue = Attributes.aValue5;
                    break;
                case 6:
                    pValue = Attributes.aValue6;
                    break;
                case 7:
                    pValue = Attributes.aValue7;
                    break;
                case 8:
                    pValue = Attributes.aValue8;
                    break;
                case 9:
                    pValue = Attributes.aValue9;
                    break;
            }
            return pValue;
        }

        /// <summary>
        /// Paged read: the first call fills att. While MoreObjectsLeft is positive, the items in
        /// the page are read, nObjectToStart grows by one per item and goes back with the next
        /// call. With 23 attributes in pages of 10, 10 and 3, the loop runs twice, the value sent
        /// with the third call is 20, and the final loop reads the last 3.
        /// </summary>
        private void FetchIntVariables()
        {
            var att = new dotPluginAttributesInt_t(10);

            var manager = GarlaDor.PluginsInternal.DelegateProxy.Delegate;


            var rc = manager.ExportGetPluginIntAttributes(ref att);
            // A return code of zero or less means nothing is read and the tables stay unchanged;
            // the return codes of the later page calls are not checked.
            if (rc > 0)
            {
                while (att.MoreObjectsLeft > 0)
                {
                    for (var i = 0; i < att.NumItems; i++)
                    {
                        att.nObjectToStart++;
                        // A name already in the table keeps its old value; this is what stops
                        // later fetches from overwriting it.
                        if (!IntValues.ContainsKey(GetName(ref att, i)))
                            IntValues.Add(GetName(ref att, i), att.Values[i]);
                    }
                    // This is cleared before each call, so the loop ends unless that call sets it
                    // again.
                    att.MoreObjectsLeft = 0;
                    manager.ExportGetPluginIntAttributes(ref att);
                }

                // Reads the last page, or the only page when MoreObjectsLeft was zero after the
                // first call.
                for (var i = 0; i < att.NumItems; i++)
                {
                    att.nObjectToStart++;
                    if (!IntValues.ContainsKey(GetName(ref att, i)))
                        IntValues.Add(GetName(ref att, i), att.Values[i]);
                }
            }
        }

        private void FetchDoubleVariables()
        {
            var att = new dotPluginAttributesDouble_t(10);

            var manager = GarlaDor.PluginsInternal.DelegateProxy.Delegate;


            // Same paging as FetchIntVariables, but filling DoubleValues from the double page
            // struct.
            var rc = manager.ExportGetPluginDoubleAttributes(ref att);
            if (rc > 0)
            {
                while (att.MoreObjectsLeft > 0)
                {
                    for (var i = 0; i < att.NumItems; i++)
                    {
                        att.nObjectToStart++;
                        if (!DoubleValues.ContainsKey(GetName(ref att, i)))
                            DoubleValues.Add(GetName(ref att, i), att.Values[i]);
                    }
                    att.MoreObjectsLeft = 0;
                    manager.ExportGetPluginDoubleAttributes(ref att);
                }

                for (var i = 0; i < att.NumItems; i++)
                {
                    att.nObjectToStart++;
                    if (!DoubleValues.ContainsKey(GetName(ref att, i)))
                        DoubleValues.Add(GetName(ref att, i), att.Values[i]);
                }
            }
        }

        private void FetchStringVariables()
        {
            var att = new dotPluginAttributesString_t(10);

            var manager = GarlaDor.PluginsInternal.DelegateProxy.Delegate;


            // Same paging again, except that both names and values are read out of fixed fields
            // through GetName and GetValue.
            var rc = manager.ExportGetPluginStringAttributes(ref att);
            if (rc > 0)
            {
                while (att.MoreObjectsLeft > 0)
                {
                    for (var i = 0; i < att.NumItems; i++)
                    {
                        att.nObjectToStart++;
                        if (!StringValues.ContainsKey(GetName(ref att, i)))
                            StringValues.Add(GetName(ref att, i), GetValue(ref att, i));
                    }
                    att.MoreObjectsLeft = 0;
                    manager.ExportGetPluginStringAttributes(ref att);
                }

                for (var i = 0; i < att.NumItems; i++)
                {
                    att.nObjectToStart++;
                    if (!StringValues.ContainsKey(GetName(ref att, i)))
                        StringValues.Add(GetName(ref att, i), GetValue(ref att, i));
                }
            }
        }
    }

    /// <summary>
    /// Fixed layout for one page: three counters, then 10 ints inline, then ten inline names of 80
    /// characters each, kept as separate fields because ByValTStr applies to one string field at a
    /// time.
    /// </summary>
    [Serializable()]
    public struct dotPluginAttributesInt_t
    {
        public int MoreObjectsLeft;
        public int nObjectToStart;
        public int NumItems;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public int[] Values;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName0;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName9;
        
        /// <summary>
        /// Size gives Values its length; the callers here pass 10, which matches SizeConst. The
        /// names start as empty strings, so GetName returns "" rather than null for slots never
        /// filled.
        /// </summary>
        public dotPluginAttributesInt_t(int Size)
        {
            MoreObjectsLeft = 0;
            nObjectToStart = 0;
            NumItems = 0;

            aName0 = "";
            aName1 = "";
            aName2 = "";
            aName3 = "";
            aName4 = "";
            aName5 = "";
            aName6 = "";
            aName7 = "";
            aName8 = "";
            aName9 = "";

            Values = new int[Size];
        }
    }


}
