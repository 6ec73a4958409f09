/*
 * Records one clash as the two identifiers involved plus an integer type code.
 */
using System.Runtime.InteropServices;
using System;


namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("3D35A6A8-92AC-4C28-973F-0C09FF7232A1")]
    public struct dotClash_t
    {
        public dotIdentifier_t Id1;
        public dotIdentifier_t Id2;
        public int Type;
    }
}
