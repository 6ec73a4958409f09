/*
 * Holds a box for one object id: a coordinate system given by an origin and X and Y axis vectors,
 * and minimum and maximum extrema.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("76FA9681-D47E-4CF4-87CE-D6B9CC734664")]
	public struct dotGetObjectExtremaBoxData_t
	{
        public int ObjectId;

        public double  CoordsysOriginX;
        public double  CoordsysOriginY;
        public double  CoordsysOriginZ;
                
        public double CoordsysXAxisX;
        public double CoordsysXAxisY;
        public double CoordsysXAxisZ;

        public double CoordsysYAxisX;
        public double CoordsysYAxisY;
        public double CoordsysYAxisZ;

        /// <summary>
        /// Min and max are separate triples, and nothing in this layout keeps each minimum below
        /// its maximum.
        /// </summary>
        public double ExtremaMinX;
        public double ExtremaMinY;
        public double ExtremaMinZ;

        public double ExtremaMaxX;
        public double ExtremaMaxY;
        public double ExtremaMaxZ;
	}
}
