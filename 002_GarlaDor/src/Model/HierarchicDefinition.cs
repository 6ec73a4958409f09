using System;
using System.Collections;
using System.Runtime.InteropServices;

using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	/// <summary>
	/// A class that describes the definition of a hierarchic structure
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[Guid( "6188AF64-7683-4703-91FC-102B8439F17B" )]
	public sealed class HierarchicDefinition : ModelObject
	{
		/// <summary>
		/// Sizes of the fixed arrays sent to the host. ToStruct and FromStruct both throw
		/// OverflowException at 256 or more children, so at most 255 fit.
		/// </summary>
		private static readonly int MAX_HIERARCHIC_CHILDREN = 256;
		private static readonly int MAX_HIERARCHIC_LIST_OBJECTS = 256;

		private string				_Name				;
		private string				_CustomType			;
		private HierarchicDefinitionTypeEnum _HierarchyType		;
		private HierarchicDefinition _Father			;
		private string				_HierarchyIdentifier;
		private bool				_Drawable			;
		private ArrayList			_HierarchicChildren	;
		
		/// <summary>
		/// The name of the hierarchic defintion.
		/// A name can be any combination of letters, digits and spacing(blanks).
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// The character(s) that GarlaDor writes into the hierarchic custom type attribute of all the garlador model objects that belong to the parent instance of this definition
		/// </summary>
		public string CustomType
		{
			get { return _CustomType; }
			set { _CustomType = value; }
		}

		/// <summary>
		/// The type of the hierarchy.
		/// </summary>
		public HierarchicDefinitionTypeEnum HierarchyType
		{
			get { return _HierarchyType; }
			set { _HierarchyType = value; }
		}

		/// <summary>
		/// The hierarchic definition which is the parent of this definition in the hierarchy tree <see cref="HierarchicDefinition"/>.
		/// </summary>
		public HierarchicDefinition Father	
		{
			get { return _Father;   }	
			set {	_Father = value;}	
		}

		public string HierarchyIdentifier
		{
			get { return _HierarchyIdentifier; }
			set { _HierarchyIdentifier = value; }
		}
		
		public bool Drawable
		{
			get { return _Drawable; }
			set { _Drawable = value; }
		}
		
		/// <summary>
		/// The hierarchic definitions which are the children of this definition in the hierarchy tree <see cref="HierarchicDefinition"/>.
		/// </summary>
		public ArrayList HierarchicChildren
		{
			// Returns the live list. Anything added to it directly must be a HierarchicDefinition,
			// or the cast in ToStruct throws.
			get { return _HierarchicChildren; }	
			set 
			{
				// Keeps only non-null HierarchicDefinition instances with valid identifiers and
				// drops the rest without error. A null value gives an empty list, never null.
				ArrayList validObjects = new ArrayList();

				if ( value != null )
				{
					foreach ( ModelObject hier in value )
					{
						if ( hier != null && hier.Identifier.IsValid() )
							// YOU CHECK THAT THE OBJECTS ARE HierarchicDefinition objects
							if ( hier.GetType() == typeof( HierarchicDefinition ) )
								validObjects.Add( hier );
					}
				}

				_HierarchicChildren = validObjects;	
			}
		}

		/// <summary>
		/// Constructor
		/// A default constructor. The name, custom type and hierarchy identifier are empty strings.
		/// </summary>
		public HierarchicDefinition()
		{
			_Name = "";
			_CustomType = "";
			_HierarchyType = HierarchicDefinitionTypeEnum.DOT_HIERARCHIC_CUSTOM_TYPE;		
			_HierarchyIdentifier = "";
			_Father = null;
			_Drawable = false;
			_HierarchicChildren = new ArrayList();
		}

		/// <summary>
		/// Constructs an object with the given identifier.
		/// </summary>
		/// <param name="ID">The identifier of the hierarchic definition.</param>
		public HierarchicDefinition( Identifier ID )
		{
			// A null identifier is rejected. The other fields get the same defaults as the
			// parameterless constructor.
			if ( ReferenceEquals( ID, null ) )
				throw new ArgumentNullException("ID");

			Identifier = ID;
			
			_Name = "";
			_CustomType = "";
			_HierarchyType = HierarchicDefinitionTypeEnum.DOT_HIERARCHIC_CUSTOM_TYPE;		
			_HierarchyIdentifier = "";
			_Father = null;
			_Drawable = false;
			_HierarchicChildren = new ArrayList();
		}

		///<summary>
		/// Adds the tekla structure objects to a hierarchic definition.
		///</summary>
		///<remarks> Only valid objects are added. </remarks>
		public bool AddObjects(ArrayList Objects)
		{
			ArrayList validObjects = new ArrayList();
			// Objects must not be null, and every entry must be a ModelObject, or the foreach cast
			// throws. Null entries and entries with invalid identifiers are skipped.
			foreach ( ModelObject mo in Objects )
			{
				if ( mo != null && mo.Identifier.IsValid() )
					validObjects.Add( mo );
			}

			return ModifyObjectRelations(validObjects, dotObjectOperationsEnum.DOT_CREATE_OBJECT);
		}

		/// <summary>
		/// Removes the tekla structure objects from a hierarchic definition
		/// </summary>
		/// <remarks> Only valid objects are removed. </remarks>
		public bool RemoveObjects(ArrayList Objects)
		{
			ArrayList validObjects = new ArrayList();
			foreach ( ModelObject mo in Objects )
			{
				if ( mo != null && mo.Identifier.IsValid() )
					validObjects.Add( mo );
			}
			
			return ModifyObjectRelations(validObjects, dotObjectOperationsEnum.DOT_DELETE_OBJECT);
		}

		/// <summary>
		/// Sends identifiers to the host in batches of 255, with this definition as father. Only
		/// the last batch's result is returned. An empty list makes no host call and returns false.
		/// </summary>
		private bool ModifyObjectRelations(IList Objects, dotObjectOperationsEnum Action)
		{
			int r = 0;
			dotHierarchicDefinition_t p = new dotHierarchicDefinition_t();
			ToStruct(ref p);

			dotHierarchicList_t childList = new dotHierarchicList_t();

			childList.ModelFatherObject = p.ModelObject;

			int iterateObjects;

			if (Objects.Count > 0)
			{
				ICDelegate cDelegate = DelegateProxy.Delegate;
				//one time loop if less than 255 objs or loop through  lists of 255
				for (iterateObjects = 0; iterateObjects * 255 < Objects.Count; iterateObjects++)
				{
					childList = new dotHierarchicList_t();
					childList.ModelFatherObject = p.ModelObject;
					switch (Action)
					{
						case dotObjectOperationsEnum.DOT_CREATE_OBJECT: childList.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_CREATE; break;
						case dotObjectOperationsEnum.DOT_DELETE_OBJECT: childList.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_DELETE; break;
						default: break;
					}
					// The buffer holds 256 entries, one more than a batch ever fills.
					childList.aObjects = new int[MAX_HIERARCHIC_LIST_OBJECTS];
					childList.nObjects = Math.Min(Objects.Count - iterateObjects * 255, 255);
					for (int j = 0; j < Objects.Count - iterateObjects * 255 && j < 255; j++)
					{
						childList.aObjects[j] = ((ModelObject)Objects[j + iterateObjects * 255]).Identifier.ID;
					}
					r = cDelegate.ExportHierarchicObjectChildrenOperation(ref childList);
				}
			}
			return r > 0;
		}

		///<summary>Create hierarchic definition -object to the active model.</summary>
		/// <returns>True if the operation was successful.</returns>
		public override bool Insert()
		{
			// Insert does not check the identifier. The identifier is set from the host only when
			// creation succeeds.
			return CreateInstance();
		}

		/// <summary>Select a hierarchic definition object in the active model.
		/// This method sets member Attributes depending on the values in the model.</summary>
		/// <returns>True if the operation was successful.</returns>
		public override bool Select()
		{
			bool r = false;
			// Select, Modify and Delete return false rather than throw on an invalid identifier.
			if ( Identifier.IsValid() )
				r = SelectInstance();
			return r;
		}

		/// <summary>Modify an existing hierarchic definition object in the active model.
		/// Use this method, for example to rename a hierachic definition.</summary>
		/// <returns>True if the operation was successful.</returns>
		public override bool Modify() 
		{
			bool r = false;
			if ( Identifier.IsValid() )
				r = ModifyInstance();
			return r;
		}

		/// <summary>Delete a hierachic definition in the active model.</summary>
		/// <returns>True if the operation was successful.</returns>
		public override bool Delete()
		{
			bool r = false;
			if( Identifier.IsValid() )
				r = DeleteInstance();
			return r;
		}

		private bool CreateInstance()
		{
			bool r = false;
			dotHierarchicDefinition_t P = new dotHierarchicDefinition_t();
			ToStruct(ref P);
			P.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_CREATE;

			if ( DelegateProxy.Delegate.ExportHierarchicDefinition(ref P) > 0 )
			{
				r = true;
				P.ModelObject.Object.Identifier.FromStruct(Identifier);
			}

			return r;
		}

		private bool SelectInstance()
		{
			bool r = false;
			dotHierarchicDefinition_t P = new dotHierarchicDefinition_t();
			ToStruct(ref P);
			P.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_SELECT;

			if ( DelegateProxy.Delegate.ExportHierarchicDefinition(ref P) > 0 )
			{
				r = true;
				FromStruct(ref P);
			}
			return r;
		}

		private bool ModifyInstance()
		{
			bool r = false;
			dotHierarchicDefinition_t P = new dotHierarchicDefinition_t();
			ToStruct(ref P);
			P.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_MODIFY;
			if ( DelegateProxy.Delegate.ExportHierarchicDefinition(ref P) > 0 )
			{
				r = true;
			}
			return r;
		}

		internal void ToStruct(ref dotHierarchicDefinition_t P)
		{
			base.ToStruct(ref P.ModelObject);
			P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.HIERARCHIC_DEFINITION;			
			
			P.aName = _Name;
			P.aCustomType = _CustomType;
			P.aHierarchyIdentifier = _HierarchyIdentifier;
			P.HierarchyType = ( int ) _HierarchyType;
			// The father is sent by identifier only; 0 means none.
			if ( _Father != null )
				P.ObjectParent = _Father.Identifier.ID;
			else
				P.ObjectParent = 0;
			P.Drawable = (_Drawable ? 1 : 0);

			P.nSubHierarchyIds = _HierarchicChildren.Count;			
			P.aSubHierarchyIds = new int [MAX_HIERARCHIC_CHILDREN];

			// Exactly 256 children also throws here.
			if (_HierarchicChildren.Count < MAX_HIERARCHIC_CHILDREN )
			{
				for( int i=0; i<_HierarchicChildren.Count; ++i)
					P.aSubHierarchyIds[i] = ((HierarchicDefinition)_HierarchicChildren[i]).Identifier.ID;
			}			
			else
			{
				throw new OverflowException("Number of children of a hierarchic definition exceeds the limit.");
			}
		}

		internal void FromStruct(ref dotHierarchicDefinition_t P)
		{
			base.FromStruct(ref P.ModelObject);
				
			_Name = P.aName;
			_CustomType = P.aCustomType;
			_HierarchyIdentifier = P.aHierarchyIdentifier;
			_HierarchyType = (HierarchicDefinitionTypeEnum)P.HierarchyType;
			// Any positive value reads as true.
			_Drawable = ( P.Drawable > 0 ? true : false );

			if ( P.ObjectParent != 0 )
				_Father = new HierarchicDefinition() {Identifier = { ID = P.ObjectParent }};
			else
				_Father = null;

			// Clears in place, so a list obtained earlier from HierarchicChildren is emptied too.
			_HierarchicChildren.Clear();
			if (P.nSubHierarchyIds < MAX_HIERARCHIC_CHILDREN)
			{
				for ( int i=0; i<P.nSubHierarchyIds; ++i)
				{
					HierarchicDefinition child = new HierarchicDefinition() {Identifier = { ID = P.aSubHierarchyIds[i] }};
					// Each child is selected from the host, and its own FromStruct selects its
					// children, so the whole subtree is loaded. A child with the father's
					// identifier, or one that fails to select, is left out.
					if ( P.ObjectParent != child.Identifier.ID && child.Select() )
						_HierarchicChildren.Add(child);
				}
			}
			else
			{
				throw new OverflowException("Number of children of a hierarchic definition exceeds the limit.");
			}
		}
	}
}
