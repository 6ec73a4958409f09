/*
 * Tracks one plugin type and the plugin instances started from it, pairing each instance with a
 * Magic object that reads and writes that instance's data storage. CreateInstance loads the
 * assemblies through the invoker, runs DataStorage.Init, creates a Magic and stores the pair in
 * _magicDict. ReadParametersFromInstance and WriteParametersToInstance look the Magic up by
 * instance. FinishInstance does a last read and then drops the pair. Remote pairs are registered
 * with a lease sponsor while they are in use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Lifetime;
using Enum = System.Enum;
using GarlaDor.Plugins;
using GarlaDor.Geometry3d;
using Tekla.Technology.Scripting.Plugins;
using System.Reflection;
using GarlaDor.Internal;
using GarlaDor;

namespace GarlaDor.Internal
{
    internal partial class StructuresPluginDescriptor : PluginDescriptor
    {

        protected Type _baseType;
        protected string _userInterfaceDescription;
        /// <summary>
        /// Maps each created plugin instance to its Magic; ListDictionary compares keys with
        /// Equals, returns null for a missing key and throws on Add of a key that is already
        /// present.
        /// </summary>
        protected IDictionary _magicDict = new System.Collections.Specialized.ListDictionary();
        /// <summary>
        /// Renews the leases of registered remote objects for LifetimeServices.RenewOnCallTime each
        /// time, so they stay reachable until FinishInstance unregisters them.
        /// </summary>
        private readonly ClientSponsor _sponsor = new ClientSponsor(LifetimeServices.RenewOnCallTime);

        public StructuresPluginDescriptor(string name,
													string typeName,
													Type baseType,
													IDictionary<Type, System.Attribute[]> customAttributes) :
            base(name, typeName, baseType, customAttributes)
        {
            System.Attribute[] attribs;
            // Only the first PluginUserInterfaceAttribute is read; without one the description
            // stays null.
            if (customAttributes.TryGetValue(typeof(PluginUserInterfaceAttribute), out attribs))
            {
                _userInterfaceDescription = ((PluginUserInterfaceAttribute)attribs[0]).Description;
            }
        }

        public string Name
        {
            get { return (string)Key; }
        }

        public string UserInterfaceDescription
        {
            get { return _userInterfaceDescription; }
        }

        /// <summary>
        /// This befalls when starting a plugin instance.
        /// 1. Load the assembly where the plugin resides
        /// 2. Load our assembly
        /// 3. Initialize plugin base data storage in memory
        /// 4. Create an instance of Magic and store it for looking at the data storage later
        ///		(Magic helps us deal with the local data storage of the plugin.)
        ///	5. Return the instance to dotnet C++ interface
        /// </summary>
        public object CreateInstance(ITsInvoker invoker, StructuresDataStorageBase dataStorage)
        {
            // The returned paths, not the local locations, are what later invoker calls and Magic
            // use to find the assemblies in the target domain.
            var loadedInstanceAssemblyPath = invoker.LoadFrom(PluginAssembly.Location);
            invoker.LoadFrom(typeof(PluginBase).Assembly.Location);
            var magicAssemblyPath = invoker.LoadFrom(typeof(Magic).Assembly.Location);


            //Invoke the static method Init in our isolated domain with parameter dataStorage
            invoker.Invoke(
                assemblyName: magicAssemblyPath,
                typeName: typeof(DataStorage).FullName,
                methodName: "Init",
                parameters: new object[] { dataStorage });

            // Created only after DataStorage.Init has received dataStorage, so the new Magic sees
            // the plugin's storage.
            Magic magic = (Magic)invoker.CreateInstance(magicAssemblyPath, typeof(Magic).FullName, null);

            var newPluginInstance = magic.CreateCorrectInstanceFromAssembly(loadedInstanceAssemblyPath, TypeName);

            // A null from Magic leaves nothing recorded or sponsored.
            if (newPluginInstance == null)
            {
                return null;
            }
            // Recorded before sponsoring so that Read, Write and FinishInstance can find this
            // Magic by the instance.
            _magicDict.Add(newPluginInstance, magic);

            MarshalByRefObject mByRef = newPluginInstance as MarshalByRefObject;
            if (mByRef != null)
            {
                _sponsor.Register(magic);
                _sponsor.Register(mByRef);
            }
            return newPluginInstance;
        }

        private void AddDictionaryToDictionary(Dictionary<string, FieldInfo> parameterFields, ref Dictionary<string, FieldInfo> AllFields)
        {
            // When a key already exists, the first field added for it is kept; for example, with
            // handles giving {Width} and then {Width, Height}, Width comes from the first handle
            // and Height from the second.
            foreach (var field in parameterFields)
            {
                if (false == AllFields.ContainsKey(field.Key))
                {
                    AllFields.Add(field.Key, field.Value);
                }
            }
        }

        public bool GetAllParameters(out Dictionary<string, FieldInfo> AllParameters)
        {
            AllParameters = new Dictionary<string, FieldInfo>();
            // No need for Trick instantiation
            Magic magic = new Magic();
            var handles = magic.GetAllConstructorParameters(PluginAssembly.Location, TypeName);
            foreach (var handle in handles)
            {
                var parameterFields = DataStorage.GetAllPluginDataFields(handle);
                AddDictionaryToDictionary(parameterFields, ref AllParameters);
            }

            // The out dictionary is never null; false just means no handle yielded any field.
            return (AllParameters.Count > 0);
        }

        public bool ReadParametersFromInstance(object o)
        {
            // A missing key yields null here, which turns into a false result rather than an
            // exception.
            Magic magic = (Magic)_magicDict[o];

            if (magic != null)
            {
                magic.ReadParametersFromCurrentDataStorageInstance();
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool WriteParametersToInstance(object o)
        {
            Magic magic = (Magic)_magicDict[o];

            if (magic != null)
            {
                magic.WriteParametersToCurrentDataStorageInstance();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gathers all the final information from running plugin to
        /// our memory space and then destroys the Magic instance used
        /// to look at that plugin's data storage.
        /// </summary>
        public bool FinishInstance(object o)
        {
            // Stale entries are pruned first, so the Contains check below works on a dictionary
            // holding only entries whose key and value both pass IsAlive.
            if (!IsAlive(o))
            {
                RebuildRemoteObjectDictionary(_magicDict);
            }

            if (!_magicDict.Contains(o))
            {
                return false;
            }

            Magic magic = (Magic)_magicDict[o];
            // Removed before the final read, so this instance cannot be finished a second time.
            _magicDict.Remove(o);

            magic.ReadParametersFromCurrentDataStorageInstance();

            var mByRef = o as MarshalByRefObject;

            if (mByRef != null)
            {
                _sponsor.Unregister(magic);
                _sponsor.Unregister(mByRef);
            }
            return true;
        }


        public override string ToString()
        {
            string pubKeyString = "null";
            if (PluginAssembly.PublicKeyToken != null)
            {
                StringBuilder pubKeysb = new StringBuilder();
                foreach (byte b in PluginAssembly.PublicKeyToken)
                {
                    // Two lowercase hex digits per byte; for example, bytes 0x0A and 0xFF give
                    // "0aff".
                    pubKeysb.AppendFormat("{0:x2}", b);
                }
                pubKeyString = pubKeysb.ToString();
            }
            return string.Format("{0} ({1}, pubKey={2})", Key, GetType(), pubKeyString);
        }

        private static void RebuildRemoteObjectDictionary(IDictionary dictionary)
        {
            // Surviving entries are copied out first because a dictionary cannot be changed while
            // it is being enumerated.
            var validEntries = new List<DictionaryEntry>(dictionary.Count);
            var iterator = dictionary.GetEnumerator();
            while (iterator.MoveNext())
            {
                var entry = iterator.Entry;
                if (IsAlive(entry.Key) && IsAlive(entry.Value))
                {
                    validEntries.Add(entry);
                }
            }

            // Clearing and re-adding keeps only the entries where both key and value passed
            // IsAlive.
            dictionary.Clear();
            foreach (var validEntry in validEntries)
            {
                dictionary.Add(validEntry.Key, validEntry.Value);
            }
        }
    }
}
