using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Model;
using GarlaDor.Datatype;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Two items are equal when Grade, Size, Usage and Code match.
    /// </summary>
    public class RebarItemComparer : IEqualityComparer<Catalogs.RebarItem>
    {
        public bool Equals(Catalogs.RebarItem rebarItem1, Catalogs.RebarItem rebarItem2)
        {
            if (rebarItem1 == null)
                return rebarItem2 == null;

            if (rebarItem2 == null)
                return false;

            return rebarItem1.Grade == rebarItem2.Grade &&
				   rebarItem1.Size == rebarItem2.Size &&
				   rebarItem1.Usage == rebarItem2.Usage &&
				   rebarItem1.Code == rebarItem2.Code;
        }

        public int GetHashCode(Catalogs.RebarItem obj)
        {
            // Combines the four compared fields, so items that Equals calls equal share a hash.
            return Tuple.Create(obj.Grade, obj.Size, obj.Usage, obj.Code).GetHashCode();
        }
    }

    /// <summary>
    /// Global instance of reinforcing bar DTO.
    /// </summary>
    public class RebarHandler
    {   
        /// <summary>
        /// Library specific implementation for ordering rebar sizes.
        /// </summary>
        public class RebarSizeComparer : IComparer<string>
        {
            /// <summary>
            /// Sizes that both parse as invariant-culture numbers sort by value, so "8" comes
            /// before "10". Otherwise the strings are compared by ordinal, giving "10" before "8".
            /// </summary>
            public int Compare(string x, string y)
            {
                double diameter1;
                double diameter2;

                if (double.TryParse(x, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out diameter1) &&
                    double.TryParse(y, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out diameter2))
                {
                    if (diameter1 < diameter2)
                    {
                        return -1;
                    }
                    else if (diameter1 > diameter2)
                    {
                        return 1;
                    }

                    return 0;
                }

                return string.CompareOrdinal(x, y);
            }
        }

        /// <summary>
        /// Built when the type is first used. The catalog is read only once, so later catalog
        /// changes are not seen.
        /// </summary>
        private static readonly RebarHandler Singleton = new RebarHandler(); //This is _the_ Singleton-object

        private readonly List<GarlaDor.Catalogs.RebarItem> rebarItems = new List<Catalogs.RebarItem>(); //All available rebar items
        private readonly List<GarlaDor.Catalogs.MeshItem> meshItems = new List<Catalogs.MeshItem>(); //All available mesh items

        /// <summary>
        /// Private constructor - the object itself can only be created internally.
        /// </summary>
        private RebarHandler()
        {

			var StructuresData = new GarlaDor.Catalogs.CatalogHandler(); //Well, let's start the 'catalog-handler' also.
            var enumerator = StructuresData.GetRebarItems();
            while(enumerator.MoveNext())
            {
                rebarItems.Add(enumerator.Current as Catalogs.RebarItem);
            }

            var meshenumerator = StructuresData.GetMeshItems();
            while (meshenumerator.MoveNext())
            {
                // Computes the derived dimensions on the mesh item before it is stored.
                SetMeshSizeAndOverhangs(meshenumerator.Current as Catalogs.MeshItem);
                meshItems.Add(meshenumerator.Current as Catalogs.MeshItem);
            }

        }
        /// <summary>
        /// Return a pointer to the global instance (Singleton) of the RebarHandler-object.
        /// </summary>
        public static RebarHandler Instance
        {
            get { return Singleton; }
        }

        /// <summary>
        /// Returns the catalog item for the given attributes.  As there's no 1:1 relationship between bar size and bending radius, this match is approximative.
        /// If an exact match with the radius isn't found, the item with the closest radius is returned.  Preference is given to 'TIE/STIRRUP' items over
        /// other item types.
        /// </summary>
        /// <param name="grade">The material grade of the reinforcing bar.</param>
        /// <param name="size">The bar size.</param>
        /// <param name="radius">The bending radius.  Note that this argument isn't always used by the underlying software and can be zeroed.</param>
        /// <returns>The closest matching catalog info instance, or an 'empty' instance if no match found - never null.</returns>
        public static Catalogs.RebarItem GetCatalogItem(string grade, string size, double radius)
        {
            // Despite the names, the tie/stirrup lookup is the default answer, and the main lookup
            // replaces it only when its radius is strictly closer.
            Catalogs.RebarItem bestMatch = GarlaDor.Catalogs.RebarItemEnumerator.SelectRebarItem(grade, size, "tie/stirrup");

            Catalogs.RebarItem preferredMatch = GarlaDor.Catalogs.RebarItemEnumerator.SelectRebarItem(grade, size, "main");

            if (bestMatch == null && preferredMatch == null)
            { 
                //No match found either way:
                return new Catalogs.RebarItem();
            }
        
            // If only one lookup found an item, that item is returned whatever its radius.
            if (bestMatch == null || preferredMatch == null)
            {
                //If one of the two options didn't match, return the other one:
                return preferredMatch ?? bestMatch;
            }
        
            //If both matched, keep the one with the closest radius match:
            if (Math.Abs(preferredMatch.BendRadius - radius) < Math.Abs(bestMatch.BendRadius - radius))
            { 
                bestMatch = preferredMatch;
            }
        
            return bestMatch;
        }

        /// <summary>
        /// Returns rebar items for the given rebar type reinforcements.  This method is only meant to be used with the external XSD file.
        /// Particularly, it will not return all possible items from the catalog.
        /// </summary>
        /// <param name="FilePath">Path to the XSD file.</param>
        /// <returns>Rebar items from the file.</returns>
        public static List<Catalogs.RebarItem> GetRebarItemsFromFile(String FilePath)
        {
            return RebarOperations.ReadRebarItemsFromFile(FilePath);
        }

        /// <summary>
        /// Returns list of diameters allowed for use in the 'Rebar' object.  This list is filtered by the rebar's grade.
        /// </summary>
        /// <param name="rebar">The Rebar-object.</param>
        /// <returns>A list of the available diameters.</returns>
        public IList<string> GetAvailableDiameters(Reinforcement rebar)
        {
            if (rebar == null)
            {
                // A null rebar is reported as ArgumentException, not ArgumentNullException.
                throw new ArgumentException("Invalid rebar instance", "rebar");
            }

            return GetAvailableDiameters(rebar.Grade);
        }

        /// <summary>
        /// Returns list of diameters allowed for the given rebar grade.
        /// </summary>
        /// <param name="grade">Material grade of the reinforcing bar.</param>
        /// <returns>A list of the available diameters.</returns>
        public IList<string> GetAvailableDiameters(string grade)
        {
            List<string> diameters = new List<string>();

            // Grade must match exactly and is case sensitive; sizes are deduplicated before
            // sorting.
            diameters.AddRange(rebarItems.Where(r => r.Grade == grade).Select(r => r.Size).Distinct());

            diameters.Sort(new RebarSizeComparer());

            return diameters;
        }

        /// <summary>
        /// Returns list of bending radiuses allowed for use in the 'Rebar' object.  The list is filtered depending on
        /// the rebar grade and the diameter already set.
        /// </summary>
        /// <param name="rebar">The Rebar-object.</param>
        /// <returns>A list of the available radiuses.</returns> 
        public IList<double> GetAvailableRadiuses(Reinforcement rebar)
        {    
            // Filters by grade and, once a size is set, by size, duplicates removed. A mesh keeps
            // its sizes elsewhere, so it is filtered by grade only. A null rebar throws
            // NullReferenceException.
            return rebarItems
                .Where(r => r.Grade == rebar.Grade && (string.IsNullOrEmpty(rebar._Size) || r.Size == rebar._Size))
                .Select(r => r.BendRadius).Distinct().ToList();
        }

        /// <summary>
        /// Returns the list of mesh items loaded in the global instance of the RebarHandler-object.
        /// </summary>
        /// <returns>Mesh items (built-in or user-defined) loaded in the global instance of the RebarHandler.</returns>
        public IEnumerable<Catalogs.MeshItem> GetMeshItems()
        {
            return meshItems;
        }

        /// <summary>
        /// Apply a new bar size, which should be selected by the end user.
        /// </summary>
        /// <param name="grade">The material grade of the reinforcing bar.</param>
        /// <param name="oldSize">The previous bar size.</param>
        /// <param name="newSize">The new bar size.</param>
        /// <param name="radiuses">Bending radius of the reinforcing bar.  The values for unaffected segments are preserved.</param>
        /// <param name="startHook">Start hook type and radius.</param>
        /// <param name="endHook">End hook type and radius.</param>
        public static bool ApplyNewRebarSize(
            string grade, 
            string oldSize, 
            string newSize, 
            System.Collections.ArrayList radiuses, 
            RebarHookData startHook, 
            RebarHookData endHook)
        {
            // Only the first radius is used to find the current catalog item; zero is used when
            // there are none.
            double radius = (radiuses == null || radiuses.Count <= 0 ? 0 : (double)radiuses[0]);

            Catalogs.RebarItem itemInUse = GetCatalogItem(grade, oldSize, radius);

            // Keeps the same usage as the current item. If no item is found for the new size,
            // false is returned and nothing has been changed.
            Catalogs.RebarItem newItem = GarlaDor.Catalogs.RebarItemEnumerator.SelectRebarItem(grade, newSize, itemInUse.Usage);

            if (newItem == null)
            {
                return false; 
            }

            //Populate the bend radiuses:            
            if (radiuses != null && radiuses.Count > 0)
            {
                for (int i = 0 ; i < radiuses.Count ; ++i)
                {
                    // A radius is replaced when the current item was not found for oldSize, or
                    // when it is within 0.5 of the catalog default. A value the user changed is
                    // kept.
                    if (itemInUse.Size != oldSize || 
                        Math.Abs(itemInUse.BendRadius - (double)radiuses[i]) < 0.5)
                    {
                        radiuses[i] = newItem.BendRadius;
                    }
                }
            }

            //Populate the end hook parameters:
            for (int i = 0; i < 2 ; ++i)
            {
                RebarHookData hook = (i == 0 ? startHook : endHook);

                if (hook == null || hook.Shape == RebarHookData.RebarHookShapeEnum.NO_HOOK)
                {
                    //No hook, move on:
                    continue;                    
                }

                switch (hook.Shape)
                {
                    case RebarHookData.RebarHookShapeEnum.NO_HOOK:
                        //No hook, no need to do anything:
                        continue;
                    case RebarHookData.RebarHookShapeEnum.HOOK_90_DEGREES:
                        //Populate from item:
                        hook.Radius = newItem.HookRadius90Degrees;
                        hook.Length = newItem.HookLength90Degrees;
                        break;
                    case RebarHookData.RebarHookShapeEnum.HOOK_135_DEGREES:
                        //Populate from item:
                        hook.Radius = newItem.HookRadius135Degrees;
                        hook.Length = newItem.HookLength135Degrees;
                        break;
                    case RebarHookData.RebarHookShapeEnum.HOOK_180_DEGREES:
                        //Populate from item:
                        hook.Radius = newItem.HookRadius180Degrees;
                        hook.Length = newItem.HookLength180Degrees;
                        break;
                    case RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK:
                        //Only replace values from default lookup if identical to the previous one.
                        if (itemInUse.Size != oldSize || 
                            Math.Abs(hook.Radius - itemInUse.HookRadius90Degrees) < 0.5)
                        {
                            hook.Radius = newItem.HookRadius90Degrees;
                        }
                        else if (Math.Abs(hook.Radius - itemInUse.HookRadius135Degrees) < 0.5)
                        {
                            hook.Radius = newItem.HookRadius135Degrees;
                        }
                        else if (Math.Abs(hook.Radius - itemInUse.HookRadius180Degrees) < 0.5)
                        {
                            hook.Radius = newItem.HookRadius180Degrees;
                        }

                        //Only replace values from default lookup if identical to the previous one.
                        if (itemInUse.Size != oldSize || 
                            Math.Abs(hook.Length - itemInUse.HookLength90Degrees) < 0.5)
                        {
                            hook.Length = newItem.HookLength90Degrees;
                        }
                        else if (Math.Abs(hook.Length - itemInUse.HookLength135Degrees) < 0.5)
                        {
                            hook.Length = newItem.HookLength135Degrees;
                        }
                        else if (Math.Abs(hook.Length - itemInUse.HookLength180Degrees) < 0.5)
                        {
                            hook.Length = newItem.HookLength180Degrees;
                        }
                        break;
                    default:
                        // An unknown hook shape returns false. The start hook and the radii may
                        // already have been changed by then.
                        return false;
                }                
            }

            return true;
        }

        /// <summary>
        /// Set mesh size and overhangs.
        /// </summary>
        /// <param name="item">New created mesh item.</param>
        public static void SetMeshSizeAndOverhangs(Catalogs.MeshItem item)
        {
            // With varying spacing, length and width come from the overhangs plus the spacing sum.
            // Otherwise the right overhangs come from length and width.
            if (IsVaryingSpacingValueString(item))
            {
                item.Length = GetTotalLength(item.LeftOverhangCross, item.RightOverhangCross, item.DistanceLongitudinal);
                item.Width = GetTotalLength(item.LeftOverhangLongitudinal, item.RightOverhangLongitudinal, item.DistanceCross);
            }
            else
            {
                // Note the axes: the longitudinal overhang uses Length and the cross spacing,
                // while the cross overhang uses Width and the longitudinal spacing.
                item.RightOverhangLongitudinal = GetOverhangRight(item.Length - item.LeftOverhangLongitudinal, Distance.Parse(item.DistanceCross).Millimeters);
                item.RightOverhangCross = GetOverhangRight(item.Width - item.LeftOverhangCross, Distance.Parse(item.DistanceLongitudinal).Millimeters);
            }
        }

        /// <summary>
        /// Get Overhang right.
        /// </summary>
        /// <param name="totalDistance">Total distance.</param>
        /// <param name="unitDistance">Unit distance.</param>
        public static double GetOverhangRight(double totalDistance, double unitDistance)
        {
            // Remainder after whole spacings. For example, total 1050 and spacing 200 gives 50. A
            // spacing at or near zero gives 0.
            double right = unitDistance > 0.0001 ? totalDistance % unitDistance : 0;

            // A zero remainder becomes one full spacing. For example, 1000 with spacing 200 gives
            // 200, not 0.
            if (right < 0.0001)
            {
                right = unitDistance;
            }

            return right;
        }

        /// <summary>
        /// Get total length by overhang left, right and distance.
        /// </summary>
        /// <param name="leftOverhang">Left overhang.</param>
        /// <param name="rightOverhang">Right overhang.</param>
        /// <param name="distance">Distance.</param>
        private static double GetTotalLength(double leftOverhang, double rightOverhang, string distance)
        {
            DistanceList sizes = DistanceList.Parse(distance);
            // For example, overhangs 25 and 25 with spacing "100 150 100" give 400.
            return leftOverhang + rightOverhang + sizes.Sum(d => d.Millimeters);
        }

        /// <summary>
        /// Is spacing value string
        /// </summary>
        /// <param name="item">MeshItem</param>
        private static bool IsVaryingSpacingValueString(GarlaDor.Catalogs.MeshItem item)
        {
            // Only meshes with a positive length and width are checked. Varying spacing means
            // either spacing string holds more than one value.
            if (item.Length > double.Epsilon && item.Width > double.Epsilon)
            {
                return DistanceList.Parse(item.DistanceCross).Count > 1 || DistanceList.Parse(item.DistanceLongitudinal).Count > 1;
            }

            return false;
        }
    }
}
