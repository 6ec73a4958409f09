/*
 * Copies an AnalysisLoadGroup into a marshallable struct and back. The identifier goes through the
 * nested dotIdentifier_t, the direction and type enums go as ints, the name sits in an
 * 80-character inline buffer, and the compatible and incompatible numbers are copied unchanged.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("957C4582-5D61-46B0-BC33-201E031BD342")]
    public struct DotAnalysisLoadGroup
    {
        private DotAnalysisObject analysisObject;
        private dotIdentifier_t loadGroupId;
        /// <summary>
        /// Holds CompatibleNumber. FromStruct also sets the Compatible flag from it.
        /// </summary>
        private int compatible;
        private int direction;
        private int incompatible;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string name;

        private int type;

        internal void ToStruct(GarlaDor.Analysis.AnalysisLoadGroup loadGroup)
        {
            this.analysisObject.ToStruct(loadGroup);
            this.loadGroupId.ToStruct(loadGroup.LoadGroupID);
            this.direction = (int)loadGroup.Direction;
            this.name = loadGroup.Name;
            this.type = (int)loadGroup.Type;
            // ToStruct reads only the numbers; it does not read the Compatible or Incompatible
            // flags.
            this.compatible = loadGroup.CompatibleNumber;
            this.incompatible = loadGroup.IncompatibleNumber;
        }

        internal void FromStruct(GarlaDor.Analysis.AnalysisLoadGroup loadGroup)
        {
            this.analysisObject.FromStruct(loadGroup);
            this.loadGroupId.FromStruct(loadGroup.LoadGroupID);
            loadGroup.Direction = (GarlaDor.Analysis.AnalysisLoadGroup.LoadGroupDirectionEnum)this.direction;
            loadGroup.Name = this.name;
            loadGroup.Type = (GarlaDor.Analysis.AnalysisLoadGroup.LoadGroupTypeEnum)this.type;
            loadGroup.CompatibleNumber = this.compatible;
            loadGroup.IncompatibleNumber = this.incompatible;
            // The flags are derived, not stored: a number of 1 gives true, while 0 or 2 gives
            // false.
            loadGroup.Compatible = this.compatible == 1;
            loadGroup.Incompatible = this.incompatible == 1;
        }
    }
}
