using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;
using GarlaDor.Geometry3d;
using Operation = GarlaDor.Model.Operations.Operation;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Class allowing user to iterate trough shape catalog items.
    /// </summary>
    /// <remarks>Don't use the Reset() method after starting the iteration. This will mess up the iteration.</remarks>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A0BD5C06-EA0F-443C-8B43-72E25DCACC55")]
    public sealed class ShapeItemEnumerator : IEnumerator
    {
        private ShapeItem currentSelected;

        private readonly List<dotcatShapeEnumData_t> shapes = new List<dotcatShapeEnumData_t>();
        private int currentItemIndex = -1;

        /// <summary>
        /// The entire catalog listing is read once at construction, so shapes added later are not
        /// seen by this enumerator.
        /// </summary>
        internal ShapeItemEnumerator()
        {
            GetShapesFromDB();
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        /// <summary>
        /// Current entry
        /// </summary>
        public ShapeItem Current
        {
            get
            {
                // Shapes are loaded lazily, one per position. The selection is cached until
                // MoveNext clears it, so repeated reads of Current do not reselect. Outside the
                // valid range Current returns null.
                if (currentItemIndex >= 0 && currentItemIndex < shapes.Count && currentSelected == null)
                {
                    currentSelected = SelectShape(currentItemIndex);
                }

                return currentSelected;
            }
        }

        /// <summary>
        /// Method used for iterating between items.
        /// </summary>
        /// <returns><c>true</c> until the iteration has ended. When this becomes <c>false</c> the iteration is finished.</returns>
        /// <example>
        /// For example usage see <see cref="ShapeCatalogHandler.GetShape()"/>.
        /// </example>
        public bool MoveNext()
        {
            bool returnValue = true;
            // Advancing past the end keeps incrementing the index. Current then stays null and
            // MoveNext keeps returning false.
            currentItemIndex++;
            currentSelected = null;

            if (currentItemIndex >= shapes.Count)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Resets the <see cref="ShapeItemEnumerator"/>.
        /// </summary>
        public void Reset()
        {
            currentSelected = null;
            currentItemIndex = -1;
        }

        /// <summary>
        /// Gives the total size of Shapes list.
        /// </summary>
        /// <returns>Total size of Shapes list</returns>
        public int GetSize()
        {
            return shapes.Count;
        }

        private ShapeItem SelectShape(int index)
        {
            return GetShapeFromEntry(this.shapes[index]);
        }

        private bool GetShapesFromDB()
        {
            bool retVal = false;

            dotcatShapeEnumerator_t args = new dotcatShapeEnumerator_t();
            args.IndexToStart = 0;
            args.ClientId = CatalogHandler.GetClientId();
            ICDelegate d = DelegateProxy.Delegate;
            // Shapes are fetched in pages. Each page is appended and the start index advanced by
            // its size. The loop stops when the native side reports no more shapes, or when a call
            // returns zero, which leaves only the pages read so far. The return value is ignored
            // by the constructor.
            while (d.EnumerateShapes(ref args) > 0)
            {
                shapes.AddRange(args.aData);
                args.IndexToStart += args.aData.Count;
                if (args.MoreShapesLeft <= 0)
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// The catalog fingerprint fills both GeometryHash and Fingerprint. The BRep geometry is
        /// not loaded here, but handle points are fetched per shape.
        /// </summary>
        private static ShapeItem GetShapeFromEntry(dotcatShapeEnumData_t shapeEntry)
        {
            AABB extrema = new AABB();
            shapeEntry.Extrema.FromStruct(extrema);
            return new ShapeItem
            {
                Name = shapeEntry.ShapeName.aName,
                Guid = shapeEntry.ShapeGuid.aGuid,
                GeometryGuid = shapeEntry.GeometryGuid.aGuid,
                GeometryHash = shapeEntry.Fingerprint.aFingerprint,
                IsSolid = shapeEntry.Solidity > 0,
                Extrema = extrema,
                BrepType = (BrepType)shapeEntry.BrepType,
                Fingerprint = shapeEntry.Fingerprint.aFingerprint,
                HandlePoints = Operation.GetHandlePoints(shapeEntry.ShapeGuid.aGuid)
            };
        }
    }
}
