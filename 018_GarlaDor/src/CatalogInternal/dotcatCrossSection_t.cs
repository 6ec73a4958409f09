using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    // The serializable attribute makes it possible to pass the struct using remoting channel
    [Serializable()]
    [System.Runtime.InteropServices.Guid("6DC72366-39EE-40CE-8C33-64A4DD6E77FC")]
    public struct dotcatCrossSection_t
    {
        // Profile name
        public dotcatProfileName_t Profile;

        // Crosssection index
        public Int32 Index;

        // Max number of contours
        public Int32 MaxContours;

        // Crosssection location
        public double Location;

        // Crosssection length
        public double Length;

        // Number of points
        public Int32 NumberOfPoints;

        // Crosssection points
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 300)]
        public dotCrossSectionPoint_t[] aCrossSectionPoints;

        // Is high accuracy
        public Boolean HighAccuracy;
    };
}
