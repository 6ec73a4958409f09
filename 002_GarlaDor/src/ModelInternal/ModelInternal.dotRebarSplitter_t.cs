/*
 * Splitter settings: a strip record and a cranking struct embedded by value, then int selectors
 * interleaved with double lengths and offsets. Field order defines the marshaled layout, so this
 * int/double interleaving must stay as declared.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("33D7E7A8-08AF-4D32-8517-FEC03FFF760E")]
    [Serializable]
    public struct dotRebarSplitter_t
    {
        public dotRebarStrip_t RebarStrip;
        
        public dotRebarCranking_t RebarCranking;
        public int SplitType;
        public int LappingType;
        public double LapLength;
        public int StaggerType;
        public double StaggerOffset;
        public int LapSide;
        public double SplitOffset;
        public int LapOffsetDir;
    };
}
