using GarlaDor.ModelInternal;

namespace GarlaDor.ModelInternal
{
    [System.Serializable]
    public sealed class FabricatorProject
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Location { get; set; }
        public string ShareToken { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FabricatorProject()
        {
            // Fields start as empty strings, not null, because GetHashCode calls GetHashCode on Id
            // and Location.
            Name = string.Empty;
            Id = string.Empty;
            Location = string.Empty;
            ShareToken = string.Empty;
        }
        /// <summary>
        /// Returns the current Fabricator Project used by the model. <c>Null</c> is returned
        /// if the model has no connection to a Fabricator Project.
        /// </summary>
        public static FabricatorProject GetFabricatorProject()
        {
            // Returns null when the native lookup reports failure, so callers must check for null
            // before use.
            FabricatorProject FabricatorInfo = new FabricatorProject();
            bool Success = FabricatorInfo.GetInfo();
            if (!Success)
            {
                FabricatorInfo = null;
            }

            return FabricatorInfo;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The object types must match exactly before the cast below.
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }
            else
            {
                var tmpObj = (FabricatorProject)obj;
                // Identity is Id plus Location; Name and ShareToken do not affect equality.
                return Id == tmpObj.Id && Location == tmpObj.Location;
            }
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals so equal objects hash alike; unchecked lets the
            // arithmetic wrap instead of throwing.
            unchecked
            {
                var hash = 19;
                hash = hash * -7 + Id.GetHashCode();
                hash = hash * -7 + Location.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Modifies the Fabricator Project of the current model and returns whether it succeeded.
        /// </summary>
        public bool Modify()
        {
            var info = new dotFabricatorProject_t();
            ToStruct(ref info);
            // Success means the native call returned a positive value.
            return (DelegateProxy.Delegate.ExportModifyFabricatorProject(ref info) > 0);
        }

        /// <summary>
        /// Gets the FabricatorProject of current model.
        /// </summary>
        internal bool GetInfo()
        {
            bool success = false;
            var info = new dotFabricatorProject_t();
            // On failure the fields keep their previous values.
            if (DelegateProxy.Delegate.ExportGetFabricatorProject(ref info) > 0)
            {
                success = true;
                FromStruct(ref info);
            }

            return success;
        }

        internal void ToStruct(ref dotFabricatorProject_t Info)
        {
            Info.ProjectId = Id;
            Info.ProjectRegion = Location;
            Info.ShareToken = ShareToken;
            
            // Name is sent only with a non-empty Id; otherwise ProjectName keeps whatever the
            // struct already held.
            if (!string.IsNullOrEmpty(Id))
            {
                Info.ProjectName = Name; 
            }
        }

        internal void FromStruct(ref dotFabricatorProject_t Info)
        {
            Id = Info.ProjectId;
            Location = Info.ProjectRegion;
            Name = Info.ProjectName;
            ShareToken = Info.ShareToken;
        }
    }
}
