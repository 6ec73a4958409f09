/*
 * Declares two serializable value types: one holds a drawing operation's command, client, returned
 * string and flag, and the other holds snap settings as one int per snap kind.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.DrawingInternal
{
    [Serializable]
    [Guid("C330FBAC-B128-4EE4-8BE3-AC96A090CE03")]
    public struct dotGrOperationHandler_t
    {
        /// <summary>
        /// Internal, while the other three fields are public.
        /// </summary>
        internal GarlaDor.Drawing.Operations.dotOperationCommand_e Command;
        public dotClientId_t ClientId;
        public dotGrString_t ReturnString;
        public bool ReturnValue;
    }

    [Serializable]
    public struct dotGrSnapSettings_t
    {
        public int ReferencePoints;
        public int GeometryPoints;
        public int EndPoints;
        public int CenterPoints;
        public int MidPoints;
        public int Intersections;
        public int Perpendicular;
        public int Near;
        public int Extension;
        public int Lines;
        public int Free;
        public int Points;
        public int Grid;
    }
}
