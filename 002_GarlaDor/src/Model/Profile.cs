using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Profile of a part, given as the profile string of the catalog (for example "HEA200").
    /// </summary>
    [Serializable]
    public sealed class Profile
    {
        /// <summary>The profile string.</summary>
        public string ProfileString { get; set; }

        /// <summary>Creates an empty profile.</summary>
        public Profile()
        {
            ProfileString = string.Empty;
        }

        internal void ToStruct(ref dotProfile_t p)
        {
            p.aProfileString = ProfileString;
        }

        internal void FromStruct(ref dotProfile_t p)
        {
            ProfileString = p.aProfileString;
        }
    }
}
