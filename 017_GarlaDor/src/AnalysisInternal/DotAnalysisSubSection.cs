/*
 * Converts a cross-section subsection between AnalysisSubSection and a sequential interop struct:
 * shared object data, type and subtype codes, material identifier, offsets and angle, the
 * dimension values and a hole flag. The fixed-size values live in the struct itself, while the
 * outline points, which vary in number, travel in a separate dotPoint_t list supplied by the
 * caller. ToStruct fills that list from P.Points, and FromStruct rebuilds P's points from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;
using GarlaDor.Geometry3d;
using CrossSectionType = GarlaDor.Analysis.AnalysisSubSection.AnalysisSubSectionTypeEnum;
using CrossSectionSubType = GarlaDor.Analysis.AnalysisSubSection.AnalysisSubSectionSubTypeEnum;

namespace GarlaDor.AnalysisInternal
{
   [GuidAttribute("1EBCE536-D617-4C81-A730-35349801AD14")]
   [StructLayout(LayoutKind.Sequential)]
   [Serializable]
   public struct DotAnalysisSubSection
   {
      private DotAnalysisObject _AnalysisObject;
      private Int32 _Type;
      private Int32 _SubType;
      private dotIdentifier_t _MaterialID;
      private double _OffsetY;
      private double _OffsetZ;
      private double _OffsetAngle;
      /// <summary>
      /// These dimension fields keep this declared order for the marshaled layout, even though
      /// FromStruct assigns them in a different order.
      /// </summary>
      private double _B;
      private double _B1;
      private double _B2;
      private double _B3;
      private double _B4;
      private double _H;
      private double _H1;
      private double _H2;
      private double _R1;
      private double _R2;
      private double _T1;
      private double _T2;
      private double _T3;
      private double _T4;
      private double _TW;
      private double _TF;
      private Int32 _IsHole;

      /// <summary>
      /// dotPoints is passed by ref but only its contents change: it is cleared and refilled, so a
      /// null list throws and any earlier entries are lost.
      /// </summary>
      public void ToStruct(AnalysisSubSection P, ref List<dotPoint_t> dotPoints)
      {
         _AnalysisObject.ToStruct(P);
         _Type = (int)P.Type;
         _SubType = (int)P.SubType;
         // Only the material's identifier is stored, so P.Material has to be set before the call.
         _MaterialID.ToStruct(P.Material.ID);
         _OffsetY = P.OffsetY;
         _OffsetZ = P.OffsetZ;
         _OffsetAngle = P.OffsetAngle;
         _B = P.B;
         _B1 = P.B1;
         _B2 = P.B2;
         _B3 = P.B3;
         _B4 = P.B4;
         _H = P.H;
         _H1 = P.H1;
         _H2 = P.H2;
         _R1 = P.R1;
         _R2 = P.R2;
         _T1 = P.T1;
         _T2 = P.T2;
         _T3 = P.T3;
         _T4 = P.T4;
         _TW = P.TW;
         _TF = P.TF;
         _IsHole = P.IsHole ? 1 : 0;

         dotPoints.Clear();
         foreach (var point in P.Points)
         {
            var dotPoint = new dotPoint_t();
            dotPoint.ToStruct(point);
            dotPoints.Add(dotPoint);
         }
      }

      public void FromStruct(AnalysisSubSection P, List<dotPoint_t> dotPoints)
      {
         _AnalysisObject.FromStruct(P);
         // FromStruct writes P's underscore members directly, not the public properties that
         // ToStruct reads.
         P._Type = (CrossSectionType)this._Type;
         P._SubType = (CrossSectionSubType)this._SubType;
         this._MaterialID.FromStruct(P.Material.ID);
         P._OffsetY = this._OffsetY;
         P._OffsetZ = this._OffsetZ;
         P._OffsetAngle = this._OffsetAngle;
         P._H = this._H;
         P._B = this._B;
         P._H1 = this._H1;
         P._H2 = this._H2;
         P._B1 = this._B1;
         P._B2 = this._B2;
         P._T1 = this._T1;
         P._T2 = this._T2;
         P._R1 = this._R1;
         P._R2 = this._R2;
         P._TW = this._TW;
         P._TF = this._TF;
         P._T3 = this._T3;
         P._T4 = this._T4;
         P._B3 = this._B3;
         P._B4 = this._B4;
         P._IsHole = this._IsHole == 1;
         // A null list leaves P's existing points untouched, while an empty list clears them.
         if (dotPoints != null)
         {
            P._Points.Clear();
            foreach (var dotPoint in dotPoints)
            {
               Point point = new Point();
               dotPoint.FromStruct(point);
               P._Points.Add(point);
            }
         }
      }
   }
}
