using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    // The serializable attribute makes it possible to pass the struct using remoting channel
    [Serializable()]
    [System.Runtime.InteropServices.Guid("AD14BE68-CAD9-4D2B-9203-770318D0EC8B")]
    public struct dotcatProfileItemPropertiesEnumerator_s
    {
        // Flags for more properties left
        public Int32 MorePropertiesLeft;

        // Index to start
        public Int32 IndexToStart;

        // Number of profile items
        public Int32 nPropertyItems;

        //cross section number
        public Int32 CrossSectionNumber;

        //properties
        public Int32 PropertiesType;

        //isparametric
        public Int32 IsParametric;

        //profile name
        public dotcatProfileName_t ProfileName;

        // Profiles
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
        public dotcatProfileItemParameter_t[] aProperties;

        /// <summary>
        /// Getting identificater for client, if 0 it is not retrieved yet
        /// </summary>
        public dotcatClientId_t ClientId;
    };
}
