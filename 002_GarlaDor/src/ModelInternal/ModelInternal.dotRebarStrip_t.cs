/*
 * Common strip header: a model object, a father identifier, a contour curve and int fields for
 * affected bars, edge following, apply order and flags. It is embedded first in the end-detail,
 * property and splitter strip structs.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("D2712DC6-F6FD-4FBD-92EF-9D5631754020")]
    [Serializable]
    public struct dotRebarStrip_t
    {
        public dotModelObject_t ModelObject;

        public dotIdentifier_t FatherId;
        public dotContour_t Curve;

        public int BarsAffected;
        public int FirstAffectedBar;

        public int FollowEdges;

        public int ApplyOrderNumber;

        public int Flags;
    }
}
