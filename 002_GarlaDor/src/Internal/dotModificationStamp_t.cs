/*
 * Carries one integer modification stamp. ToStruct loads it from a plain int, and FromStruct
 * writes it into a ModificationStamp object's CurrentModStamp.
 */
namespace GarlaDor.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Model.History;

    /// <summary>
    /// Transfers the current modification stamp.
    /// </summary>
    [Serializable]
    [Guid("4AB78474-C665-46E0-8E6E-393853D4E3E4")]
    public struct dotModificationStamp_t
    {
        public int CurrentModStamp;

        public void ToStruct(int I)
        {
            CurrentModStamp = I;
        }

        public void FromStruct(ModificationStamp I)
        {
            I.CurrentModStamp = CurrentModStamp;
        }
    }
}
