/*
 * Holds the model's one project info record as plain strings and moves it to and from the host
 * through DelegateProxy.Delegate. Select asks ExportGetProjectInfo for a filled struct and copies
 * it in with FromStruct. Modify packs every property with ToStruct and sends it with
 * ExportModifyProjectInfo. Insert and Delete return false without calling the host. Reading also
 * turns the GUID string into the object's Identifier when it parses as a Guid.
 */
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Project info of the model. It is one per model: it is read with Select and written with Modify.
    /// </summary>
    [Serializable]
    public sealed class ProjectInfo : ModelObject
    {
        public string Description { get; set; }
        /// <summary>
        /// Info1, Info2 and Info3 travel in the struct's aExtra1, aExtra2 and aExtra3 slots, as
        /// ToStruct and FromStruct show.
        /// </summary>
        public string Info1 { get; set; }
        public string Info2 { get; set; }
        public string Info3 { get; set; }
        public string EndDate { get; set; }
        public string StartDate { get; set; }
        public string Designer { get; set; }
        public string Location { get; set; }
        public string Address { get; set; }
        public string PostalBox { get; set; }
        public string Town { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string Object { get; set; }
        public string Builder { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ProjectNumber is carried in the struct's aProjectNo field.
        /// </summary>
        public string ProjectNumber { get; set; }
        public string ModelSharingLocalPath { get; set; }
        public string ModelSharingServerPath { get; set; }
        /// <summary>
        /// The setter is private, so GUID changes only in FromStruct. It holds what Select last
        /// read, and null before any read; ToStruct sends it back as it stands.
        /// </summary>
        public string GUID { get; private set; }

        /// <summary>
        /// Every property starts null. Modify sends every property, so an instance that was never
        /// selected writes null for each field the caller did not set.
        /// </summary>
        internal ProjectInfo()
        {
        }

        /// <summary>The project info cannot be inserted: each model has one.</summary>
        public override bool Insert()
        {
            return false;
        }

        /// <summary>Reads the project info of the model.</summary>
        public override bool Select()
        {
            dotProjectInfo_t info = new dotProjectInfo_t();
            // A result above zero counts as success. On zero or less, nothing is copied and the
            // properties keep their earlier values.
            if (DelegateProxy.Delegate.ExportGetProjectInfo(ref info) > 0)
            {
                FromStruct(ref info);
                return true;
            }
            return false;
        }

        /// <summary>Writes the project info to the model.</summary>
        public override bool Modify()
        {
            dotProjectInfo_t info = new dotProjectInfo_t();
            // The struct starts at its defaults, so the host receives exactly what ToStruct copies
            // into it.
            ToStruct(ref info);
            return DelegateProxy.Delegate.ExportModifyProjectInfo(ref info) > 0;
        }

        /// <summary>The project info cannot be deleted.</summary>
        public override bool Delete()
        {
            return false;
        }

        internal void ToStruct(ref dotProjectInfo_t p)
        {
            p.aDescription = Description;
            p.aExtra1 = Info1;
            p.aExtra2 = Info2;
            p.aExtra3 = Info3;
            p.aEndDate = EndDate;
            p.aStartDate = StartDate;
            p.aDesigner = Designer;
            p.aLocation = Location;
            p.aAddress = Address;
            p.aPostalBox = PostalBox;
            p.aTown = Town;
            p.aRegion = Region;
            p.aPostalCode = PostalCode;
            p.aCountry = Country;
            p.aObject = Object;
            p.aBuilder = Builder;
            p.aName = Name;
            p.aProjectNo = ProjectNumber;
            p.aModelSharingLocalPath = ModelSharingLocalPath;
            p.aModelSharingServerPath = ModelSharingServerPath;
            // The GUID goes out as read, so a Modify after Select carries the same GUID back to
            // the host.
            p.GUID = GUID;
        }

        internal void FromStruct(ref dotProjectInfo_t p)
        {
            Description = p.aDescription;
            Info1 = p.aExtra1;
            Info2 = p.aExtra2;
            Info3 = p.aExtra3;
            EndDate = p.aEndDate;
            StartDate = p.aStartDate;
            Designer = p.aDesigner;
            Location = p.aLocation;
            Address = p.aAddress;
            PostalBox = p.aPostalBox;
            Town = p.aTown;
            Region = p.aRegion;
            PostalCode = p.aPostalCode;
            Country = p.aCountry;
            Object = p.aObject;
            Builder = p.aBuilder;
            Name = p.aName;
            ProjectNumber = p.aProjectNo;
            ModelSharingLocalPath = p.aModelSharingLocalPath;
            ModelSharingServerPath = p.aModelSharingServerPath;
            GUID = p.GUID;
            // The user properties of the project info are reached through its GUID.
            Guid guid;
            // When GUID is null or not a valid Guid, TryParse fails and Identifier keeps its
            // earlier value.
            if (Guid.TryParse(GUID, out guid))
            {
                Identifier = new Identifier(guid);
            }
        }
    }
}
