using System.Collections;
using System.Runtime.InteropServices;
using System;
using GarlaDor.Geometry3d;
using System.Collections.Generic;
using System.Text;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	/// <summary>
	/// The base class for all of the model object classes.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("14E92747-995E-41FD-9467-62381537B9C5")]
	public abstract class ModelObject : Object, IComparable, IEquatable<ModelObject>
	{
		/// <summary>
		/// Held only on this instance until ToStruct copies it into aLabel. FromStruct never reads
		/// it back, so a selected object does not get its label from the model this way.
		/// </summary>
		internal string ObjectLabel
		{
			get;
			set;
		}


		/// <summary>
		/// These are passed as Int32 in the Source field, so their order fixes the codes:
		/// SOURCE_UDA is 0, SOURCE_REPORT is 1 and SOURCE_ALL_UDAS is 2.
		/// </summary>
		internal enum PropertySourceEnum
		{
			SOURCE_UDA,
			SOURCE_REPORT,
			SOURCE_ALL_UDAS
		}

		/// <summary>
		/// Available model object types
		/// </summary>
		public enum ModelObjectEnum
		{
			/// <summary>
			/// The numbers are fixed codes, not just positions. Inserting a member in the middle
			/// shifts every later value, so new members go at the end or get an explicit number.
			/// </summary>
			UNKNOWN = 0,
			BEAM,
			POLYBEAM,
			CONTOURPLATE,
			BOOLEANPART,
			FITTING,
			CUTPLANE,
			SURFACE_TREATMENT,
			WELD,
			ASSEMBLY,
			SINGLEREBAR,
			REBARGROUP,
			REBARMESH,
			REBARSTRAND,
			CONTROL_PLANE,
			BOLT_ARRAY,
			BOLT_CIRCLE,
			BOLT_XYLIST,
			LOAD_POINT,
			LOAD_LINE,
			LOAD_AREA,
			LOAD_UNIFORM,
			GRID,
			GRIDPLANE,
			CONNECTION,
			COMPONENT,
			SEAM,
			DETAIL,
			REFERENCE_MODEL,
			REBAR_SPLICE,
			LOAD_GROUP,
			TASK,
			TASK_DEPENDENCY,
			/// <summary>
			/// The explicit 34 leaves 33 unused after TASK_DEPENDENCY, which is 32. Every following
			/// member counts on from 34.
			/// </summary>
			TASK_WORKTYPE = 34,
			POLYGON_WELD,
			LOGICAL_WELD,
			CIRCLEREBAR,
			HIERARCHIC_DEFINITION,
			HIERARCHIC_OBJECT,
			ANALYSIS_GEOMETRY,
			ANALYSIS_PART,
			REFERENCE_MODEL_OBJECT,
			CUSTOM_PART,
			CIRCLE_REBARGROUP,
			CURVED_REBARGROUP,
			EDGE_CHAMFER,
			POUR_OBJECT,
			POUR_BREAK,
			/// <summary>
			/// The explicit 50 leaves 49 unused after POUR_BREAK, which is 48.
			/// </summary>
			CONTROL_LINE = 50,
			LOAD_TEMPERATURE,
			BREP,
			CONTROL_CIRCLE,
			CONTROL_POINT,
			REBAR_SET,
			REBAR_SET_ADDITION,
			REBAR_PROPERTY_MODIFIER,
			REBAR_END_DETAIL_MODIFIER,
			REBAR_SPLITTER,
			SURFACE_OBJECT,
			BENT_PLATE,
			SPIRAL_BEAM,
			POUR_UNIT,
			CONTROL_ARC,
			CONTROL_SPLINE,
			CONTROL_POLYCURVE,
			RADIAL_GRID,
			GRID_CYLINDRICAL_SURFACE,
			LOFTED_PLATE,
			LEG_SURFACE_OBJECT,
			STOREY,
			SPACE,
			BUILDING,
			BUILDING_SITE,
			PLATE_DEVELOPMENT,
			TRUSS_DEVELOPMENT
		}

		/// <summary>
		/// Inserts the object into the model
		/// </summary>
		/// <returns>True if the object is inserted succesfully</returns>
		public abstract bool Insert();

		/// <summary>
		/// Selects the object that has this ModelObject as property
		/// </summary>
		/// <returns>True if the select operation was successful, otherwise false</returns>
		public abstract bool Select();

		/// <summary>
		/// Modifies the model object with the specified parameters
		/// </summary>
		/// <returns>True if the modification was successful</returns>
		public abstract bool Modify();

		/// <summary>
		/// Deletes the objetc from the database
		/// </summary>
		/// <returns> True if the deletion succeeded, false otherwise </returns>
		public abstract bool Delete();

		/// <summary>
		/// Not serialized, so a deserialized copy fetches its modification info again on first use
		/// instead of carrying a stale value.
		/// </summary>
		[NonSerialized]
		private ModificationTimeInfoType modificationTimeInfo;

		/// <summary>
		/// Caches the result of one ExportGetObjectLastModified query for ModificationTime and
		/// IsUpToDate.
		/// </summary>
		private class ModificationTimeInfoType
		{
			public DateTime? ModificationTime;
			public bool IsLocallyModified;
		};

		/// <summary>
		/// Returns the modification time for the object. 
		/// If it is null, then the object is a new locally created object, not stored into the model, 
		/// or some error occurred upon the modification info retrieval.
		/// </summary>
		public DateTime? ModificationTime
		{
			get
			{
				return ModificationTimeInfo.ModificationTime;
			}
		}

		/// <summary>
		/// Returns false if the object is locally modified and has been modified for the 
		/// last time using this process instance.
		/// </summary>
		public bool IsUpToDate
		{
			get
			{
				return !ModificationTimeInfo.IsLocallyModified;
			}
		}

		/// <summary>
		/// Filled lazily on first access and never refreshed, so later Modify or Delete calls on
		/// this instance do not change what ModificationTime and IsUpToDate report.
		/// </summary>
		private ModificationTimeInfoType ModificationTimeInfo
		{
			get
			{
				if (modificationTimeInfo == null)
				{
					dotIdentifier_t id = new dotIdentifier_t(Identifier);
					int modificationTime = 0;
					bool isLocallyModified = false;

					// The native query runs only for a valid identifier. A nonzero return counts
					// as success.
					if (Identifier.IsValid() &&
						DelegateProxy.Delegate.ExportGetObjectLastModified(ref id, ref modificationTime, ref isLocallyModified) != 0)
					{
						// A reported time of 0 or less becomes null rather than the epoch itself.
						modificationTimeInfo = new ModificationTimeInfoType()
						{
							ModificationTime = modificationTime > 0
							? (DateTime?)ConvertDateTime.FromEpoch(modificationTime)
							: (DateTime?)(null),
							IsLocallyModified = isLocallyModified
						};
					}
					else
					{
						// An invalid identifier or a failed query is treated as a local unsaved
						// object: no time, and IsUpToDate returns false.
						modificationTimeInfo = new ModificationTimeInfoType()
						{
							ModificationTime = null,
							IsLocallyModified = true
						};
					}
				}

				return modificationTimeInfo;
			}
		}

		/// <summary>
		/// Gets all the object's child object.
		/// </summary>
		/// <returns>An enumerator over child objects</returns>
		public virtual ModelObjectEnumerator GetChildren()
		{
			// With an invalid identifier this returns null, not an empty enumerator, so callers
			// must check before iterating.
			if (Identifier.IsValid())
			{
				return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
			}
			return null;
		}

		/// <summary>
		/// Returns null when the identifier is invalid, when the query fails, when the reported
		/// father ID is 0 or less, or when the selected object is not a BaseComponent.
		/// </summary>
		public BaseComponent GetFatherComponent()
		{
			if (Identifier.IsValid())
			{
				int fatherID = 0;

				// Both the call result and the returned ID must be positive before a select is
				// attempted.
				if (DelegateProxy.Delegate.ExportGetFatherComponent(Identifier.ID, ref fatherID) > 0 && fatherID > 0)
				{
					Model m = new Model();
					GarlaDor.Identifier componentFatherIdentifier = new GarlaDor.Identifier(fatherID);
					// Selects through a new Model instance. The as cast turns a non-component
					// father into null rather than an exception.
					return m.SelectModelObject(componentFatherIdentifier) as BaseComponent;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the object's hierarchic father
		/// </summary>
		/// <returns>An enumerator over hierarchic fathers</returns>
		public ModelObjectEnumerator GetHierarchicObjects()
		{
			// Like GetChildren, an invalid identifier gives null instead of an empty enumerator.
			if (Identifier.IsValid())
			{
				return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_HIERARCHIES, this);
			}
			return null;
		}

		/// <summary>
		/// Gets all the object's UDAs
		/// </summary>
		/// <param name="values">A reference to a hashtable where the UDA values and names are stored.The UDA names are used as keys for the hashtable.</param>
		/// <returns>True if the values are successfully retrieved.</returns>
		public bool GetAllUserProperties(ref Hashtable values)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				// MinValue is used to signal NO SPECIFIED property type
				retVal = IntGetAllUserProperties(Int32.MinValue, ref values);
			}
			return retVal;
		}

		/// <summary>
		/// Gets all integer user-defined attributes.
		/// </summary>
		/// <param name="values">A reference to a hashtable where the UDA values and names are stored.The UDA names are used as keys for the hashtable.</param>
		/// <returns>True if the values are successfully retrieved.</returns>
		public bool GetIntegerUserProperties(ref Hashtable values)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				// Type code 0 selects integer attributes. The sibling methods pass 1 for doubles
				// and 2 for strings.
				retVal = IntGetAllUserProperties(0, ref values);
			}
			return retVal;
		}

		/// <summary>
		/// Gets all double user-defined attributes.
		/// </summary>
		/// <param name="values">A reference to a hashtable where the UDA values and names are stored.The UDA names are used as keys for the hashtable.</param>
		/// <returns>True if the values are successfully retrieved.</returns>
		public bool GetDoubleUserProperties(ref Hashtable values)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				retVal = IntGetAllUserProperties(1, ref values);
			}
			return retVal;
		}
		/// <summary>
		/// Gets all string user-defined attributes.
		/// </summary>
		/// <param name="values">A reference to a hashtable where the UDA values and names are stored.The UDA names are used as keys for the hashtable.</param>
		/// <returns>True if the values are successfully retrieved.</returns>
		public bool GetStringUserProperties(ref Hashtable values)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				retVal = IntGetAllUserProperties(2, ref values);
			}
			return retVal;
		}

		/// <summary>
		/// Packs up to ten names from Names, starting at nIndex, into the fixed slots aName0 to
		/// aName9, and advances nIndex past them. Example: 23 names are packed by three calls as
		/// 10, 10 and 3, with nIndex ending at 23. nIndex must be below Names.Count, because the
		/// first slot is read unconditionally and the ArrayList indexer throws otherwise.
		/// </summary>
		private static void InitializeProperties(ArrayList Names, ref int nIndex, ref dotGetProperties_t P)
		{
			Int32 i = 0;
			P.aName0 = (string)Names[i++ + nIndex];
			if ((i + nIndex) < Names.Count)
			{
				P.aName1 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName2 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName3 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName4 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName5 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName6 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName7 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName8 = (string)Names[i++ + nIndex];
			}
			if ((i + nIndex) < Names.Count)
			{
				P.aName9 = (string)Names[i++ + nIndex];
			}

			// nProperties tells the native side how many slots are filled. Slots past it keep
			// their default names.
			P.nProperties = i;
			nIndex = nIndex + i;
			// The arrays are always sized ten to match the fixed slot count, whatever nProperties
			// is.
			P.aDoubleValues = new double[10];
			P.aIntValues = new Int32[10];
			P.aSuccess = new Int32[10];
			// Always requests report properties. FatherId is not set here and must be set by the
			// caller.
			P.Source = (Int32)PropertySourceEnum.SOURCE_REPORT;
		}

		/// <summary>
		/// Builds one struct per group of up to ten names, per value type, so a single native call
		/// can fetch all of them. Example: 12 string, 0 double and 3 integer names give three
		/// structs, of 10, 2 and 3 names. An empty list adds no struct.
		/// </summary>
		private void InitializePropertiesList(ArrayList StringNames, ArrayList DoubleNames, ArrayList IntegerNames, ref List<dotGetProperties_t> pProperties)
		{
			// There is no increment here because InitializeProperties advances i by the number of
			// names it packed.
			for (int i = 0; i < StringNames.Count; )
			{
				dotGetProperties_t Properties = new dotGetProperties_t
				{
					Type = (Int32)ValueType.STRING_VALUE_TYPE,
					FatherId = new dotIdentifier_t(Identifier)
				};
				InitializeProperties(StringNames, ref i, ref Properties);
				pProperties.Add(Properties);
			}
			for (int i = 0; i < DoubleNames.Count; )
			{
				dotGetProperties_t Properties = new dotGetProperties_t
				{
					Type = (Int32)ValueType.DOUBLE_VALUE_TYPE,
					FatherId = new dotIdentifier_t(Identifier)
				};
				InitializeProperties(DoubleNames, ref i, ref Properties);
				pProperties.Add(Properties);
			}
			for (int i = 0; i < IntegerNames.Count; )
			{
				dotGetProperties_t Properties = new dotGetProperties_t
				{
					Type = (Int32)ValueType.INTEGER_VALUE_TYPE,
					FatherId = new dotIdentifier_t(Identifier)
				};
				InitializeProperties(IntegerNames, ref i, ref Properties);
				pProperties.Add(Properties);
			}
		}

		/// <summary>
		/// Copies every slot whose aSuccess entry is positive into Values, taking the value array
		/// that matches Type.
		/// </summary>
		void FillPropertyHashTable(dotGetProperties_t Properties, ref Hashtable Values)
		{
			// Hashtable.Add throws on an existing key, so a name already present, whether from the
			// caller's table or an earlier batch, keeps its first value.
			if (Properties.aSuccess[0] > 0 && !Values.ContainsKey(Properties.aName0))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName0, Properties.aIntValues[0]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName0, Properties.aDoubleValues[0]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName0, Properties.aStringValue0);
				}
			}
			if (Properties.aSuccess[1] > 0 && !Values.ContainsKey(Properties.aName1))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName1, Properties.aIntValues[1]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName1, Properties.aDoubleValues[1]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName1, Properties.aStringValue1);
				}
			}
			if (Properties.aSuccess[2] > 0 && !Values.ContainsKey(Properties.aName2))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName2, Properties.aIntValues[2]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName2, Properties.aDoubleValues[2]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName2, Properties.aStringValue2);
				}
			}
			if (Properties.aSuccess[3] > 0 && !Values.ContainsKey(Properties.aName3))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName3, Properties.aIntValues[3]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName3, Properties.aDoubleValues[3]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName3, Properties.aStringValue3);
				}
			}
			if (Properties.aSuccess[4] > 0 && !Values.ContainsKey(Properties.aName4))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName4, Properties.aIntValues[4]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName4, Properties.aDoubleValues[4]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName4, Properties.aStringValue4);
				}
			}
			if (Properties.aSuccess[5] > 0 && !Values.ContainsKey(Properties.aName5))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName5, Properties.aIntValues[5]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName5, Properties.aDoubleValues[5]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName5, Properties.aStringValue5);
				}
			}
			if (Properties.aSuccess[6] > 0 && !Values.ContainsKey(Properties.aName6))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName6, Properties.aIntValues[6]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName6, Properties.aDoubleValues[6]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName6, Properties.aStringValue6);
				}
			}
			if (Properties.aSuccess[7] > 0 && !Values.ContainsKey(Properties.aName7))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName7, Properties.aIntValues[7]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName7, Properties.aDoubleValues[7]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName7, Properties.aStringValue7);
				}
			}
			if (Properties.aSuccess[8] > 0 && !Values.ContainsKey(Properties.aName8))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName8, Properties.aIntValues[8]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName8, Properties.aDoubleValues[8]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName8, Properties.aStringValue8);
				}
			}
			if (Properties.aSuccess[9] > 0 && !Values.ContainsKey(Properties.aName9))
			{
				if (Properties.Type == (Int32)ValueType.INTEGER_VALUE_TYPE)
				{
					Values.Add(Properties.aName9, Properties.aIntValues[9]);
				}
				if (Properties.Type == (Int32)ValueType.DOUBLE_VALUE_TYPE)
				{
					Values.Add(Properties.aName9, Properties.aDoubleValues[9]);
				}
				if (Properties.Type == (Int32)ValueType.STRING_VALUE_TYPE)
				{
					Values.Add(Properties.aName9, Properties.aStringValue9);
				}
			}
		}

		/// <summary>
		/// Gets all report properties for an object.
		/// </summary>
		/// <param name="stringNames">An array of string property names.</param>
		/// <param name="doubleNames">An array of double property names.</param>
		/// <param name="integerNames">An array of integer property names.</param>
		/// <param name="values">A reference to a hashtable where the property values are stored.
		/// The property names are used as keys for the hashtable.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetAllReportProperties(ArrayList stringNames, ArrayList doubleNames, ArrayList integerNames, ref Hashtable values)
		{
			bool retVal = false;
			List<dotGetProperties_t> properties = new List<dotGetProperties_t>();
			// With an invalid identifier no struct is built, so the count check below makes the
			// method return false without calling the native side.
			if (Identifier.IsValid())
			{
				InitializePropertiesList(stringNames, doubleNames, integerNames, ref properties);
			}
			// All batches go in one native call, and results are copied only if that whole call
			// succeeds. Individual missing names are then filtered by aSuccess.
			if (properties.Count > 0 && DelegateProxy.Delegate.ExportGetAllReportProperties(ref properties) > 0)
			{
				foreach (var property in properties)
				{
					FillPropertyHashTable(property, ref values);
				}
				// True means the call succeeded, not that every requested name was found.
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Gets all integer report-properties names for an object.
		/// </summary>
		/// <param name="names">An array of property names which object includes.</param>
		/// <param name="values">A reference to a hashtable where the property values are stored.
		/// The property names are used as keys for the hashtable.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetIntegerReportProperties(ArrayList names, ref Hashtable values)
		{
			bool retVal = false;
			Int32 ii = 0;
			// This check matters for the loop below. IntGetProperties returns false before
			// advancing ii when the identifier is invalid, which would otherwise loop forever.
			if (Identifier.IsValid())
			{
				// Requests names in batches of ten. ii is advanced inside IntGetProperties even
				// when a batch fails, so the loop always ends. An empty names list returns false.
				while (ii < names.Count)
				{
					dotGetProperties_t properties = new dotGetProperties_t { Type = (Int32)ValueType.INTEGER_VALUE_TYPE, Source = (Int32)PropertySourceEnum.SOURCE_REPORT };
					// The result becomes true if any batch succeeds. Names in a failed batch are
					// simply absent from values.
					if (IntGetProperties(names, ref ii, ref properties))
					{
						retVal = true;
						if (properties.aSuccess[0] > 0 && !values.ContainsKey(properties.aName0))
						{
							values.Add(properties.aName0, properties.aIntValues[0]);
						}
						if (properties.aSuccess[1] > 0 && !values.ContainsKey(properties.aName1))
						{
							values.Add(properties.aName1, properties.aIntValues[1]);
						}
						if (properties.aSuccess[2] > 0 && !values.ContainsKey(properties.aName2))
						{
							values.Add(properties.aName2, properties.aIntValues[2]);
						}
						if (properties.aSuccess[3] > 0 && !values.ContainsKey(properties.aName3))
						{
							values.Add(properties.aName3, properties.aIntValues[3]);
						}
						if (properties.aSuccess[4] > 0 && !values.ContainsKey(properties.aName4))
						{
							values.Add(properties.aName4, properties.aIntValues[4]);
						}
						if (properties.aSuccess[5] > 0 && !values.ContainsKey(properties.aName5))
						{
							values.Add(properties.aName5, properties.aIntValues[5]);
						}
						if (properties.aSuccess[6] > 0 && !values.ContainsKey(properties.aName6))
						{
							values.Add(properties.aName6, properties.aIntValues[6]);
						}
						if (properties.aSuccess[7] > 0 && !values.ContainsKey(properties.aName7))
						{
							values.Add(properties.aName7, properties.aIntValues[7]);
						}
						if (properties.aSuccess[8] > 0 && !values.ContainsKey(properties.aName8))
						{
							values.Add(properties.aName8, properties.aIntValues[8]);
						}
						if (properties.aSuccess[9] > 0 && !values.ContainsKey(properties.aName9))
						{
							values.Add(properties.aName9, properties.aIntValues[9]);
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gets all double report-property values for an object.
		/// </summary>
		/// <param name="names">An array of property names for which the values are retrieved.</param>
		/// <param name="values">A reference to a hashtable where the property values are stored.
		/// The property names are used as keys for the hashtable.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetDoubleReportProperties(ArrayList names, ref Hashtable values)
		{
			bool retVal = false;
			Int32 ii = 0;
			// Same batching and termination rules as GetIntegerReportProperties.
			if (Identifier.IsValid())
			{
				while (ii < names.Count)
				{
					dotGetProperties_t properties = new dotGetProperties_t { Type = (Int32)ValueType.DOUBLE_VALUE_TYPE, Source = (Int32)PropertySourceEnum.SOURCE_REPORT };
					if (IntGetProperties(names, ref ii, ref properties))
					{
						retVal = true;
						if (properties.aSuccess[0] > 0 && !values.ContainsKey(properties.aName0))
						{
							values.Add(properties.aName0, properties.aDoubleValues[0]);
						}
						if (properties.aSuccess[1] > 0 && !values.ContainsKey(properties.aName1))
						{
							values.Add(properties.aName1, properties.aDoubleValues[1]);
						}
						if (properties.aSuccess[2] > 0 && !values.ContainsKey(properties.aName2))
						{
							values.Add(properties.aName2, properties.aDoubleValues[2]);
						}
						if (properties.aSuccess[3] > 0 && !values.ContainsKey(properties.aName3))
						{
							values.Add(properties.aName3, properties.aDoubleValues[3]);
						}
						if (properties.aSuccess[4] > 0 && !values.ContainsKey(properties.aName4))
						{
							values.Add(properties.aName4, properties.aDoubleValues[4]);
						}
						if (properties.aSuccess[5] > 0 && !values.ContainsKey(properties.aName5))
						{
							values.Add(properties.aName5, properties.aDoubleValues[5]);
						}
						if (properties.aSuccess[6] > 0 && !values.ContainsKey(properties.aName6))
						{
							values.Add(properties.aName6, properties.aDoubleValues[6]);
						}
						if (properties.aSuccess[7] > 0 && !values.ContainsKey(properties.aName7))
						{
							values.Add(properties.aName7, properties.aDoubleValues[7]);
						}
						if (properties.aSuccess[8] > 0 && !values.ContainsKey(properties.aName8))
						{
							values.Add(properties.aName8, properties.aDoubleValues[8]);
						}
						if (properties.aSuccess[9] > 0 && !values.ContainsKey(properties.aName9))
						{
							values.Add(properties.aName9, properties.aDoubleValues[9]);
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gets all string report-property values for an object.
		/// </summary>
		/// <param name="names">An array of property names for which the values are retrieved.</param>
		/// <param name="values">A reference to a hashtable where the property values are stored.
		/// The property names are used as keys for the hashtable.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetStringReportProperties(ArrayList names, ref Hashtable values)
		{
			bool retVal = false;
			Int32 ii = 0;
			// Same batching and termination rules as GetIntegerReportProperties.
			if (Identifier.IsValid())
			{
				while (ii < names.Count)
				{
					dotGetProperties_t properties = new dotGetProperties_t { Type = (Int32)ValueType.STRING_VALUE_TYPE, 
						Source = (Int32)PropertySourceEnum.SOURCE_REPORT };
					if (IntGetProperties(names, ref ii, ref properties))
					{
						retVal = true;
						if (properties.aSuccess[0] > 0 && !values.ContainsKey(properties.aName0))
						{
							values.Add(properties.aName0, properties.aStringValue0);
						}
						if (properties.aSuccess[1] > 0 && !values.ContainsKey(properties.aName1))
						{
							values.Add(properties.aName1, properties.aStringValue1);
						}
						if (properties.aSuccess[2] > 0 && !values.ContainsKey(properties.aName2))
						{
							values.Add(properties.aName2, properties.aStringValue2);
						}
						if (properties.aSuccess[3] > 0 && !values.ContainsKey(properties.aName3))
						{
							values.Add(properties.aName3, properties.aStringValue3);
						}
						if (properties.aSuccess[4] > 0 && !values.ContainsKey(properties.aName4))
						{
							values.Add(properties.aName4, properties.aStringValue4);
						}
						if (properties.aSuccess[5] > 0 && !values.ContainsKey(properties.aName5))
						{
							values.Add(properties.aName5, properties.aStringValue5);
						}
						if (properties.aSuccess[6] > 0 && !values.ContainsKey(properties.aName6))
						{
							values.Add(properties.aName6, properties.aStringValue6);
						}
						if (properties.aSuccess[7] > 0 && !values.ContainsKey(properties.aName7))
						{
							values.Add(properties.aName7, properties.aStringValue7);
						}
						if (properties.aSuccess[8] > 0 && !values.ContainsKey(properties.aName8))
						{
							values.Add(properties.aName8, properties.aStringValue8);
						}
						if (properties.aSuccess[9] > 0 && !values.ContainsKey(properties.aName9))
						{
							values.Add(properties.aName9, properties.aStringValue9);
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gets one user property value.
		/// </summary>
		/// <param name="name">The name of the property whose value is retrieved.</param>
		/// <param name="value">Reference to a string variable in whitch the property value is stored.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetUserProperty(string name, ref string value)
		{
			int empty = 0;

			dotGetProperties_t Properties = new dotGetProperties_t
			{
				Type = (Int32)ValueType.STRING_VALUE_TYPE,
				Source = (Int32)PropertySourceEnum.SOURCE_UDA
			};

			ArrayList Names = new ArrayList { name };

			if (!Identifier.IsValid())
			{
				return false;
			}
			// value is left untouched on any failure, so callers can preload a default.
			if (!IntGetProperties(Names, ref empty, ref Properties))
			{
				return false;
			}
			bool retVal = false;
			if (Properties.aSuccess[0] > 0)
			{
				value = Properties.aStringValue0;
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Gets one report-property value.
		/// </summary>
		/// <param name="name">The name of the property whose value is retrieved.</param>
		/// <param name="value">Reference to the string variable in which the value is stored.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>        
		public bool GetReportProperty(string name, ref string value)
		{
			Int32 empty = 0;
			dotGetProperties_t Properties = new dotGetProperties_t
			{
				Type = (Int32)ValueType.STRING_VALUE_TYPE,
				Source = (Int32)PropertySourceEnum.SOURCE_REPORT
			};

			var Names = new ArrayList { name };
			// There is no identifier check here because IntGetProperties returns false for an
			// invalid identifier before touching the native side.
			if (!IntGetProperties(Names, ref empty, ref Properties))
			{
				return false;
			}

			// The call can succeed while this name is not found. That shows only in aSuccess, and
			// value stays unchanged.
			if (Properties.aSuccess[0] > 0)
			{
				value = Properties.aStringValue0;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets one double user-defined property.
		/// </summary>
		/// <param name="name">The name of the property whose value is retrieved.</param>
		/// <param name="value">Reference to a double variable in whitch the value is stored.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetUserProperty(string name, ref double value)
		{
			Int32 empty = 0;

			dotGetProperties_t Properties = new dotGetProperties_t
			{
				Type = (Int32)ValueType.DOUBLE_VALUE_TYPE,
				Source = (Int32)PropertySourceEnum.SOURCE_UDA
			};

			ArrayList Names = new ArrayList { name };
			if (!IntGetProperties(Names, ref empty, ref Properties))
			{
				return false;
			}
			bool retVal = false;
			if (Properties.aSuccess[0] > 0)
			{
				value = Properties.aDoubleValues[0];
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Gets one double report-property.
		/// </summary>
		/// <param name="name">The name of the property whose value is retrieved.</param>
		/// <param name="value">Reference to a double variable in whitch the value is stored.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetReportProperty(string name, ref double value)
		{
			Int32 empty = 0;
			dotGetProperties_t Properties = new dotGetProperties_t
			{
				Type = (Int32)ValueType.DOUBLE_VALUE_TYPE,
				Source = (Int32)PropertySourceEnum.SOURCE_REPORT
			};

			ArrayList Names = new ArrayList();
			Names.Add(name);
			if (!IntGetProperties(Names, ref empty, ref Properties))
			{
				return false;
			}
			bool retVal = false;
			if (Properties.aSuccess[0] > 0)
			{
				value = Properties.aDoubleValues[0];
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Gets one integer user-defined property.
		/// </summary>
		/// <param name="name">The name of the property whose value is retrieved.</param>
		/// <param name="value">Reference to an integer variable in whitch the value is stored.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetUserProperty(string name, ref int value)
		{
			Int32 empty = 0;

			dotGetProperties_t Properties = new dotGetProperties_t
			{
				Type = (Int32)ValueType.INTEGER_VALUE_TYPE,
				Source = (Int32)PropertySourceEnum.SOURCE_UDA
			};

			ArrayList Names = new ArrayList { name };
			if (!IntGetProperties(Names, ref empty, ref Properties))
			{
				return false;
			}
			bool retVal = false;
			if (Properties.aSuccess[0] > 0)
			{
				value = Properties.aIntValues[0];
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Gets one integer report-property.
		/// </summary>
		/// <param name="name">The name of the property whose value is retrieved.</param>
		/// <param name="value">Reference to an integer variable in whitch the value is stored.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool GetReportProperty(string name, ref int value)
		{
			Int32 empty = 0;
			dotGetProperties_t Properties = new dotGetProperties_t
			{
				Type = (Int32)ValueType.INTEGER_VALUE_TYPE,
				Source = (Int32)PropertySourceEnum.SOURCE_REPORT
			};

			ArrayList Names = new ArrayList { name };
			if (!IntGetProperties(Names, ref empty, ref Properties))
			{
				return false;
			}
			bool retVal = false;
			if (Properties.aSuccess[0] > 0)
			{
				value = Properties.aIntValues[0];
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Fetches every user attribute of the given type code in one call, Int32.MinValue meaning
		/// all types. Names arrive in propertyIterator and values at the same index in
		/// propertyValue.
		/// </summary>
		private bool IntGetAllUserProperties(Int32 Type, ref Hashtable Values)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				dotGetProperties_t Properties = new dotGetProperties_t
				{
					Type = Type,
					Source = (Int32)PropertySourceEnum.SOURCE_ALL_UDAS,
					aDoubleValues = new Double[10],
					aIntValues = new Int32[10],
					aSuccess = new Int32[10]
				};
				Properties.FatherId.ToStruct(Identifier);

				List<object> propertyIterator = new List<object>();
				List<object> propertyValue = new List<object>();
				// Mismatched list lengths are treated as failure, and nothing is added to Values.
				if (DelegateProxy.Delegate.ExportGetAllProperties(ref Properties, ref propertyIterator, ref propertyValue) > 0 &&
					propertyIterator.Count == propertyValue.Count)
				{
					for (int i = 0; i < propertyValue.Count; i++)
					{
						// Hashtable.Add throws if Values already holds one of the returned names,
						// so callers should pass a table without those keys.
						Values.Add(propertyIterator[i], propertyValue[i]);
					}
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Shared helper for single and batched reads. It packs up to ten names from nIndex,
		/// advances nIndex, and issues one ExportGetProperties call. Type and Source must already
		/// be set by the caller. nIndex must be below names.Count.
		/// </summary>
		private bool IntGetProperties(ArrayList names, ref Int32 nIndex, ref dotGetProperties_t properties)
		{
			if (!Identifier.IsValid())
			{
				return false;
			}

			Int32 i = 0;

			// The first slot is filled unconditionally, so an empty list or an nIndex at the end
			// throws from the ArrayList indexer.
			properties.aName0 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName1 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName2 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName3 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName4 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName5 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName6 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName7 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName8 = (string)names[i++ + nIndex];

			if ((i + nIndex) < names.Count)
				properties.aName9 = (string)names[i++ + nIndex];

			// Example: names.Count 25 and nIndex 20 fill slots 0 to 4, set nProperties to 5 and
			// leave nIndex at 25.
			properties.nProperties = i;
			nIndex = nIndex + i;

			properties.aDoubleValues = new Double[10];
			properties.aIntValues = new Int32[10];
			properties.aSuccess = new Int32[10];
			// FatherId is set last so every batch targets this object whatever the caller put
			// there.
			properties.FatherId = new dotIdentifier_t(Identifier);

			return DelegateProxy.Delegate.ExportGetProperties(ref properties) > 0;
		}

		/// <summary>
		/// Gets the value of one string property in the database.
		/// </summary>
		/// <param name="name">Name of the property whose value is retrieved.</param>
		/// <param name="value">Reference into a string where the value is stored.</param>
		/// <returns><c>true</c> if the property was available and loaded; <c>false</c> if the object is new or the propery is empty or Model does not exist or
		/// the Identifier doesn't match an object in the model.</returns>
		public bool GetDynamicStringProperty(string name, ref string value)
		{
			// With an invalid identifier value is not touched. Otherwise it is always overwritten,
			// with an empty string if nothing was read.
			bool retVal = false;
			if (Identifier.IsValid())
			{
				value = string.Empty;
				dotStringProperty_t stringProperty = new dotStringProperty_t { aName = name };
				stringProperty.FatherId.ToStruct(Identifier);

				// The native side returns the text in pieces, which are joined in order. This
				// mirrors the 512-character split in SetDynamicStringProperty.
				var sb = new StringBuilder();
				List<string> values = new List<string>();
				if (DelegateProxy.Delegate.ExportGetStringPropertyFromDatabase(ref stringProperty, ref values) > 0 &&
					values.Count > 0)
				{
					// At least one piece must come back for true, so a stored empty text reads as
					// false with an empty value.
					retVal = true;
					foreach (string val in values)
					{
						sb.Append(val);
					}
				}
				value = sb.ToString();
			}

			return retVal;
		}

		/// <summary>
		/// Sets the value of one string property to the database. You need to do Modify to commit the change.
		/// </summary>
		/// <param name="name">Name of the property to set.</param>
		/// <param name="value">The value of the property to set.</param>
		/// <returns><c>true</c> if the property was succesfully set; <c>false</c> if the Model does not exist or
		/// the Identifier doesn't match an object in the model.</returns>
		public bool SetDynamicStringProperty(string name, string value)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				dotStringProperty_t stringProperty = new dotStringProperty_t { aName = name };
				stringProperty.FatherId.ToStruct(Identifier);

				// Splits value into pieces of at most 512 characters. Example: 1200 characters
				// become pieces of 512, 512 and 176. An empty string sends an empty list. value
				// must not be null because its Length is read.
				int i = 0;
				List<string> values = new List<string>();
				while (i < value.Length)
				{
					values.Add(value.Substring(i, Math.Min(512, value.Length - i)));
					i += 512;
				}

				return DelegateProxy.Delegate.ExportSetStringPropertyToDatabase(ref stringProperty, ref values) > 0;
			}
			return retVal;
		}

		/// <summary>
		/// Sets one string user-defined property.
		/// After setting all of the properties one needs to call the Modify-method to actually store the values to the model.
		/// </summary>
		/// <param name="name">The name of the property whose value is set.</param>
		/// <param name="value">The new value of the property.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool SetUserProperty(string name, string value)
		{
			bool retVal = false;
			dotSetProperty_t Properties = new dotSetProperty_t
			{
				Type = (Int32)ValueType.STRING_VALUE_TYPE,
				aStringValue = value
			};

			if (IntSetUserProperty(name, Properties))
			{
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Sets one double user-defined property.
		/// After setting all of the properties one needs to call the Modify-method to actually store the values to the model.
		/// </summary>
		/// <param name="name">The name of the property whose value is set.</param>
		/// <param name="value">The new value of the property.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool SetUserProperty(string name, double value)
		{
			bool retVal = false;
			dotSetProperty_t Properties = new dotSetProperty_t
			{
				Type = (Int32)ValueType.DOUBLE_VALUE_TYPE,
				DoubleValue = value
			};

			if (IntSetUserProperty(name, Properties))
			{
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Sets one integer user-defined property.
		/// After setting all of the properties one needs to call the Modify-method to actually store the values to the model.
		/// </summary>
		/// <param name="name">The name of the property whose value is set.</param>
		/// <param name="value">The new value of the property.</param>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool SetUserProperty(string name, int value)
		{
			bool retVal = false;
			dotSetProperty_t Properties = new dotSetProperty_t
			{
				Type = (Int32)ValueType.INTEGER_VALUE_TYPE,
				IntValue = value
			};

			if (IntSetUserProperty(name, Properties))
			{
				retVal = true;
			}
			return retVal;
		}


		/// <summary>
		/// Sets several user-defined properties at one go. A client can send several user-defined properties (of different types) at one go.
		/// After setting all of the properties one needs to call the Modify-method to actually store the values to the model.
		/// </summary>
		/// <param name="stringPropertyNames">An array of string property names.</param>
		/// <param name="stringValues">An array of string property values.</param>
		/// <param name="doublePropertyNames">An array of a double property's names.</param>
		/// <param name="doubleValues">An array of double property values.</param>
		/// <param name="intPropertyNames">An array of integer property names.</param>
		/// <param name="intValues">An array of a intetger property's values.</param>
		/// <returns>True if the operation was successful, false otherwise.</returns>
		public bool SetUserProperties(List<string> stringPropertyNames, List<string> stringValues,
			List<string> doublePropertyNames, List<double> doubleValues,
			List<string> intPropertyNames, List<int> intValues)
		{
			bool retVal = false;
			if (Identifier.IsValid())
			{
				List<dotSetProperty_t> list = new List<dotSetProperty_t>();
				dotIdentifier_t FatherId;
				FatherId = new dotIdentifier_t();
				FatherId.ToStruct(Identifier);

				// Each name/value pair of lists is checked on its own. A pair with different
				// counts is skipped without error while the other types are still sent, and the
				// result does not show which were skipped.
				if (stringPropertyNames.Count == stringValues.Count)
				{
					for (int i = 0; i < stringPropertyNames.Count; i++)
					{
						// Every entry gets the same FatherId, so all properties in the batch apply
						// to this object.
						list.Add(new dotSetProperty_t
						{
							aName = stringPropertyNames[i],
							Type = (Int32)ValueType.STRING_VALUE_TYPE,
							FatherId = FatherId,
							aStringValue = stringValues[i]
						});
					}
				}

				if (doublePropertyNames.Count == doubleValues.Count)
				{
					for (int i = 0; i < doublePropertyNames.Count; i++)
					{
						list.Add(new dotSetProperty_t
						{
							aName = doublePropertyNames[i],
							Type = (Int32)ValueType.DOUBLE_VALUE_TYPE,
							FatherId = FatherId,
							DoubleValue = doubleValues[i]
						});
					}
				}

				if (intPropertyNames.Count == intValues.Count)
				{
					for (int i = 0; i < intPropertyNames.Count; i++)
					{
						list.Add(new dotSetProperty_t
						{
							aName = intPropertyNames[i],
							Type = (Int32)ValueType.INTEGER_VALUE_TYPE,
							FatherId = FatherId,
							IntValue = intValues[i]
						});
					}
				}

				// All types go in one native call. An empty combined list is still passed to it.
				retVal = IntSetUserProperties(list);
			}
			return retVal;
		}

		private bool IntSetUserProperty(string name, dotSetProperty_t P)
		{
			bool retVal = false;

			if (Identifier.IsValid())
			{
				P.aName = name;

				P.FatherId.ToStruct(Identifier);

				if (DelegateProxy.Delegate.ExportSetProperty(ref P) > 0)
				{
					retVal = true;
				}
			}
			return retVal;
		}

		private bool IntSetUserProperties(List<dotSetProperty_t> Properties)
		{
			bool retVal = false;
			if (Identifier.IsValid() && DelegateProxy.Delegate.ExportSetProperties(Properties) > 0)
			{
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Gets the coordinate system of the model object.
		/// </summary>
		/// <returns>Coordinate system of the model object.</returns>
		public CoordinateSystem GetCoordinateSystem()
		{
			CoordinateSystem retCsys = null;
			if (Identifier.IsValid())
			{
				dotCoordinateSystem_t csys = new dotCoordinateSystem_t();
				dotModelObject_t modelObject = new dotModelObject_t();
				ToStruct(ref modelObject);

				if (DelegateProxy.Delegate.ExportGetCoordinateSystem(ref modelObject, ref csys) > 0)
				{
					retCsys = new CoordinateSystem();
					csys.FromStruct(retCsys);
				}
			}
			return retCsys;
		}

		/// <summary>
		/// Sets the object's phase.
		/// </summary>
		/// <param name="phase">Phase</param>
		/// <returns>True, if the phase has been set successfully; otherwise false. If returns false. The most possible reason is that it did not exist 
		/// phase with specified phase number.</returns>
		public bool SetPhase(Phase phase)
		{
			// Unlike most methods here, an invalid identifier throws instead of returning false.
			Int32 retVal;
			dotPhase_t Phase = new dotPhase_t();

			if (Identifier.IsValid())
			{
				Phase.Id.ToStruct(this.Identifier);
				Phase.PhaseNumber = phase.PhaseNumber;
				// The manipulation type tells the shared phase struct that this call writes the
				// phase.
				Phase.PhaseManipulationType = (int)PhaseManipulationTypeEnum.DOT_SET_OBJECT_PHASE;
				retVal = DelegateProxy.Delegate.ExportSetObjectPhase(ref Phase);
				// Success needs both a nonzero call result and a nonzero Phase.Result from the
				// native side.
				if (retVal != 0)
				{
					retVal = Phase.Result;
				}
			}
			else
			{
				throw new System.ArgumentException("Identifier not valid");
			}
			return retVal != 0;
		}

		/// <summary>
		/// Gets the object's phase information.
		/// </summary>
		/// <param name="phase">Phase information of the object.</param>
		/// <returns>True, if the phase was found from the database; otherwise false.</returns>
		public bool GetPhase(out Phase phase)
		{
			Int32 retVal;
			dotPhase_t Phase = new dotPhase_t();
			if (Identifier.IsValid())
			{
				Phase.Id.ToStruct(this.Identifier);
				Phase.PhaseManipulationType = (int)PhaseManipulationTypeEnum.DOT_GET_OBJECT_PHASE;
				retVal = DelegateProxy.Delegate.ExportGetObjectPhase(ref Phase);
				if (retVal != 0)
				{
					retVal = Phase.Result;
				}
				// Same two-step success check as SetPhase: the call result, then Phase.Result.
				if (retVal != 0)
				{
					phase = new Phase(Phase.PhaseNumber)
					{
						PhaseName = Phase.PhaseName,
						PhaseComment = Phase.PhaseComment,
						IsCurrentPhase = Phase.IsCurrentPhase
					};
				}
				else
				{
					// The out parameter is always assigned, so on failure callers get phase 0 and
					// false rather than null.
					phase = new Phase(0); // Model default phase, zero.
				}
			}
			else
			{
				throw new System.ArgumentException("Identifier not valid");
			}

			return retVal != 0;
		}

		/// <summary>
		/// Sets a label for an object.
		/// You need to call Modify() to commit the change.
		/// </summary>
		/// <param name="label">label for the object.</param>
		/// <exception cref="System.ArgumentNullException">If label is null.</exception>
		/// <returns>True</returns>
		public bool SetLabel(string label)
		{
			// Only stores the label locally. It reaches the model through ToStruct when Modify
			// runs.
			if (label != null)
			{
				ObjectLabel = label;
			}
			else
			{
				throw new ArgumentNullException("Label");
			}

			return true;
		}

		/// <summary>
		/// The custom type is stored as an ordinary string user attribute under this reserved name.
		/// Setting that attribute directly changes the custom type too.
		/// </summary>
		private const string CUSTOM_OBJECT_TYPE = "__CustomObjectType";
		/// <summary>
		/// Sets a CustomObjectType for an object.
		/// This is for a user to set a type of custom objects.
		/// You need to call Modify() to commit the change.
		/// </summary>
		/// <param name="type">type for the object.</param>
		/// <exception cref="System.ArgumentNullException">If type is null or empty.</exception>
		/// <returns>True if the operation was successful, false otherwise</returns>
		public bool SetCustomObjectType(string type)
		{
			// Both checks throw ArgumentNullException, including for an object whose identifier is
			// not valid.
			if (!Identifier.IsValid())
			{
				throw new System.ArgumentNullException("Custom Object Type must be set to an existing object");
			}
			if (string.IsNullOrEmpty(type))
			{
				throw new System.ArgumentNullException("Custom Object Type null or empty");
			}

			// As with SetUserProperty, Modify must still be called to store the value.
			return SetUserProperty(CUSTOM_OBJECT_TYPE, type);
		}

		/// <summary>
		/// Gets the CustomObjectType string of an object. If CustomObjectType is not set, or if ModelObject Identifier is not valid, string.empty is returned.
		/// </summary>
		public string GetCustomObjectType()
		{
			string value = string.Empty;
			if (Identifier.IsValid())
			{
				// The result is ignored, so a missing attribute leaves value as string.Empty.
				GetUserProperty(CUSTOM_OBJECT_TYPE, ref value);
			}
			return value;
		}

		/// <summary>
		/// Performs relational comparison.
		/// This method is based on the Identifier of a ModelObject. Local objects go first.
		/// </summary>
		/// <param name="obj"><see cref="ModelObject"/> to compare with.</param>
		/// <returns>-1, 0, or 1 depending on the value of comparison</returns>
		public int CompareTo(object obj)
		{
			// The default of -1 covers a non-ModelObject argument and any case where either
			// identifier is invalid, so a local object sorts before any non-null object.
			int retVal = -1;
			if (obj == null)
			{
				// Null sorts before everything, so this object compares greater.
				retVal = 1;
			}
			else
			{
				ModelObject comparisonObject = obj as ModelObject;
				if (Identifier.IsValid() && comparisonObject != null && comparisonObject.Identifier.IsValid())
				{
					if (comparisonObject.Identifier.ID == Identifier.ID)
					{
						retVal = 0;
					}
					// Returns 1 when the other ID is larger, and -1 when it is smaller, so sorting
					// orders stored objects by descending ID. Example: this ID 5 against other ID
					// 7 gives 1, and 7 sorts ahead of 5.
					if (comparisonObject.Identifier.ID > Identifier.ID)
					{
						retVal = 1;
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Checks if ModelObject is equal to another ModelObject.
		/// This method uses the Indetifier of a ModelObject.
		/// If both Identifiers are local, reference equality is used.
		/// </summary>
		/// <param name="other">ModelObject to compare to.</param>
		public bool Equals(ModelObject other)
		{
			bool retVal = false;

			if (other != null)
			{
				// Two stored objects are equal when their IDs match, even if they are different
				// instances or types.
				if (Identifier.IsValid() && other.Identifier.IsValid())
				{
					retVal = other.Identifier.ID == Identifier.ID;
				}
				else
				{
					// If either identifier is invalid, this falls back to Equals(object), which is
					// reference equality unless a subclass overrides it. A local object therefore
					// never equals a stored one.
					retVal = object.Equals(this, other);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Deletes the part from the model
		/// </summary>
		/// <returns>True if the deletion succeeded</returns>
		protected bool DeleteInstance()
		{
			bool retVal = false;
			// Called by subclasses' Delete. There is no identifier check here; the native call
			// decides.
			dotIdentifier_t id = new dotIdentifier_t(Identifier);

			// The ID is cleared only when the native delete succeeds. On failure the identifier
			// still refers to the object.
			if (DelegateProxy.Delegate.ExportDeleteObject(ref id) > 0)
			{
				//set ids to zero after the delete was successfull 
				Identifier.ID = 0;
				retVal = true;
			}

			return retVal;
		}

		internal void ToStruct(ref dotModelObject_t P)
		{
			// The base part of the struct is filled first, then the label held on this instance.
			base.ToStruct(ref P.Object);
			P.aLabel = ObjectLabel;
		}
		internal void FromStruct(ref dotModelObject_t P)
		{
			// Reads only the base part. The label is not updated from the struct.
			base.FromStruct(ref P.Object);
		}
	}
}
