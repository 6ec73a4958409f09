using System;
using System.Collections.Generic;
using GarlaDor.DrawingInternal;
using GarlaDor.Internal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Represents a PlugIn in Drawing Environment.
    /// </summary>
    [Serializable, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("0D6DE9B3-5DF6-490F-930C-732CFE05B9D5")]
    public sealed class Plugin : DrawingObject
    {
        /// <summary>
        /// Strings are stored in chunks of this many characters. The first chunk sits under the
        /// field name and later chunks under indexed names.
        /// </summary>
        private const int MaxStringLength = 79;

        private string _Name = "";
        private PluginPickerInput _Input = new PluginPickerInput();
        private static readonly object PluginQueue = new object();
        private Dictionary<string, Int32> LocalIntValues = new Dictionary<string, int>();
        private Dictionary<string, Double> LocalDoubleValues = new Dictionary<string, double>();
        private Dictionary<string, String> LocalStringValues = new Dictionary<string, string>();

        /// <summary>
        /// Gets and sets the name of the Plugin
        /// </summary>
        public String Name
        {
            get
            {
                return _Name;
            }
            internal set
            {
                // Renaming the plugin discards the cached attributes, because they belong to the
                // previous plugin's field set. Assigning the same name keeps them.
                if (_Name != value)
                {
                    LocalIntValues = new Dictionary<string, Int32>();
                    LocalDoubleValues = new Dictionary<string, Double>();
                    LocalStringValues = new Dictionary<string, string>();
                }
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the plugins picker input.
        /// </summary>
        internal PluginPickerInput Input
        {
            get
            {
                return _Input;
            }
            set
            {
                _Input = value;
            }
        }

        /// <summary>
        /// Compares the locat Plugin with one that is passed as an argument.
        /// </summary>
        /// <param name="ObjectToCompare">
        /// Plugin to compare with.
        /// </param>
        /// <returns>
        /// True if the names of the plugins are identical, false otherwise.
        /// </returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            // Equality compares only the names. Two plugins with the same name in different views
            // or with different attributes count as equal.
            bool result = true;
            Plugin foreignObject = ObjectToCompare as Plugin;

            if (foreignObject != null)
            {
                result = (this.Name == foreignObject.Name);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Initializes the type to PLUGIN and sets empty attributes.
        /// </summary>
        private void Initialize()
        {
            Type = ObjectTypes.PLUGIN;
            Attributes = new NoAttributes();
        }
        internal Plugin()
        {
            Initialize();
        }

        /// <summary>
        /// Creates a Plugin for the passed in view using the Pluginname that is passed in.
        /// </summary>
        /// <param name="View">
        /// View this Plugin belongs to.
        /// </param>
        /// <param name="Name">
        /// Name of the Plugin to use
        /// </param>
        public Plugin(ViewBase View, String Name)
            : this()
        {
            this.Name = Name;
            SetView(View);
        }

        public void SetPickerInput(PluginPickerInput Input)
        {
            _Input = Input;
        }


        private bool WaitInPluginQueue()
        {
            return PluginOperation.WaitInPluginQueue();
        }

        /// <summary>
        /// The export order is fixed at int keys, int values, double keys, double values, string
        /// keys, string values. ImportAllPluginAttributes reads back in the same order, so the two
        /// must change together.
        /// </summary>
        private bool ExportAllPluginAttributes()
        {
            bool success = true;
            success &= ListExporter.ExportStringList(new List<string>(LocalIntValues.Keys));
            success &= ListExporter.ExportIntList(new List<int>(LocalIntValues.Values));
            success &= ListExporter.ExportStringList(new List<string>(LocalDoubleValues.Keys));
            success &= ListExporter.ExportDoubleList(new List<double>(LocalDoubleValues.Values));
            success &= ListExporter.ExportStringList(new List<string>(LocalStringValues.Keys));
            success &= ListExporter.ExportStringList(new List<string>(LocalStringValues.Values));
            return success;
        }

        /// <summary>
        /// This reads the six lists in the order ExportAllPluginAttributes writes them. Each call
        /// replaces the whole cache for its type.
        /// </summary>
        private void ImportAllPluginAttributes()
        {
            List<string> intKeys = ListExporter.ImportStringList();
            List<int> intValues = ListExporter.ImportIntList();
            LocalIntValues = CreateDictionary(intKeys, intValues);

            List<string> doubleKeys = ListExporter.ImportStringList();
            List<double> doubleValues = ListExporter.ImportDoubleList();
            LocalDoubleValues = CreateDictionary(doubleKeys, doubleValues);

            List<string> stringKeys = ListExporter.ImportStringList();
            List<string> stringValues = ListExporter.ImportStringList();
            LocalStringValues = CreateDictionary(stringKeys, stringValues);
        }

        /// <summary>
        /// If the key and value counts differ, this returns an empty dictionary rather than pairing
        /// them partially. A duplicate key makes Add throw.
        /// </summary>
        private Dictionary<string, T> CreateDictionary<T>(List<string> Keys,List<T> Values)
        {
            Dictionary<string, T> DictionaryToReturn = new Dictionary<string, T>();
            if (Keys.Count == Values.Count)
            {
                for (int i = 0; i < Keys.Count; i++)
                {
                    DictionaryToReturn.Add(Keys[i], Values[i]);
                }
            }
            return DictionaryToReturn;
        }


        /// <summary>
        /// Every database query goes through here. The struct must be filled from this object
        /// before the minimal ID check, because the check reads the drawing, view and object
        /// identifiers from it.
        /// </summary>
        private bool DbOperation(QueryTypeEnum OperationType, string Filename = "", bool Applyvalues = false)
        {
            bool success = false;

            dotGrPlugin_t pluginStruct = new dotGrPlugin_t();
            pluginStruct.ToStruct(this);

            // The static lock lets only one thread at a time in this process export the lists,
            // wait in the queue, call the handler and import the lists back. This keeps the shared
            // export and import lists of different plugins from interleaving.
            lock (PluginQueue)
            {
            if (Exceptions.CheckMinimalExportValues(OperationType, pluginStruct.DrawingObject.DatabaseObject.DrawingIdentifier.ID, pluginStruct.DrawingObject.DatabaseObject.ViewIdentifier.ID, pluginStruct.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                pluginStruct.DrawingObject.DatabaseObject.QueryType = OperationType;
                success = true;

                // The picker input is exported only on insert. Select, modify and delete do not
                // resend it.
                if (OperationType == QueryTypeEnum.QUERY_INSERT)
                {
                    PluginPickerInputSerializer Serializer = new PluginPickerInputSerializer(Input);
                    success &= Serializer.Export();
                }
                // An attribute load with an empty filename fails here, before anything is sent.
                if (OperationType == QueryTypeEnum.ATTRIBUTES_LOAD)
                {
                    success &= (Filename.Length > 0);
                }
                // Only insert and update push the cached attribute values. Other operations leave
                // them to be refreshed by the import below.
                if (OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_UPDATE)
                {
                    success &= ExportAllPluginAttributes();
                }

                if (success == true)
                {

                    // The same lock is already held from before the exports; taking it again here
                    // is harmless.
                    lock (PluginQueue)
                    {
                        if (this.WaitInPluginQueue())
                        {

                            ReturnValuesEnum error = DelegateProxy.Delegate.ExportPluginHandler(ref pluginStruct, ref Filename, Applyvalues);

                            if (error == ReturnValuesEnum.DOT_GR_SUCCESS)
                            {
                                // The handler is called a second time to wait in the queue after a
                                // successful call. Its result is ignored here.
                                this.WaitInPluginQueue();

                                if (OperationType == QueryTypeEnum.ATTRIBUTES_LOAD)
                                {
                                    this.Attributes.AttributeFilename = Filename;
                                }

                                // get inserted plugin id
                                if (OperationType == QueryTypeEnum.QUERY_INSERT)
                                {
                                    // Insert does not return the new ID. The identifier is cleared
                                    // and the plugin is selected again by name to read it back. An
                                    // invalid picker input reported at that point is thrown rather
                                    // than returned as false.
                                    pluginStruct.DrawingObject.DatabaseObject.Identifier = new dotIdentifier_t();
                                    pluginStruct.DrawingObject.DatabaseObject.QueryType = QueryTypeEnum.QUERY_SELECT;
                                    pluginStruct.Name = Name;
                                    error = DelegateProxy.Delegate.ExportPluginHandler(ref pluginStruct, ref Filename, Applyvalues);
                                    if (error != ReturnValuesEnum.DOT_GR_SUCCESS)
                                    {
                                        if (error == ReturnValuesEnum.DOT_GR_ERROR_INVALID_PICKER_INPUT)
                                        {
                                            throw new InvalidPluginPickerInputException();
                                        }
                                        success = false;
                                    }
                                }

                                if (success == true)
                                {
                                    // The object is refreshed from the struct only after every
                                    // step has succeeded. A failed call leaves its fields and
                                    // cache unchanged.
                                    pluginStruct.FromStruct(this);

                                    
                                    //Retrive All plugin attributes in case there is a read operation.
                                    if (OperationType != QueryTypeEnum.QUERY_DELETE)
                                    {
                                        // Delete is skipped here. Every other operation, including
                                        // attribute load and retrieve, replaces the local
                                        // attribute cache with the values read back.
                                        ImportAllPluginAttributes();
                                    }
                                }
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        else
                        {
                            success = false;
                        }
                    }
                }
            }
            }
            return success;
        }

        /// <summary>
        /// Deletes the plugin that is referenced by this object from the database.
        /// </summary>
        /// <returns>
        /// True if the operation was successful, false otherwise.
        /// </returns>
        public override bool Delete()
        {
            return (DbOperation(QueryTypeEnum.QUERY_DELETE));
        }

        /// <summary>
        /// Selects the Plugin from the database.
        /// </summary>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        public override bool Select()
        {
            return (DbOperation(QueryTypeEnum.QUERY_SELECT));
        }

        /// <summary>
        /// Modifys the Plugin in the database.
        /// </summary>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        public override bool Modify()
        {
            return (DbOperation(QueryTypeEnum.QUERY_UPDATE));
        }

        /// <summary>
        /// Inserts the Plugin for the view in the database.
        /// </summary>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        public override bool Insert()
        {
            return (DbOperation(QueryTypeEnum.QUERY_INSERT));
        }

        /// <summary>
        /// This fetches the plugin's dialog fields into the local cache. Setting attributes relies
        /// on it to learn which names and types exist.
        /// </summary>
        private bool RetrievePluginDialogAttributes()
        {
            return (DbOperation(QueryTypeEnum.RETRIEVE_ATTRIBUTES));
        }

        /// <summary>
        /// Fills the attributes with new values using the filename (with the extension).
        /// Warning: not recommended to use it if you don't know what you are doing.
        /// </summary>
        /// <param name="Filename">
        /// The filename (only the filename with the extension).
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool ApplyStandardValues(String Filename)
        {
            return (DbOperation(QueryTypeEnum.ATTRIBUTES_LOAD, Filename, true));
        }


        /// <summary>
        /// Loads the attributes with new values using the filename (with the extension).
        /// </summary>
        /// <param name="Filename">
        /// The filename (only the filename with the extension).
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool LoadStandardValues(String Filename)
        {
            // The retrieve runs only if the load succeeds, and it reloads the cache with the
            // loaded values.
            return (DbOperation(QueryTypeEnum.ATTRIBUTES_LOAD, Filename) &&
                        RetrievePluginDialogAttributes());
        }

        /// <summary>
        /// Tries to set a plugin attribute value as int with fieldName <paramref name="FieldName"/> to value <paramref name="fieldValue"/>.
        /// </summary>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool TrySetAttribute(string FieldName, int fieldValue)
        {
            // The Try wrappers turn any exception, including an unknown field or a type mismatch,
            // into false.
            try
            {
                SetAttribute(FieldName, fieldValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }

        /// <summary>
        /// Tries to set a plugin attribute value as string with fieldName <paramref name="FieldName"/> to value <paramref name="fieldValue"/>.
        /// </summary>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool TrySetAttribute(string FieldName, string fieldValue)
        {
            try
            {
                SetAttribute(FieldName, fieldValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Tries to set a plugin attribute value as double with fieldName <paramref name="FieldName"/> to value <paramref name="fieldValue"/>.
        /// </summary>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool TrySetAttribute(string FieldName, double fieldValue)
        {
            try
            {
                SetAttribute(FieldName, fieldValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Sets a plugin attribute value as int with fieldName <paramref name="FieldName"/> to value <paramref name="fieldValue"/>.
        /// </summary>
        /// <exception cref="CannotSetAttributeForPluginDueToIncorrectTypeException">
        /// Throws if the plugin field type is different from the passed in field value.
        /// </exception>
        /// <exception cref="CannotSetAttributeForPluginDueToInexistantFieldException">
        /// Throws if the field name is not valid (i.e. does not exist).
        /// </exception>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        public void SetAttribute(string FieldName, int fieldValue)
        {
            SetAttribute<int>(FieldName, fieldValue);
        }

        /// <summary>
        /// Sets a plugin attribute value as double with fieldName <paramref name="FieldName"/> to value <paramref name="fieldValue"/>.
        /// </summary>
        /// <exception cref="CannotSetAttributeForPluginDueToIncorrectTypeException">
        /// Throws if the plugin field type is different from the passed in field value.
        /// </exception>
        /// <exception cref="CannotSetAttributeForPluginDueToInexistantFieldException">
        /// Throws if the field name is not valid (i.e. does not exist).
        /// </exception>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        public void SetAttribute(string FieldName, double fieldValue)
        {
            SetAttribute<double>(FieldName, fieldValue);
        }
        /// <summary>
        /// Sets a plugin attribute value as string with fieldName <paramref name="FieldName"/> to value <paramref name="fieldValue"/>.
        /// </summary>
        /// <exception cref="CannotSetAttributeForPluginDueToIncorrectTypeException">
        /// Throws if the plugin field type is different from the passed in field value.
        /// </exception>
        /// <exception cref="CannotSetAttributeForPluginDueToInexistantFieldException">
        /// Throws if the field name is not valid (i.e. does not exist).
        /// </exception>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        public void SetAttribute(string FieldName, string fieldValue)
        {
            SetAttribute<string>(FieldName, fieldValue);            
        }

        /// <summary>
        /// When the cache is empty, the dialog field names are fetched first and all their values
        /// reset to sentinels. Without this, IsValidProperty would always return false and the call
        /// would throw.
        /// </summary>
        private void SetAttribute<T>(string FieldName, object fieldValue)
        {
            if (LocalDoubleValues.Count == 0 && LocalIntValues.Count == 0 && LocalStringValues.Count == 0)
            {
                RetrievePluginDialogAttributes();
                InitializeDialogAttributeValues();

            }    

            if (IsValidProperty(FieldName,typeof(T)))
            {
                SetUserPropertyByType(FieldName, fieldValue, typeof(T));
                return;
            }

            // This is reached only when IsValidProperty returns false, which happens when the
            // cache is still empty, for example after a failed retrieve.
            throw new CannotSetAttributeForPluginException("Maybe the plugin name or attribute type is incorrect.");
        }

        /// <summary>
        /// Values are reset to sentinels, int.MinValue or its double equivalent for numbers and
        /// empty for strings, while the field names are kept. A later export then sends real values
        /// only for fields set explicitly.
        /// </summary>
        private void InitializeDialogAttributeValues()
        {
            Dictionary<string, double> newLocalDoubleValues = new Dictionary<string, double>();
            
            foreach (var item in LocalDoubleValues.Keys)
            {
                newLocalDoubleValues.Add(item, -2147483648.0);
            }
            LocalDoubleValues = newLocalDoubleValues;

            Dictionary<string, int> newLocalIntValues = new Dictionary<string, int>();

            foreach (var item in LocalIntValues.Keys)
            {
                newLocalIntValues.Add(item, int.MinValue);
            }
            LocalIntValues = newLocalIntValues;

            Dictionary<string, string> newLocalStringValues = new Dictionary<string, string>();

            foreach (var item in LocalStringValues.Keys)
            {
                newLocalStringValues.Add(item, string.Empty);
            }
            LocalStringValues = newLocalStringValues;

        }

        /// <summary>
        /// The field must already exist in the cache under the requested type. An unknown name or a
        /// name held under another type throws instead of returning false.
        /// </summary>
        private bool IsValidProperty(string FieldName, Type type)
        {
            if(LocalIntValues.Count > 0 || LocalDoubleValues.Count > 0 || LocalStringValues.Count>0)
            {
               if (!(LocalIntValues.ContainsKey(FieldName) || LocalDoubleValues.ContainsKey(FieldName) || LocalStringValues.ContainsKey(FieldName)))
                {
                    throw new CannotSetAttributeForPluginDueToInexistantFieldException();
                }


                if (type != typeof(int) && LocalIntValues.ContainsKey(FieldName))
                {
                    throw new CannotSetAttributeForPluginDueToIncorrectTypeException(typeof(int), type);
                }
                
                if (type != typeof(double) && LocalDoubleValues.ContainsKey(FieldName))
                {
                    throw new CannotSetAttributeForPluginDueToIncorrectTypeException(typeof(double), type);
                }

                if (type != typeof(string) && LocalStringValues.ContainsKey(FieldName))
                {
                    throw new CannotSetAttributeForPluginDueToIncorrectTypeException(typeof(string), type);
                }
                if((type == typeof(int) && LocalIntValues.ContainsKey(FieldName)) ||
                   (type == typeof(double) && LocalDoubleValues.ContainsKey(FieldName)) ||
                   (type == typeof(string) && LocalStringValues.ContainsKey(FieldName)))
                {
                    return true;                    
                }
                return false;
            }
            return false;
        }

        

        private void SetUserPropertyByType(string FieldName, object fieldValue, Type type)
        {
            // Assume setValue to be one of the data type  i.e Integer,String,double
            // and hence the assumed properties are following type.
            if (type == typeof(int))
            {
                if (LocalIntValues.ContainsKey(FieldName))
                {
                    LocalIntValues[FieldName] = (int)fieldValue;
                    return;
                }
                else
                {
                    LocalIntValues.Add(FieldName, (int)fieldValue);
                    return;
                }
            }
            else if (type == typeof(double))
            {
                if (LocalDoubleValues.ContainsKey(FieldName))
                {
                    LocalDoubleValues[FieldName] = (double)fieldValue;
                    return;
                }
                else
                {
                    LocalDoubleValues.Add(FieldName, (double)fieldValue);
                    return;
                }
            }

            else if (type == typeof(string))
            {
                if (LocalStringValues.ContainsKey(FieldName))
                {
                    LocalStringValues[FieldName] = (string)fieldValue;
                }
                else
                {
                    LocalStringValues.Add(FieldName, (string)fieldValue);
                }
                
                // The full string is stored under the field name, and each tail after removing
                // another 79 characters is stored under the next index. For example, a
                // 200-character value gives index 0 the last 121 characters and index 1 the last
                // 42. Removing stops once the remainder is shorter than 79, so a 79-character
                // value also writes an empty index 0.
                if (fieldValue != null) {
                    string s = (string)fieldValue;
                    int i = 0;

                    while (s.Length >= MaxStringLength)
                    {
                        s = s.Remove(0, MaxStringLength);
                        string indexedAttribute = GarlaDorDatabaseHelper.GetIndexedAttributeName(FieldName, i++);
                        if (LocalStringValues.ContainsKey(indexedAttribute))
                        {
                            LocalStringValues[indexedAttribute] = s;
                            // Stale chunks at higher indexes from a longer earlier value are
                            // cleared after the loop.
                            continue;
                        }
                        else
                        {
                            LocalStringValues.Add(indexedAttribute, s);
                        }
                    }
                    string staleAttribute = GarlaDorDatabaseHelper.GetIndexedAttributeName(FieldName, i++);
                    while (LocalStringValues.ContainsKey(staleAttribute))
                    {
                        LocalStringValues[staleAttribute] = string.Empty;
                        staleAttribute = GarlaDorDatabaseHelper.GetIndexedAttributeName(FieldName, i++);
                    }
                    return;
                }
                return;
            }
            else
            {
                throw new ApplicationException("Invalid type encountered.");
            }
        }

        /// <summary>
        /// Tries to get a plugin attribute value as int with fieldName <paramref name="FieldName"/> into FieldValue <paramref name="FieldValue"/>.
        /// </summary>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="FieldValue">
        /// The value to fill.
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool TryGetAttribute(string FieldName,ref int FieldValue)
        {
            try
            {
                FieldValue = GetIntAttribute(FieldName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }     
        }

        /// <summary>
        /// Gets a plugin attribute value as int with fieldName <paramref name="FieldName"/>.
        /// </summary>
        /// <exception cref="CannotGetAttributeForPluginDueToIncorrectTypeException">
        /// Throws if the plugin field type is different from the requested field type.
        /// </exception>
        /// <exception cref="CannotGetAttributeForPluginDueToInexistantFieldException">
        /// Throws if the field name is not valid (i.e. does not exist).
        /// </exception>
        /// <param name="FieldName">
        /// The plugin field name.        
        /// </param>
        public int GetIntAttribute(string FieldName)
        {
            Int32 FieldValue = 0;
            if (LocalIntValues.TryGetValue(FieldName, out FieldValue))
            {                
                return FieldValue;
            }            
            if (LocalDoubleValues.ContainsKey(FieldName))
            {
                throw new CannotGetAttributeForPluginDueToIncorrectTypeException(typeof(int), typeof(double));
            }
            if(LocalStringValues.ContainsKey(FieldName))
            {
                throw new CannotGetAttributeForPluginDueToIncorrectTypeException(typeof(int), typeof(string));
            }
            throw new CannotGetAttributeForPluginDueToInexistantFieldException();            
        }

        /// <summary>
        /// Tries to get a plugin attribute value as double with fieldName <paramref name="FieldName"/> into FieldValue <paramref name="FieldValue"/>.
        /// </summary>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="FieldValue">
        /// The value to fill.
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool TryGetAttribute(string FieldName, ref double FieldValue)
        {
            try
            {
                FieldValue = GetDoubleAttribute(FieldName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a plugin attribute value as double with fieldName <paramref name="FieldName"/>.
        /// </summary>
        /// <exception cref="CannotGetAttributeForPluginDueToIncorrectTypeException">
        /// Throws if the plugin field type is different from the requested field type.
        /// </exception>
        /// <exception cref="CannotGetAttributeForPluginDueToInexistantFieldException">
        /// Throws if the field name is not valid (i.e. does not exist).
        /// </exception>
        /// <param name="FieldName">
        /// The plugin field name.        
        /// </param>
        public double GetDoubleAttribute(string FieldName)
        {
            Double FieldValue =0;
            if (LocalDoubleValues.TryGetValue(FieldName, out FieldValue))
            {                
                return FieldValue;
            }
            if (LocalIntValues.ContainsKey(FieldName))
            {
                throw new CannotGetAttributeForPluginDueToIncorrectTypeException(typeof(double), typeof(int));
            }
            if(LocalStringValues.ContainsKey(FieldName))
            {
                throw new CannotGetAttributeForPluginDueToIncorrectTypeException(typeof(double), typeof(string));
            }
            throw new CannotGetAttributeForPluginDueToInexistantFieldException();            
        }

        /// <summary>
        /// Tries to get a plugin attribute value as string with fieldName <paramref name="FieldName"/> into FieldValue <paramref name="FieldValue"/>.
        /// </summary>
        /// <param name="FieldName">
        /// The plugin field name.
        /// </param>
        /// <param name="FieldValue">
        /// The value to fill.
        /// </param>
        /// <returns>
        /// True if success, false otherwise.
        /// </returns>
        public bool TryGetAttribute(string FieldName, ref string FieldValue)
        {
            try
            {
                FieldValue = GetStringAttribute(FieldName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a plugin attribute value as string with fieldName <paramref name="FieldName"/>.
        /// </summary>
        /// <exception cref="CannotGetAttributeForPluginDueToIncorrectTypeException">
        /// Throws if the plugin field type is different from the requested field type.
        /// </exception>
        /// <exception cref="CannotGetAttributeForPluginDueToInexistantFieldException">
        /// Throws if the field name is not valid (i.e. does not exist).
        /// </exception>
        /// <param name="FieldName">
        /// The plugin field name.        
        /// </param>
        public String GetStringAttribute(string FieldName)
        {
            String FieldValue = string.Empty;
            if (LocalStringValues.TryGetValue(FieldName, out FieldValue))
            {
                FieldValue = GetFullStringValueFromLocalStorage(FieldName, FieldValue);
                return FieldValue;
            }            
            if (LocalIntValues.ContainsKey(FieldName))
            {
                throw new CannotGetAttributeForPluginDueToIncorrectTypeException(typeof(string), typeof(int));
            }
            if(LocalDoubleValues.ContainsKey(FieldName))
            {
                throw new CannotGetAttributeForPluginDueToIncorrectTypeException(typeof(string), typeof(double));
            }
            
            throw new CannotGetAttributeForPluginDueToInexistantFieldException();                        
        }

        /// <summary>
        /// This rebuilds a value from at most 79 characters of each stored entry. It stops at the
        /// first missing index or at the first chunk of 79 characters or fewer, which is appended
        /// as the last piece.
        /// </summary>
        private string GetFullStringValueFromLocalStorage(string fieldName, string fieldValue)
        {
            System.Text.StringBuilder stringToReturn = new System.Text.StringBuilder();

            if (fieldValue.Length > MaxStringLength)
            {
                fieldValue = fieldValue.Remove(MaxStringLength);
            }
            stringToReturn.Append(fieldValue);

            int i = 0;
            bool flag = true;
            while (flag)
            {
                string indexedAttribute = GarlaDorDatabaseHelper.GetIndexedAttributeName(fieldName, i++);
                string s = string.Empty;
                if (LocalStringValues.TryGetValue(indexedAttribute, out s))
                {
                    if (s.Length > MaxStringLength)
                        s = s.Remove(MaxStringLength);
                    else
                        flag = false;

                    stringToReturn.Append(s);
                }
                else
                    flag = false;
            }
            return stringToReturn.ToString();
        }
    }
}
