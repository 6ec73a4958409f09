/*
 * Building hierarchy objects (site, building, storey) and spaces. Each is inserted, selected,
 * modified and deleted through a single Operate call, which puts the operation kind into a struct.
 * Every subclass copies its properties into that struct and calls one host export. When the host
 * returns a positive result, the subclass reads the identifier and properties back. On failure the
 * properties stay as they were.
 */
using System;
using System.Collections.Generic;
using GarlaDor.ModelInternal;
using GarlaDor.ModelInternal.BuildingHierarchy;
using GarlaDor.Model.BuildingSpaces;

namespace GarlaDor.Model
{
    /// <summary>
    /// The building hierarchy objects (site, building, storey) and spaces: each is read and
    /// written through one host operation, the kind of operation given in the struct.
    /// </summary>
    [Serializable]
    public abstract class BuildingHierarchyObject : ModelObject
    {
        /// <summary>Name of the object.</summary>
        public string Name { get; set; }
        /// <summary>Description of the object.</summary>
        public string Description { get; set; }

        protected BuildingHierarchyObject()
        {
            Name = string.Empty;
            Description = string.Empty;
        }

        /// <summary>
        /// All four operations differ only in the operation code, so each subclass implements
        /// Operate once.
        /// </summary>
        public override bool Insert() { return Operate(dotBuildingObjectOperationsEnum.DOT_BUILDING_CREATE_OBJECT); }
        public override bool Select() { return Operate(dotBuildingObjectOperationsEnum.DOT_BUILDING_SELECT_OBJECT); }
        public override bool Modify() { return Operate(dotBuildingObjectOperationsEnum.DOT_BUILDING_MODIFY_OBJECT); }
        public override bool Delete() { return Operate(dotBuildingObjectOperationsEnum.DOT_BUILDING_DELETE_OBJECT); }

        /// <summary>Runs the operation on the host; a created object gets its identifier back.</summary>
        internal abstract bool Operate(dotBuildingObjectOperationsEnum operation);

        internal string Guid
        {
            // An empty GUID is sent as an empty string, not as all-zero digits.
            get { return Identifier.GUID == System.Guid.Empty ? string.Empty : Identifier.GUID.ToString(); }
        }

        internal void SetIdentifier(int id, string guid)
        {
            System.Guid parsed;
            // A GUID string that is null or unparsable gives Guid.Empty. The middle identifier
            // value is always 0.
            Identifier = new Identifier(id, 0, System.Guid.TryParse(guid, out parsed) ? parsed : System.Guid.Empty);
        }
    }

    /// <summary>The building site.</summary>
    [Serializable]
    public sealed class Site : BuildingHierarchyObject
    {
        internal override bool Operate(dotBuildingObjectOperationsEnum operation)
        {
            dotBuildingHierarchySiteOperation_t site = new dotBuildingHierarchySiteOperation_t
            {
                id = Identifier.ID, aGuid = Guid, aName = Name, aDescription = Description, OperationType = (int)operation
            };
            // The host fills the same struct, so on success the properties below are refreshed
            // even after an insert.
            if (DelegateProxy.Delegate.ExportBuildingHierarchySiteOperation(ref site) <= 0)
            {
                return false;
            }
            SetIdentifier(site.id, site.aGuid);
            Name = site.aName;
            Description = site.aDescription;
            return true;
        }
    }

    /// <summary>A building of the site, between its bottom and top elevations.</summary>
    [Serializable]
    public sealed class Building : BuildingHierarchyObject
    {
        public double BottomElevation { get; set; }
        public double TopElevation { get; set; }

        internal override bool Operate(dotBuildingObjectOperationsEnum operation)
        {
            dotBuildingHierarchyBuildingOperation_t building = new dotBuildingHierarchyBuildingOperation_t
            {
                id = Identifier.ID, aGuid = Guid, aName = Name, aDescription = Description, OperationType = (int)operation,
                BottomElevation = BottomElevation, TopElevation = TopElevation
            };
            // This list is passed to the host by reference, but only the struct's fields are read
            // back.
            List<dotContourPoint_t> contour = new List<dotContourPoint_t>();
            if (DelegateProxy.Delegate.ExportBuildingHierarchyBuildingOperation(ref building, ref contour) <= 0)
            {
                return false;
            }
            SetIdentifier(building.id, building.aGuid);
            Name = building.aName;
            Description = building.aDescription;
            BottomElevation = building.BottomElevation;
            TopElevation = building.TopElevation;
            return true;
        }
    }

    /// <summary>A storey of a building, at its elevation.</summary>
    [Serializable]
    public sealed class Storey : BuildingHierarchyObject
    {
        public string ParentGuid { get; set; }
        public string LevelInfo { get; set; }
        public double Elevation { get; set; }
        public double LevelOffset { get; set; }
        public double BottomOffset { get; set; }

        internal override bool Operate(dotBuildingObjectOperationsEnum operation)
        {
            dotBuildingHierarchyStoreyOperation_t storey = new dotBuildingHierarchyStoreyOperation_t
            {
                id = Identifier.ID, aGuid = Guid, aParentGuid = ParentGuid, aName = Name, aDescription = Description,
                OperationType = (int)operation, aLevelInfo = LevelInfo, Elevation = Elevation, LevelOffset = LevelOffset,
                BottomOffset = BottomOffset
            };
            if (DelegateProxy.Delegate.ExportBuildingHierarchyStoreyOperation(ref storey) <= 0)
            {
                return false;
            }
            SetIdentifier(storey.id, storey.aGuid);
            ParentGuid = storey.aParentGuid;
            Name = storey.aName;
            Description = storey.aDescription;
            LevelInfo = storey.aLevelInfo;
            Elevation = storey.Elevation;
            LevelOffset = storey.LevelOffset;
            BottomOffset = storey.BottomOffset;
            return true;
        }
    }

    /// <summary>A space of a storey, made from a shape.</summary>
    [Serializable]
    public sealed class Space : BuildingHierarchyObject
    {
        public int Number { get; set; }
        public string ShapeName { get; set; }
        public string Zone { get; set; }
        public double Height { get; set; }
        public double BottomOffset { get; set; }
        /// <summary>
        /// Volume has no public setter and is only filled from the host's reply.
        /// </summary>
        public double Volume { get; private set; }
        public string ParentGuid { get; set; }

        internal override bool Operate(dotBuildingObjectOperationsEnum operation)
        {
            // The operation is converted by its numeric value, so each building operation maps to
            // the space operation with the same number.
            dotBuildingSpaceOperationsEnum spaceOperation = (dotBuildingSpaceOperationsEnum)(int)operation;
            dotBuildingSpacesSpaceOperation_t space = new dotBuildingSpacesSpaceOperation_t
            {
                id = Identifier.ID, aGuid = Guid, aName = Name, aDescription = Description, Number = Number,
                aBrepShapeName = ShapeName, aZone = Zone, height = Height, bottom_offset = BottomOffset,
                aParentGuid = ParentGuid, OperationType = (int)spaceOperation
            };
            List<dotContourPoint_t> contour = new List<dotContourPoint_t>();
            if (DelegateProxy.Delegate.ExportBuildingSpacesOperation(ref space, ref contour) <= 0)
            {
                return false;
            }
            SetIdentifier(space.id, space.aGuid);
            Name = space.aName;
            Description = space.aDescription;
            Number = space.Number;
            ShapeName = space.aBrepShapeName;
            Zone = space.aZone;
            Height = space.height;
            BottomOffset = space.bottom_offset;
            Volume = space.volume;
            ParentGuid = space.aParentGuid;
            return true;
        }
    }
}
