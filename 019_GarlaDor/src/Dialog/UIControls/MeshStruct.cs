/*
 * Groups the text values of one mesh: its grade and name, plus diameter, spacing, size, overlap
 * and overhang settings for the longitudinal and cross directions.
 */
namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// Every field is a string, so numbers stay unparsed and are null in a default struct.
    /// </summary>
    public struct MeshStruct
    {
        public string MeshGrade;
        public string MeshName;
        public string MeshDiameterLongitudinal;
        public string MeshDistanceLongitudinal;
        public string MeshLength;
        public string MeshMinimumOverlappingLogitudinal;
        public string MeshMaximumOverlappingLogitudinal;
        public string MeshLeftOverhangLongitudinal;
        public string MeshRightOverhangLongitudinal;
        public string MeshDiameterCross;
        public string MeshDistanceCross;
        public string MeshWidth;
        public string MeshMinimumOverlappingCross;
        public string MeshMaximumOverlappingCross;
        public string MeshLeftOverhangCross;
        public string MeshRightOverhangCross;
    }
}
