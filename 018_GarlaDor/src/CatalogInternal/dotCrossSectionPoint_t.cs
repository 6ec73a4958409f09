/*
 * Pairs a point with its chamfer; dotcatCrossSection_t stores up to 300 of these inline in
 * aCrossSectionPoints.
 */
using System;

using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("2CBA8156-B7A2-4EF7-BFF3-4EABD904F370")]
    public struct dotCrossSectionPoint_t
    {
        /// <summary>
        /// The point
        /// </summary>
        public dotPoint_t Point;

        /// <summary>
        /// The chamfer
        /// </summary>
        public dotChamfer_t Chamfer;
    }
}
