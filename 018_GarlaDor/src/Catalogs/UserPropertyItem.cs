using System;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Defines a user property (user-defined attribute) of the catalog.
    /// </summary>
    [Serializable]
    public class UserPropertyItem
    {
        /// <summary>Internal name of the user property.</summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>Data type code of the values (integer, double or string), as the catalog gives it.</summary>
        public int Type { get; set; }
        /// <summary>Description of the user property.</summary>
        public string Label { get; set; } = string.Empty;
        public UserPropertyFieldTypeEnum FieldType { get; set; }
        public UserPropertyLevelEnum Level { get; set; }
        public UserPropertyVisibilityEnum Visibility { get; set; }
        public bool AffectsNumbering { get; set; }
        public bool Unique { get; set; }

        /// <summary>
        /// Selects the user property by its name: on success every field takes the catalog's values.
        /// </summary>
        /// <returns>False if selection failed</returns>
        public bool Select()
        {
            dotcatUserPropertyItem_t item = new dotcatUserPropertyItem_t { Name = Name, ClientId = CatalogHandler.GetClientId() };
            if (DelegateProxy.Delegate.ExportSelectUserPropertyItem(ref item) <= 0)
            {
                return false;
            }
            Name = item.Name;
            Type = item.Type;
            Label = item.Label;
            FieldType = (UserPropertyFieldTypeEnum)item.FieldType;
            Level = (UserPropertyLevelEnum)item.Level;
            Visibility = (UserPropertyVisibilityEnum)item.Visibility;
            AffectsNumbering = item.AffectsNumbering != 0;
            Unique = item.Unique != 0;
            return true;
        }
    }
}
