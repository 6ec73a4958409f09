/*
 * Copies values between a plugin data object and an externally supplied store. Init stores the
 * StructuresDataStorageBase instance that WriteTo later uses, so it must be called first. WriteTo
 * finds the object's public fields tagged with StructuresFieldAttribute, asks the store for all
 * their names at once and assigns each returned value. String values of 79 or more characters are
 * completed by appending continuation entries read under indexed names.
 */
using System;
using System.Collections;
using GarlaDor.Plugins;
using System.Reflection;
using System.Collections.Generic;
using System.Text;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Represents the base for Structures data storage. Derive from this class and create an instance to use as the Structures data storage.
    /// </summary>
    public abstract class StructuresDataStorageBase : MarshalByRefObject
    {
        /// <summary>
        /// Gets variable values that should appeare in structures database
        /// </summary>
        /// <param name="names">Array of variable names</param>
        /// <returns></returns>
        public abstract IDictionary GetVariables(params string[] names);

        /// <summary>
        /// Gets variable value that should appeare in structures database
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <returns>Variable value, null if variable name could not be found</returns>
        public abstract object GetVariable(string name);

        /// <summary>
        /// Overrides <see cref="MarshalByRefObject.InitializeLifetimeService"/>, to return a null instead
        /// of an <see cref="System.Runtime.Remoting.Lifetime.ILease"/> object.
        /// The base class implementation creates a lease with an initial lease time of 5 minutes.
        /// The default implementation here creates a lease with an infinite lease time.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// Holds one store shared by every caller; Init replaces it for all.
    /// </summary>
    internal static class DataStorage
    {
        /// <summary>
        /// Null until Init runs; WriteTo dereferences it without a check.
        /// </summary>
        static StructuresDataStorageBase dataStorage;
        public static void Init(StructuresDataStorageBase s)
        {
            dataStorage = s;
        }
        /// <summary>
        /// A field whose assignment throws, for example because of a type mismatch or a key missing
        /// from the returned dictionary, is skipped and the remaining fields are still written.
        /// </summary>
        public static void WriteTo(object pluginDataClass)
        {
            Dictionary<String, FieldInfo> attributes = GetAllPluginDataFields(pluginDataClass);

            List<String> keyList = new List<string>(attributes.Keys);

            IDictionary session = dataStorage.GetVariables(keyList.ToArray());

            foreach (String name in attributes.Keys)
            {
                try
                {
                    Object value = session[name];
                    // A string field whose stored value is not a string, including null, receives
                    // the empty string instead.
                    if (attributes[name].FieldType == typeof(String) && !(value is String))
                        value = "";
                    if (attributes[name].FieldType == typeof(String) && value is String)
                        value = GetFullStringValue(session, attributes, name, value as String);

                    attributes[name].SetValue(pluginDataClass, value);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Matches the attribute by its full type name and reads AttributeName through reflection;
        /// two fields with the same AttributeName make Dictionary.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<String, FieldInfo> GetAllPluginDataFields(object pluginDataClass)
        {
            Dictionary<String, FieldInfo> ReturnValue = new Dictionary<String, FieldInfo>();

            Type curType = pluginDataClass.GetType();

            FieldInfo[] tmp = curType.GetFields();

            foreach (FieldInfo field in tmp)
            {
                object[] attrs = field.GetCustomAttributes(false);
                foreach (object ob in attrs)
                {
                    if (ob.GetType().FullName == "GarlaDor.Plugins.StructuresFieldAttribute")
                    {
                        String name = ob.GetType().GetProperty("AttributeName").GetValue(ob, null).ToString();
                        ReturnValue.Add(name, field);
                        break;
                    }
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Collects each tagged field's current value under its AttributeName in a local table;
        /// duplicate names make Hashtable.Add throw.
        /// </summary>
        public static void ReadFrom(object pluginDataClass)
        {
            Hashtable attributes = new Hashtable();

            Type curType = pluginDataClass.GetType();

            FieldInfo[] tmp = curType.GetFields();

            foreach (FieldInfo field in tmp)
            {
                object[] attrs = field.GetCustomAttributes(false);
                foreach (object ob in attrs)
                {
                    if (ob.GetType().FullName == "GarlaDor.Plugins.StructuresFieldAttribute")
                    {
                        Type t = ob.GetType();
                        PropertyInfo[] tmp1 = t.GetProperties();

                        String name = (String)t.GetProperty("AttributeName").GetValue(ob, null);

                        attributes.Add(name, field.GetValue(pluginDataClass));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Values shorter than 79 characters are returned as they are; longer ones take
        /// continuation pieces from indexed names 0, 1, 2 and onward until a piece is shorter than
        /// 79, a name is absent or a name is itself a mapped field. Example: an 80-character value,
        /// a 79-character piece at index 0 and a 5-character piece at index 1 give a 164-character
        /// result. Empty or non-string pieces are skipped, and the search moves on to the next
        /// index.
        /// </summary>
        static String GetFullStringValue(IDictionary attributes, Dictionary<String, FieldInfo> fields, String fieldName, String value)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(value);
            if (value.Length >= 79)
            {
                bool nextFieldFound = true;
                int i = 0;
                while (nextFieldFound == true)
                {
                    String nextFieldName = GarlaDorDatabaseHelper.GetIndexedAttributeName(fieldName, i++);
                    if (attributes.Contains(nextFieldName) == true && fields.ContainsKey(nextFieldName) == false)
                    {
                        object nextFieldValue = attributes[nextFieldName];
                        if (nextFieldValue is String && (nextFieldValue as String).Length > 0)
                        {
                            builder.Append(nextFieldValue as String);
                            if ((nextFieldValue as String).Length < 79)
                            {
                                nextFieldFound = false;
                            }
                        }
                    }
                    else
                        nextFieldFound = false;
                }
            }
            return builder.ToString();
        }
    }
}
