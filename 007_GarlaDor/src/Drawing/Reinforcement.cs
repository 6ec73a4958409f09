/*
 * Models drawing reinforcement objects and their display settings, and exchanges them with a
 * native layer through handlers reached via GarlaDor.DrawingInternal.DelegateProxy.Delegate.
 * ReinforcementBase carries the shared enums and the Select, Modify and Delete round trip, and
 * nests one attributes class per reinforcement kind on top of ReinforcementBaseAttributes. The
 * concrete classes ReinforcementGroup, ReinforcementMesh, ReinforcementSetGroup,
 * ReinforcementSingle and ReinforcementStrand each set their object Type and create their matching
 * attributes object when constructed. Each concrete Attributes property casts the shared
 * _Attributes field to its own attributes class, so the kind of object and the kind of attributes
 * it holds must stay paired.
 */
namespace GarlaDor.Drawing
{
	using System.Collections.Generic;
	    /// <summary>
	    /// Abstract root of the reinforcement kinds. It converts itself to and from a native struct
	    /// for each database query, and its Attributes setter enforces that an attributes object
	    /// can only be replaced by another of the same runtime class.
	    /// </summary>
	    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("76DA953C-2488-4071-BF8C-2970BEFFFC18")]
	public abstract class ReinforcementBase : ModelObject
	{
	                /// <summary>
	                /// Members start at 1, so default(HookedEndSymbolTypes), which is 0, is not a
	                /// named member. The attribute classes always assign NoHook explicitly rather
	                /// than relying on the enum default.
	                /// </summary>
	                public enum HookedEndSymbolTypes
		{
			NoHook					= 1,
			HalfHook				= 2,
			FullHook				= 3
		}
		
		        /// <summary>
		        /// This is the type of ReinforcementBaseAttributes.ReinforcementRepresentation,
		        /// whose field starts at Stick. As with the other enums, 0 is not a named member.
		        /// </summary>
		        public enum ReinforcementRepresentationTypes
		{
			SingleLine				= 1,
			DoubleLine				= 2,
			Filled					= 3,
			Stick					= 4,		// default value
			OutLine					= 5,
			DoubleLineFilledEnds	= 6,
			SingleLineFilledEnds	= 7,
			OutlineIgnoreHoles		= 8
		}
		
		        /// <summary>
		        /// Used for ReinforcementVisibility on single, group, set group and strand
		        /// attributes, and twice on mesh attributes, once per bar direction. Every
		        /// attributes class shown starts these at All.
		        /// </summary>
		        public enum ReinforcementVisibilityTypes
		{
			All						= 1,		// default value
			First					= 2,
			Last					= 3,
			FirstAndLast			= 4,
			OneInTheMiddle			= 5,
			TwoInTheMiddle			= 6,
			Customized				= 7
		}
		
		        /// <summary>
		        /// Type of StraightEndSymbolType on the single, group, set group and strand
		        /// attributes. Each of them starts at NoSymbol.
		        /// </summary>
		        public enum StraightEndSymbolTypes
		{
			NoSymbol				= 1,		// default value
			HooksOnInnerSide		= 2,
			HooksOnOuterSide		= 3,
			HookOnReinforcementStartOuterSide	= 4,
			HookOnReinforcementStartInnerSide	= 5,
			FullHooks				= 6
		}
		
		        /// <summary>
		        /// Views the shared _Attributes field as the common base attributes class. Concrete
		        /// subclasses declare their own Attributes property with a narrower type, which
		        /// hides this one when accessed through the subclass type.
		        /// </summary>
		        public ReinforcementBase.ReinforcementBaseAttributes Attributes
		{
			get
			{
				return (ReinforcementBaseAttributes)_Attributes;
			}
			set
			{
				// The exact runtime classes must match, so a ReinforcementMeshAttributes cannot
				// replace a ReinforcementSingleAttributes through this setter. A null value, or a
				// null _Attributes, fails at GetType before the comparison.
				if (value.GetType() == _Attributes.GetType())
				{
					_Attributes = value;
				}
				else
				{
					throw new System.InvalidCastException("Cannot change attribute class type");
				}
			}
		}
		
		        /// <summary>
		        /// Shared round trip for Select, Modify and Delete. It copies this object into a
		        /// fresh struct, stamps the query type, and calls the native handler. On a zero
		        /// return it copies the struct back into this object and reports true. On any other
		        /// return this object's fields are not refreshed from the struct, and the result is
		        /// false.
		        /// </summary>
		        private bool DbOpearation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
		{
			bool Result = false;
			GarlaDor.DrawingInternal.dotGrReinforcementBase_t grt = new GarlaDor.DrawingInternal.dotGrReinforcementBase_t();
			// Set the struct to use the correct query type
			grt.ToStruct(this);
			// The query type is set after ToStruct, so the value copied from this object cannot
			// overwrite it.
			grt.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
			// Zero is the only return value treated as success. The struct is passed by ref so the
			// handler's changes are visible to FromStruct.
			if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportReinforcementHandler(ref grt) == 0)
			{
				grt.FromStruct(this);
				Result = true;
			}
			return Result;
		}
		
		        /// <summary>
		        /// Sends a QUERY_DELETE round trip. On success, this object is refreshed from
		        /// whatever the handler left in the struct.
		        /// </summary>
		        public override bool Delete()
		{
			return DbOpearation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE);
		}
		
		        /// <summary>
		        /// Sends a QUERY_UPDATE round trip to write this object's current state, including
		        /// its attributes as ToStruct copies them.
		        /// </summary>
		        public override bool Modify()
		{
			return DbOpearation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
		}
		
		        public override bool Insert()
		{
			throw new System.NotImplementedException("Reinforcements cannot be inserted yet.");
		}
		
		        /// <summary>
		        /// Sends a QUERY_SELECT round trip. On success, this object's fields are
		        /// overwritten with the values the handler returns.
		        /// </summary>
		        public override bool Select()
		{
			return DbOpearation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
		}
		
		    /// <summary>
		    /// Attributes for a single reinforcement. It adds visibility, straight-end symbol and
		    /// hooked-end symbol to the base attributes. The class is sealed, so the "as" cast in
		    /// IsEqual matches only this exact class.
		    /// </summary>
		    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("A3BB0B8F-0F57-4360-9D07-1D010291DA05")]
	public sealed class ReinforcementSingleAttributes : ReinforcementBase.ReinforcementBaseAttributes
	{
		                /// <summary>
		                /// Plain pass-through properties with no validation. Any value cast to the
		                /// enum is stored, including numbers that are not named members.
		                /// </summary>
		                public ReinforcementBase.ReinforcementVisibilityTypes ReinforcementVisibility
		{
		   get{ return _ReinforcementVisibility; }
		   set{ _ReinforcementVisibility = value; }
		}
		                public ReinforcementBase.StraightEndSymbolTypes StraightEndSymbolType
		{
		   get{ return _StraightEndSymbolType; }
		   set{ _StraightEndSymbolType = value; }
		}
		                public ReinforcementBase.HookedEndSymbolTypes HookedEndSymbolType
		{
		   get{ return _HookedEndSymbolType; }
		   set{ _HookedEndSymbolType = value; }
		}
		
		        /// <summary>
		        /// Resets the three kind-specific values. It runs in every constructor after the
		        /// base constructor has finished, so these three always hold All, NoSymbol and
		        /// NoHook before any explicit LoadAttributes call.
		        /// </summary>
		        private void InitializeDefaultAttributes()
		{
			ReinforcementVisibility = ReinforcementVisibilityTypes.All;
			StraightEndSymbolType	= StraightEndSymbolTypes.NoSymbol;
			HookedEndSymbolType		= HookedEndSymbolTypes.NoHook;
		}
		
		 		 
		 		 /// <summary>
		 		 /// The initializers match InitializeDefaultAttributes. They run before the base
		 		 /// constructor, and InitializeDefaultAttributes sets the same values again
		 		 /// afterwards.
		 		 /// </summary>
		 		 private ReinforcementBase.ReinforcementVisibilityTypes _ReinforcementVisibility = ReinforcementVisibilityTypes.All; 
		  		 private ReinforcementBase.StraightEndSymbolTypes _StraightEndSymbolType = StraightEndSymbolTypes.NoSymbol;  
		 		 private ReinforcementBase.HookedEndSymbolTypes _HookedEndSymbolType = HookedEndSymbolTypes.NoHook;
		   	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementSingleAttributes" /> class.
        /// Will read attributes from file xs_drawing_default.
        /// </summary>
        public ReinforcementSingleAttributes()
        {
            // Only the three kind-specific values are reset here. Everything else is left as the
            // base constructors produced it.
            InitializeDefaultAttributes();
        }
        
        	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementSingleAttributes" /> class.
        /// </summary>
        /// <param name="SkipAttributeLoading">For internal use only</param>
        internal ReinforcementSingleAttributes(bool SkipAttributeLoading) : base(SkipAttributeLoading)
        {
            // Hands the skip flag to ReinforcementBaseAttributes(bool), which forwards it to
            // AttributesBase. ReinforcementSingle uses this constructor.
            InitializeDefaultAttributes();
        }
        
        	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementSingleAttributes" /> class.
        /// Will read attributes from AttributeFile
        /// </summary>
        /// <param name="AttributeFile">Attribute file.</param>
        public ReinforcementSingleAttributes(string AttributeFile) : base(true)
        {
            // The base is built with skip set to true, and the defaults are applied first.
            // LoadAttributes must come after InitializeDefaultAttributes, or the loaded values for
            // these three fields would be reset to All, NoSymbol and NoHook.
            InitializeDefaultAttributes();
            LoadAttributes(AttributeFile);
        }
        
        	    /// <summary>
        /// IsEqual
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            // Starts at true and ANDs in each comparison. Because &= on bool does not
            // short-circuit, all comparisons run even after a mismatch. A null argument or one of
            // another class gives false.
            bool Result = true;
            ReinforcementSingleAttributes SourceAttributes = ObjectToCompare as ReinforcementSingleAttributes;
            if (SourceAttributes != null)
            {
                Result &= ReinforcementVisibility == SourceAttributes.ReinforcementVisibility;
                Result &= StraightEndSymbolType == SourceAttributes.StraightEndSymbolType;
                Result &= HookedEndSymbolType == SourceAttributes.HookedEndSymbolType;
                // Adds the shared representation, line and hide-flag comparison from
                // ReinforcementBaseAttributes.IsEqual.
                Result &= base.IsEqual(SourceAttributes);
            }
            else
            {
                Result = false;
            }
            return Result;
        }
	}    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("728698D6-CED3-45FC-9BA7-3FE06DAB1978")]
	public sealed class ReinforcementGroupAttributes : ReinforcementBase.ReinforcementBaseAttributes
	{
		                /// <summary>
		                /// Group attributes hold the same three kind-specific fields as single
		                /// attributes. The two classes stay distinct types, so the base Attributes
		                /// setter will not swap one for the other.
		                /// </summary>
		                public ReinforcementBase.ReinforcementVisibilityTypes ReinforcementVisibility
		{
		   get{ return _ReinforcementVisibility; }
		   set{ _ReinforcementVisibility = value; }
		}
		                public ReinforcementBase.StraightEndSymbolTypes StraightEndSymbolType
		{
		   get{ return _StraightEndSymbolType; }
		   set{ _StraightEndSymbolType = value; }
		}
		                public ReinforcementBase.HookedEndSymbolTypes HookedEndSymbolType
		{
		   get{ return _HookedEndSymbolType; }
		   set{ _HookedEndSymbolType = value; }
		}
		
		        /// <summary>
		        /// Resets the three group values after the base constructor runs. It is called
		        /// first in every constructor, before any load.
		        /// </summary>
		        private void InitializeDefaultAttributes()
		{
			ReinforcementVisibility = ReinforcementVisibilityTypes.All;
			StraightEndSymbolType	= StraightEndSymbolTypes.NoSymbol;
			HookedEndSymbolType		= HookedEndSymbolTypes.NoHook;
		}
		
		 		 
		 		 /// <summary>
		 		 /// Backing fields with the same starting values that InitializeDefaultAttributes
		 		 /// assigns again.
		 		 /// </summary>
		 		 private ReinforcementBase.ReinforcementVisibilityTypes _ReinforcementVisibility = ReinforcementVisibilityTypes.All; 
		  		 private ReinforcementBase.StraightEndSymbolTypes _StraightEndSymbolType = StraightEndSymbolTypes.NoSymbol;  
		 		 private ReinforcementBase.HookedEndSymbolTypes _HookedEndSymbolType = HookedEndSymbolTypes.NoHook;
		   	     	/// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementGroupAttributes" /> class.
		/// Will read attributes from file xs_drawing_default.
		/// </summary>
		public ReinforcementGroupAttributes()
		{
			// Resets only the three group fields and does not call LoadAttributes itself.
			InitializeDefaultAttributes();
		}
		
		        	/// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementGroupAttributes" /> class.
		/// This constructor will not load attributes to avoid extra work when we are going to load attributes again anyway.
		/// </summary>
		internal ReinforcementGroupAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
		{
			// ReinforcementGroup.Initialize reaches this constructor, passing its own skip flag
			// straight through.
			InitializeDefaultAttributes();
		}
		
		        /// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementGroupAttributes" /> class.
		/// Will read attributes from AttributeFile
		/// </summary>
		/// <param name="AttributeFile">Attribute file.</param>
		public ReinforcementGroupAttributes(string AttributeFile) : base(true)
		{
            // Defaults first, then the load, so values read from AttributeFile are not reset by
            // InitializeDefaultAttributes.
            InitializeDefaultAttributes();
			LoadAttributes(AttributeFile);
		}
		
		        /// <summary>
		/// IsEqual
		/// </summary>
		public override bool IsEqual(object ObjectToCompare)
		{
			// Equal only when the argument is a ReinforcementGroupAttributes whose three group
			// fields and shared base fields all match.
			bool Result = true;
			ReinforcementGroupAttributes SourceAttributes = ObjectToCompare as ReinforcementGroupAttributes;
			if (SourceAttributes != null)
			{
				Result &= ReinforcementVisibility == SourceAttributes.ReinforcementVisibility;
				Result &= StraightEndSymbolType == SourceAttributes.StraightEndSymbolType;
				Result &= HookedEndSymbolType == SourceAttributes.HookedEndSymbolType;
				Result &= base.IsEqual(SourceAttributes);
			}
			else
			{
				Result = false;
			}
			return Result;
		}
	}    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("51F7F3E0-6E59-47B4-B1B2-A5BC3E6A294F")]
	public sealed class ReinforcementSetGroupAttributes : ReinforcementBase.ReinforcementBaseAttributes
	{
		        /// <summary>
		        /// Backing fields for the set group attributes, with the same starting values that
		        /// InitializeDefaultAttributes assigns.
		        /// </summary>
		        ReinforcementVisibilityTypes reinforcementVisibility = ReinforcementVisibilityTypes.All;
		StraightEndSymbolTypes straightEndSymbolType = StraightEndSymbolTypes.NoSymbol;
		HookedEndSymbolTypes hookedEndSymbolType = HookedEndSymbolTypes.NoHook;
		
		        /// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementSetGroupAttributes" /> class.
		/// Will read attributes from file xs_drawing_default.
		/// </summary>
		public ReinforcementSetGroupAttributes()
		{
			// Applies defaults through the properties and performs no load of its own.
			InitializeDefaultAttributes();
		}
		        /// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementSetGroupAttributes" /> class.
		/// Will read attributes from AttributeFile
		/// </summary>
		/// <param name="AttributeFile">Attribute file.</param>
		public ReinforcementSetGroupAttributes(string AttributeFile) : base(true)
		{
            // The base is told to skip, then defaults are set, then AttributeFile is loaded. This
            // order keeps the loaded values.
            InitializeDefaultAttributes();
			LoadAttributes(AttributeFile);
		}
		
		/// <summary>
		/// Used by ReinforcementSetGroup.Initialize. The flag goes only to the base constructor,
		/// and this constructor never calls LoadAttributes.
		/// </summary>
		internal ReinforcementSetGroupAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
		{
			InitializeDefaultAttributes();
		}
		
		/// <summary>
		/// Assigns through the public properties, which write the lower-case backing fields without
		/// validation.
		/// </summary>
		private void InitializeDefaultAttributes()
		{
			ReinforcementVisibility = ReinforcementVisibilityTypes.All;
			StraightEndSymbolType	= StraightEndSymbolTypes.NoSymbol;
			HookedEndSymbolType		= HookedEndSymbolTypes.NoHook;
		}
		
		/// <summary>
		/// Pass-through accessors for the backing fields above.
		/// </summary>
		public ReinforcementVisibilityTypes ReinforcementVisibility
		{
			get {return reinforcementVisibility;}
			set {reinforcementVisibility = value;}
		}
		public StraightEndSymbolTypes StraightEndSymbolType
		{
			get {return straightEndSymbolType;}
			set {straightEndSymbolType = value;}
		}
		public HookedEndSymbolTypes HookedEndSymbolType
		{
			get {return hookedEndSymbolType;}
			set {hookedEndSymbolType = value;}
		}
		      	        /// <summary>
		/// IsEqual
		/// </summary>
		public override bool IsEqual(object ObjectToCompare)
		{
			// The same pattern as the other attribute classes: AND together three field
			// comparisons and the base comparison. A null argument or a different class yields
			// false.
			bool Result = true;
			ReinforcementSetGroupAttributes SourceAttributes = ObjectToCompare as ReinforcementSetGroupAttributes;
			if (SourceAttributes != null)
			{
				Result &= ReinforcementVisibility == SourceAttributes.ReinforcementVisibility;
				Result &= StraightEndSymbolType == SourceAttributes.StraightEndSymbolType;
				Result &= HookedEndSymbolType == SourceAttributes.HookedEndSymbolType;
				Result &= base.IsEqual(SourceAttributes);
			}
			else
			{
				Result = false;
			}
			return Result;
		}
	}    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("6FF9FA5D-1733-48CD-962F-68E86AB6AD1C")]
	public sealed class ReinforcementStrandAttributes : ReinforcementBase.ReinforcementBaseAttributes
	{
		                /// <summary>
		                /// Strand attributes carry the same three kind-specific values as single
		                /// attributes. Unlike those, the strand constructors route through
		                /// Initialize, which decides whether to load.
		                /// </summary>
		                public ReinforcementBase.ReinforcementVisibilityTypes ReinforcementVisibility
		{
		   get{ return _ReinforcementVisibility; }
		   set{ _ReinforcementVisibility = value; }
		}
		                public ReinforcementBase.StraightEndSymbolTypes StraightEndSymbolType
		{
		   get{ return _StraightEndSymbolType; }
		   set{ _StraightEndSymbolType = value; }
		}
		                public ReinforcementBase.HookedEndSymbolTypes HookedEndSymbolType
		{
		   get{ return _HookedEndSymbolType; }
		   set{ _HookedEndSymbolType = value; }
		}
		
		        /// <summary>
		        /// Resets the three strand values. Initialize calls it before any load.
		        /// </summary>
		        private void InitializeDefaultAttributes()
		{
			ReinforcementVisibility = ReinforcementVisibilityTypes.All;
			StraightEndSymbolType	= StraightEndSymbolTypes.NoSymbol;
			HookedEndSymbolType		= HookedEndSymbolTypes.NoHook;
		}
		
		 		 
		 		 /// <summary>
		 		 /// Field initializers equal to the defaults that InitializeDefaultAttributes
		 		 /// writes again.
		 		 /// </summary>
		 		 private ReinforcementBase.ReinforcementVisibilityTypes _ReinforcementVisibility = ReinforcementVisibilityTypes.All; 
		  		 private ReinforcementBase.StraightEndSymbolTypes _StraightEndSymbolType = StraightEndSymbolTypes.NoSymbol;  
		 		 private ReinforcementBase.HookedEndSymbolTypes _HookedEndSymbolType = HookedEndSymbolTypes.NoHook;
		   	    	/// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementStrandAttributes" /> class.
		/// Will read attributes from file xs_drawing_default.
		/// </summary>
		public ReinforcementStrandAttributes()
		{
			// Calls Initialize with skip set to true, so only the defaults are applied and
			// LoadAttributes is not called.
			Initialize("", true);
		}
		
		        	/// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementStrandAttributes" /> class.
		/// </summary>
		/// <param name="SkipLoadingAttributes">For internal use only</param>
		public ReinforcementStrandAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
		{
		    // The flag goes both to the base and to Initialize. With false, Initialize calls
		    // LoadAttributes with an empty file name after setting defaults.
		    Initialize("", SkipLoadingAttributes);
		}
		
		        /// <summary>
		/// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementStrandAttributes" /> class.
		/// Will read attributes from AttributeFile
		/// </summary>
		/// <param name="AttributeFile">Attribute file.</param>
		public ReinforcementStrandAttributes(string AttributeFile) : base(true)
		{
		    // The base skips, and Initialize's skip parameter defaults to false, so LoadAttributes
		    // runs with AttributeFile after the defaults.
		    Initialize(AttributeFile);
		}
		
		        /// <summary>
		        /// Defaults always come first. The load runs only when SkipLoadingAttributes is
		        /// false, and its success flag is discarded.
		        /// </summary>
		        private void Initialize(string AttributeFile, bool SkipLoadingAttributes = false)
		{
            InitializeDefaultAttributes();
            if(!SkipLoadingAttributes)
            {
			    LoadAttributes(AttributeFile);
            }
		}
		
		        /// <summary>
		/// IsEqual
		/// </summary>
		public override bool IsEqual(object ObjectToCompare)
		{
			// Compares the three strand fields and then the shared base fields. Every comparison
			// runs, because &= does not short-circuit.
			bool Result = true;
			ReinforcementStrandAttributes SourceAttributes = ObjectToCompare as ReinforcementStrandAttributes;
			if (SourceAttributes != null)
			{
				Result &= ReinforcementVisibility == SourceAttributes.ReinforcementVisibility;
				Result &= StraightEndSymbolType == SourceAttributes.StraightEndSymbolType;
				Result &= HookedEndSymbolType == SourceAttributes.HookedEndSymbolType;
				Result &= base.IsEqual(SourceAttributes);
			}
			else
			{
				Result = false;
			}
			return Result;
		}
	}    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("6F1FD900-D8B8-4033-9072-21FC2A524FAC")]
	public sealed class ReinforcementMeshAttributes : ReinforcementBase.ReinforcementBaseAttributes
	{
		/// <summary>
		/// Symbol index and size have no initializers, so they start at the language defaults 0 and
		/// 0.0. InitializeDefaultAttributes writes those same values again.
		/// </summary>
		private int _MeshReinforcementSymbolIndex;
		private double _MeshReinforcementSymbolSize;
		
		                /// <summary>
		                /// Mesh attributes keep separate visibility settings for the longitudinal
		                /// and the crossing bars instead of a single ReinforcementVisibility.
		                /// </summary>
		                public ReinforcementBase.ReinforcementVisibilityTypes MeshReinforcementVisibilityLongitudinal
		{
		   get{ return _MeshReinforcementVisibilityLongitudinal; }
		   set{ _MeshReinforcementVisibilityLongitudinal = value; }
		}
		                public ReinforcementBase.ReinforcementVisibilityTypes MeshReinforcementVisibilityCrossing
		{
		   get{ return _MeshReinforcementVisibilityCrossing; }
		   set{ _MeshReinforcementVisibilityCrossing = value; }
		}
		                /// <summary>
		                /// The index and size setters store any value as given, including negative
		                /// numbers.
		                /// </summary>
		                public int MeshReinforcementSymbolIndex
		{
		   get{ return _MeshReinforcementSymbolIndex; }
		   set{ _MeshReinforcementSymbolIndex = value; }
		}
		                public double MeshReinforcementSymbolSize
		{
		   get{ return _MeshReinforcementSymbolSize; }
		   set{ _MeshReinforcementSymbolSize = value; }
		}
		
		        /// <summary>
		        /// Both visibility directions start at All, and the symbol index and size start at
		        /// 0 and 0.0. This runs before any load in Initialize.
		        /// </summary>
		        private void InitializeDefaultAttributes()
        {
            MeshReinforcementVisibilityLongitudinal = ReinforcementVisibilityTypes.All;
            MeshReinforcementVisibilityCrossing = ReinforcementVisibilityTypes.All;
            MeshReinforcementSymbolIndex = 0;
            MeshReinforcementSymbolSize = 0.0;
        }
		
		 		 
		 		 /// <summary>
		 		 /// The initializers equal the defaults set again by InitializeDefaultAttributes.
		 		 /// </summary>
		 		 private ReinforcementBase.ReinforcementVisibilityTypes _MeshReinforcementVisibilityLongitudinal = ReinforcementVisibilityTypes.All; 
		  		 private ReinforcementBase.ReinforcementVisibilityTypes _MeshReinforcementVisibilityCrossing = ReinforcementVisibilityTypes.All; 
		   
        	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementMeshAttributes" /> class.
        /// Will read attributes from file xs_drawing_default.
        /// </summary>
        public ReinforcementMeshAttributes()
        {
            // Skip is passed as true, so this constructor only applies defaults and never calls
            // LoadAttributes.
            Initialize("", true);
        }
        
        	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementMeshAttributes" /> class.
        /// </summary>
        /// <param name="SkipLoadingAttributes">For internal use only</param>
        public ReinforcementMeshAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
        {
            // With SkipLoadingAttributes false, Initialize calls LoadAttributes with an empty file
            // name once the defaults are set.
            Initialize("",SkipLoadingAttributes);
        }
        
        	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementMeshAttributes" /> class.
        /// Will read attributes from AttributeFile
        /// </summary>
        /// <param name="AttributeFile">Attribute file.</param>
        public ReinforcementMeshAttributes(string AttributeFile) : base(true)
        {
        	// The base gets true, and Initialize uses its default skip value of false, so
        	// AttributeFile is loaded after the defaults.
        	Initialize(AttributeFile);
        }
        
        	    /// <summary>
        	    /// Same order as the strand version: defaults first, then an optional load whose
        	    /// return value is ignored.
        	    /// </summary>
        	    private void Initialize(string AttributeFile, bool SkipLoadingAttributes = false)
        {
            InitializeDefaultAttributes();
            if(!SkipLoadingAttributes)
            {
			    LoadAttributes(AttributeFile);
            }
        }
        
        	    /// <summary>
        /// IsEqual
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            // Requires an exact ReinforcementMeshAttributes. It compares both visibilities, the
            // index, the size and the base fields, and a null argument gives false.
            bool Result = true;
            ReinforcementMeshAttributes SourceAttributes = ObjectToCompare as ReinforcementMeshAttributes;
            if (SourceAttributes != null)
            {
                Result &= MeshReinforcementVisibilityLongitudinal == SourceAttributes.MeshReinforcementVisibilityLongitudinal;
                Result &= MeshReinforcementVisibilityCrossing == SourceAttributes.MeshReinforcementVisibilityCrossing;
                Result &= MeshReinforcementSymbolIndex == SourceAttributes.MeshReinforcementSymbolIndex;
                // The size is compared as GarlaDor.Datatype.Double values rather than with
                // raw ==, so equality follows that type's Equals.
                Result &= new GarlaDor.Datatype.Double(MeshReinforcementSymbolSize).Equals((GarlaDor.Datatype.Double)SourceAttributes.MeshReinforcementSymbolSize);
                Result &= base.IsEqual(SourceAttributes);
            }
            else
            {
                Result = false;
            }
            return Result;
        }
	}    [System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("3188254A-FBB8-49D6-BA28-BF6004CA7BBD")]
	public abstract class ReinforcementBaseAttributes : AttributesBase
	{
		        	/// <summary>
		        	/// Settings shared by every attributes class. CustomPresentation starts as an
		        	/// empty string and representation starts at Stick.
		        	/// </summary>
		        	private string _CustomPresentation = "";
		private ReinforcementRepresentationTypes _ReinforcementRepresentation = ReinforcementRepresentationTypes.Stick;
		/// <summary>
		/// Each instance gets its own LineTypeAttributes objects for visible and hidden lines. The
		/// setters below can replace them with any object, including null.
		/// </summary>
		private LineTypeAttributes _VisibleLines = new LineTypeAttributes();
		private LineTypeAttributes _HiddenLines = new LineTypeAttributes();
		private bool _HideLinesHiddenByPart;
		private bool _HideLinesHiddenByReinforcement;
		
		        /// <summary>
		        /// Shared representation setting, compared in IsEqual.
		        /// </summary>
		        public ReinforcementBase.ReinforcementRepresentationTypes ReinforcementRepresentation
		{
		   get{ return _ReinforcementRepresentation; }
		   set{ _ReinforcementRepresentation = value; }
		}
		        public LineTypeAttributes VisibleLines
		{
		   get{ return _VisibleLines; }
		   set{ _VisibleLines = value; }
		}
		        public LineTypeAttributes HiddenLines
		{
		   get{ return _HiddenLines; }
		   set{ _HiddenLines = value; }
		}
		        /// <summary>
		        /// Two independent hide flags. Both start false by the language default and are
		        /// both part of IsEqual.
		        /// </summary>
		        public bool HideLinesHiddenByPart
		{
		   get{ return _HideLinesHiddenByPart; }
		   set{ _HideLinesHiddenByPart = value; }
		}
		        public bool HideLinesHiddenByReinforcement
		{
		   get{ return _HideLinesHiddenByReinforcement; }
		   set{ _HideLinesHiddenByReinforcement = value; }
		}
		        /// <summary>
		        /// Free-form string with no validation. It is not part of IsEqual.
		        /// </summary>
		        public string CustomPresentation
		{
		   get{ return _CustomPresentation; }
		   set{ _CustomPresentation = value; }
		}
		
		        /// <summary>
		        /// Has an empty body. All three constructors call it after their base constructor.
		        /// </summary>
		        private void InitializeDefaultAttributes()
		{
			
		}
		
		        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementBaseAttributes" /> class.
        /// The objects member will be initialized to the corresponding default values.
        /// </summary>
        internal ReinforcementBaseAttributes()
        {
            // Internal, so only classes in this assembly can derive from it. The implicit base
            // call reaches the parameterless AttributesBase constructor.
            InitializeDefaultAttributes();
        }
        
        	    /// <summary>
        /// Initializes a new instance of the <see cref="T:GarlaDor.Drawing.ReinforcementBase.ReinforcementBaseAttributes" /> class.
        /// </summary>
        internal ReinforcementBaseAttributes(string AttributeFile) : base(AttributeFile)
        {
            // Forwards AttributeFile to the AttributesBase constructor that takes a file name.
            InitializeDefaultAttributes();
        }
        
        /// <summary>
        /// The derived attributes classes chain here, and their file-name constructors always pass
        /// true.
        /// </summary>
        internal ReinforcementBaseAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
        {
            InitializeDefaultAttributes();
        }
        
        	    /// <summary>
        	    /// Records AttributeFile in AttributeFilename before the handler call, so the name
        	    /// is kept even when loading fails. The object is copied to a struct, handed to the
        	    /// native attributes handler, and copied back only on a zero return. Otherwise the
        	    /// result is false and the fields keep their previous values.
        	    /// </summary>
        	    public override bool LoadAttributes(string AttributeFile)
        {
            bool returnvalue = false;
            GarlaDor.DrawingInternal.dotGrReinforcementBaseAttributes_t grt = new GarlaDor.DrawingInternal.dotGrReinforcementBaseAttributes_t();
            AttributeFilename = AttributeFile;
            grt.ToStruct(this);
            // Zero is the only success code, and the struct is exchanged by ref so FromStruct sees
            // the handler's output.
            if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportReinforcementBaseAttributesHandler(ref grt) == 0)
            {
                grt.FromStruct(this);
                returnvalue = true;
            }
            return returnvalue;
        }
        
        /// <summary>
        /// Starts at false, so a null argument or a non-ReinforcementBaseAttributes argument
        /// returns false. Line attributes are compared through LineTypeAttributes.IsEqual rather
        /// than by reference. CustomPresentation is not compared, and no AttributesBase comparison
        /// is made here.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool Result = false;
            ReinforcementBaseAttributes Attributes = ObjectToCompare as ReinforcementBaseAttributes;
            if (Attributes != null)
            {
                Result = true;
                Result &= ReinforcementRepresentation == Attributes.ReinforcementRepresentation;
                Result &= VisibleLines.IsEqual(Attributes.VisibleLines);
                Result &= HiddenLines.IsEqual(Attributes.HiddenLines);
                Result &= HideLinesHiddenByPart == Attributes.HideLinesHiddenByPart;
                Result &= HideLinesHiddenByReinforcement == Attributes.HideLinesHiddenByReinforcement;
            }
            return Result;
        }
	}
	}
	    /// <summary>
	    /// Group reinforcement. It pairs Type REINFORCEMENT_GROUP with a
	    /// ReinforcementGroupAttributes and adds a custom position fraction.
	    /// </summary>
	    [System.Serializable]
public class ReinforcementGroup : ReinforcementBase
{
	        /// <summary>
	        /// Hides the base property. The getter casts, so it throws InvalidCastException if
	        /// _Attributes holds another attributes class. The setter stores any
	        /// ReinforcementGroupAttributes without the base setter's runtime-type check.
	        /// </summary>
	        public ReinforcementBase.ReinforcementGroupAttributes Attributes
	{
		get
		{
			return (ReinforcementGroupAttributes)_Attributes;
		}
		set
		{
			_Attributes = value;
		}
	}
		        /// <summary>
		        /// Fraction starting at 0.5. The setter accepts the inclusive range 0.0 to 1.0. For
		        /// example, 1.0 is stored, while 1.01 or -0.1 throw ArgumentOutOfRangeException and
		        /// leave the old value.
		        /// </summary>
		        double _ReinforcementCustomPosition = 0.5;
		public double ReinforcementCustomPosition
	{
		set 
		{
			if ( value > 1.0 || value < 0.0 )
				throw new System.ArgumentOutOfRangeException("This value must be between 0.0 and 1.0.");
			_ReinforcementCustomPosition = value;
		} 
		get 
		{
			return _ReinforcementCustomPosition;
		}
	}
		
    /// <summary>
    /// Internal, so groups are created inside this assembly. Both constructors end in Initialize.
    /// </summary>
    internal ReinforcementGroup()
    {
        Initialize();
    }
    internal ReinforcementGroup(bool SkipLoadingAttributes)
    {
        Initialize(SkipLoadingAttributes);
    }
		        /// <summary>
		        /// Sets the object type, then creates fresh group attributes, passing the skip flag
		        /// to their internal constructor. The narrower Attributes setter is used here, so
		        /// no runtime-type comparison is made.
		        /// </summary>
		        private void Initialize(bool SkipLoadingAttributes = false)
	{
		Type = ObjectTypes.REINFORCEMENT_GROUP;
		Attributes = new ReinforcementGroupAttributes(SkipLoadingAttributes);
	}
		   	/// <summary>
		   	/// Only the attributes are compared. ReinforcementCustomPosition and the ModelObject
		   	/// state play no part, and a null argument or a non-group argument gives false.
		   	/// </summary>
		   	public override bool IsEqual(object ObjectToCompare)
	{
		bool Result = true;
		ReinforcementGroup SourceObject = ObjectToCompare as ReinforcementGroup;
		if (SourceObject != null)
		{
			Result &= Attributes.IsEqual(SourceObject.Attributes);
		}
		else
		{
			Result = false;
		}
		return Result;
	}
    }		[System.Serializable]
public class ReinforcementMesh : ReinforcementBase
{
	        /// <summary>
	        /// The getter casts _Attributes to ReinforcementMeshAttributes. The setter writes the
	        /// field directly, without the base class type check.
	        /// </summary>
	        public ReinforcementBase.ReinforcementMeshAttributes Attributes
	{
		get
		{
			return (ReinforcementMeshAttributes)_Attributes;
		}
		set
		{
			_Attributes = value;
		}
	}
		        /// <summary>
		        /// Longitudinal position fraction with the same inclusive 0.0 to 1.0 check as the
		        /// other position setters. For example, 0.25 is stored and 1.5 throws.
		        /// </summary>
		        double _ReinforcementCustomPositionLongitudinal = 0.5;
		public double ReinforcementCustomPositionLongitudinal
	{
		set 
		{
			if ( value > 1.0 || value < 0.0 )
				throw new System.ArgumentOutOfRangeException("This value must be between 0.0 and 1.0.");
			_ReinforcementCustomPositionLongitudinal = value;
		} 
		get 
		{
			return _ReinforcementCustomPositionLongitudinal;
		}
	}
		        /// <summary>
		        /// Crossing position, validated the same way but stored separately from the
		        /// longitudinal one.
		        /// </summary>
		        double _ReinforcementCustomPositionCrossing = 0.5;
		public double ReinforcementCustomPositionCrossing
	{
		set 
		{
			if ( value > 1.0 || value < 0.0 )
				throw new System.ArgumentOutOfRangeException("This value must be between 0.0 and 1.0.");
			_ReinforcementCustomPositionCrossing = value;
		} 
		get 
		{
			return _ReinforcementCustomPositionCrossing;
		}
	}
		
    internal ReinforcementMesh()
    {
        Initialize();
    }

    internal ReinforcementMesh(bool SkipLoadingAttributes)
    {
        Initialize(SkipLoadingAttributes);
    }
    
        /// <summary>
        /// Stamps REINFORCEMENT_MESH and builds mesh attributes using the public bool constructor,
        /// which loads from an empty file name when the flag is false.
        /// </summary>
        private void Initialize(bool SkipLoadingAttributes = false)
	{
		Type = ObjectTypes.REINFORCEMENT_MESH;
		Attributes = new ReinforcementMeshAttributes(SkipLoadingAttributes);
	}
        /// <summary>
        /// Equality depends on the mesh attributes alone. Neither custom position is compared.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
	{
		bool Result = true;
		ReinforcementMesh SourceObject = ObjectToCompare as ReinforcementMesh;
		if (SourceObject != null)
		{
			Result &= Attributes.IsEqual(SourceObject.Attributes);
		}
		else
		{
			Result = false;
		}
		return Result;
	}
		    }    [System.Serializable]
public class ReinforcementSetGroup : ReinforcementBase
{
	/// <summary>
	/// Starts at 0.5. It is changed only through ReinforcementCustomPosition, which enforces 0.0 to
	/// 1.0.
	/// </summary>
	double reinforcementCustomPosition = 0.5;

    /// <summary>
    /// Both internal constructors delegate to Initialize, which is declared at the end of the
    /// class.
    /// </summary>
    internal ReinforcementSetGroup()
    {
        Initialize();
    }
    internal ReinforcementSetGroup(bool SkipLoadingAttributes)
    {
        Initialize(SkipLoadingAttributes);
    }
	
        /// <summary>
        /// Narrowed view of _Attributes. A mismatched attributes class makes the getter throw
        /// InvalidCastException.
        /// </summary>
        public ReinforcementBase.ReinforcementSetGroupAttributes Attributes
	{
		get
		{
			return (ReinforcementSetGroupAttributes)_Attributes;
		}
		set
		{
			_Attributes = value;
		}
	}
	/// <summary>
	/// Rejects values above 1.0 or below 0.0 with ArgumentOutOfRangeException. For example, 0.0 and
	/// 1.0 are both accepted.
	/// </summary>
	public double ReinforcementCustomPosition
	{
		set 
		{
			if ( value > 1.0 || value < 0.0 )
				throw new System.ArgumentOutOfRangeException("This value must be between 0.0 and 1.0.");
			reinforcementCustomPosition = value;
		} 
		get 
		{
			return reinforcementCustomPosition;
		}
	}
	        /// <summary>
	        /// Compares only the set group attributes. The custom position and the model
	        /// identifiers are not compared.
	        /// </summary>
	        public override bool IsEqual(object ObjectToCompare)
	{
		bool Result = true;
		ReinforcementSetGroup SourceObject = ObjectToCompare as ReinforcementSetGroup;
		if (SourceObject != null)
		{
			Result &= Attributes.IsEqual(SourceObject.Attributes);
		}
		else
		{
			Result = false;
		}
		return Result;
	}
	        /// <summary>
	        /// Asks the native side for the model objects behind this set group, identified by this
	        /// object's identifier and its drawing's identifier. A non-zero handler result leaves
	        /// the list empty, so callers get an empty list rather than null.
	        /// </summary>
	        public List<Identifier> GetModelIdentifiers()
	{
		List<Identifier> modelIdentifiers = new List<Identifier>();
		GarlaDor.DrawingInternal.dotGrReinforcementSetGroupIdentifiers_t retreinforcementsetgroupIdentifiers = new GarlaDor.DrawingInternal.dotGrReinforcementSetGroupIdentifiers_t();
		// Both identifiers are copied into the request struct before the call, so the handler
		// receives which drawing object to resolve.
		retreinforcementsetgroupIdentifiers.DrawingObjectIdentifier.ToStruct(this.Identifier);
		retreinforcementsetgroupIdentifiers.DrawingIdentifier.ToStruct(this.DrawingIdentifier);
		List<System.Int32> retModelIdentifiers = new List<System.Int32>();
                // The handler fills retModelIdentifiers by ref. Its contents are used only when
                // the call returns zero.
                if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportReinforcementSetGroupGetModelIdentifiers(ref retreinforcementsetgroupIdentifiers, ref retModelIdentifiers) == 0)
                {
                    // Each raw integer is wrapped in a new Identifier, in the order the handler
                    // returned them. Duplicates, if any, are kept.
                    foreach (System.Int32 modelIdentifier_tmp in retModelIdentifiers)
                    {
                        Identifier modelIdentifier = new Identifier(modelIdentifier_tmp);
                        modelIdentifiers.Add(modelIdentifier);
                    }
                }
		return modelIdentifiers;
	}
		        /// <summary>
		        /// Sets REINFORCEMENT_SET_GROUP and attaches new set group attributes built with
		        /// the given skip flag.
		        /// </summary>
		        private void Initialize(bool SkipLoadingAttributes = false)
	{
		Type = ObjectTypes.REINFORCEMENT_SET_GROUP;
		Attributes = new ReinforcementSetGroupAttributes(SkipLoadingAttributes);
	}
		    }    [System.Serializable]
public class ReinforcementSingle : ReinforcementBase
{
	        /// <summary>
	        /// The getter casts _Attributes to ReinforcementSingleAttributes. The setter stores the
	        /// value without comparing runtime types.
	        /// </summary>
	        public ReinforcementBase.ReinforcementSingleAttributes Attributes
	{
		get
		{
			return (ReinforcementSingleAttributes)_Attributes;
		}
		set
		{
			_Attributes = value;
		}
	}
		        /// <summary>
		        /// Position fraction starting at 0.5. Values outside 0.0 to 1.0, such as 2.0, throw
		        /// and leave the field unchanged.
		        /// </summary>
		        double _ReinforcementCustomPosition = 0.5;
		public double ReinforcementCustomPosition
	{
		set 
		{
			if ( value > 1.0 || value < 0.0 )
				throw new System.ArgumentOutOfRangeException("This value must be between 0.0 and 1.0.");
			_ReinforcementCustomPosition = value;
		} 
		get 
		{
			return _ReinforcementCustomPosition;
		}
	}
	
    /// <summary>
    /// Internal constructors. The flag-less one passes false to Initialize through the optional
    /// parameter.
    /// </summary>
    internal ReinforcementSingle()
    {
        Initialize();
    }
    internal ReinforcementSingle(bool SkipAttributes)
    {
        Initialize(SkipAttributes);
    }
			        /// <summary>
			        /// Type becomes REINFORCEMENT, and the attributes come from the internal
			        /// ReinforcementSingleAttributes(bool) constructor.
			        /// </summary>
			        private void Initialize(bool SkipAttributes = false)
	{
		Type = ObjectTypes.REINFORCEMENT;
		Attributes = new ReinforcementSingleAttributes(SkipAttributes);
	}
		   	/// <summary>
		   	/// Delegates entirely to ReinforcementSingleAttributes.IsEqual. A null argument or a
		   	/// different class returns false.
		   	/// </summary>
		   	public override bool IsEqual(object ObjectToCompare)
	{
		bool Result = true;
		ReinforcementSingle SourceObject = ObjectToCompare as ReinforcementSingle;
		if (SourceObject != null)
		{
			Result &= Attributes.IsEqual(SourceObject.Attributes);
		}
		else
		{
			Result = false;
		}
		return Result;
	}
    }    [System.Serializable]
public class ReinforcementStrand : ReinforcementBase
{
	        /// <summary>
	        /// Reads _Attributes as strand attributes, and writes it directly, bypassing the base
	        /// class runtime-type check.
	        /// </summary>
	        public ReinforcementBase.ReinforcementStrandAttributes Attributes
	{
		get
		{
			return (ReinforcementStrandAttributes)_Attributes;
		}
		set
		{
			_Attributes = value;
		}
	}
		        /// <summary>
		        /// Starts at 0.5. The setter keeps values within the inclusive range 0.0 to 1.0 by
		        /// throwing on anything outside it.
		        /// </summary>
		        double _ReinforcementCustomPosition = 0.5;
		public double ReinforcementCustomPosition
	{
		set 
		{
			if ( value > 1.0 || value < 0.0 )
				throw new System.ArgumentOutOfRangeException("This value must be between 0.0 and 1.0.");
			_ReinforcementCustomPosition = value;
		} 
		get 
		{
			return _ReinforcementCustomPosition;
		}
	}
		   	/// <summary>
		   	/// Equality rests on the strand attributes only. The custom position does not take
		   	/// part.
		   	/// </summary>
		   	public override bool IsEqual(object ObjectToCompare)
	{
		bool Result = true;
		ReinforcementStrand SourceObject = ObjectToCompare as ReinforcementStrand;
		if (SourceObject != null)
		{
			Result &= Attributes.IsEqual(SourceObject.Attributes);
		}
		else
		{
			Result = false;
		}
		return Result;
	}
		   
    /// <summary>
    /// Both constructors reach Initialize. Without an argument, the skip flag defaults to false.
    /// </summary>
    internal ReinforcementStrand()
    {
        Initialize();
    }
    internal ReinforcementStrand(bool SkipLoadingAttributes)
    {
        Initialize(SkipLoadingAttributes);
    }
	        /// <summary>
	        /// Stamps REINFORCEMENT_STRAND and creates strand attributes. With the flag false, the
	        /// public bool constructor loads from an empty file name after defaults.
	        /// </summary>
	        private void Initialize(bool SkipLoadingAttributes = false)
	{
		Type = ObjectTypes.REINFORCEMENT_STRAND;
		Attributes = new ReinforcementStrandAttributes(SkipLoadingAttributes);
	}
    }}
