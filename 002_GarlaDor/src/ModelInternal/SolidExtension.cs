/*
 * Checks whether a Model.Solid is valid by copying its private id, creation type and forming
 * states into a dotSolid_t via reflection, then passing that record to the exported GetSolid call;
 * a nonzero return counts as valid.
 */
using System;
using System.Reflection;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
    public static class SolidExtension
    {
        /// <summary>
        /// Returns true if solid is valid.
        /// </summary>
        /// <param name="solid">The solid to be checked.</param>
        /// <returns>True if valid.</returns>
        public static bool IsValid(this Model.Solid solid)
        {
            dotSolid_t aSolid = new dotSolid_t(99);
            // These field names must match Solid's private fields exactly, or GetField returns
            // null and this line throws.
            aSolid.SolidId = ((Identifier)typeof(Model.Solid).GetField("solidId", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(solid)).ID;
            aSolid.CreationType = (int)typeof(Model.Solid).GetField("solidCreationType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(solid);
            aSolid.FormingStates.ToStruct((Forming.FormingStates)typeof(Model.Solid).GetField("solidFormingStates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(solid));

            aSolid.QueryType = 6;
            aSolid.AllowFailedSolids = false;

            // Only the return code is used; any changes the call makes to aSolid are ignored.
            if (DelegateProxy.Delegate.ExportGetSolid(ref aSolid) != 0)
            {
                return true;
            }

            return false;
        }

    }
}
