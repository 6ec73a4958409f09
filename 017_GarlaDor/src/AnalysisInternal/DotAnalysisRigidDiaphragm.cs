/*
 * Converts a rigid diaphragm between AnalysisRigidDiaphragm and a sequential interop struct:
 * shared object data, minimum and maximum extrema vectors, a master node, and lists of part and
 * slave node identifiers. Each list is flattened to its integer IDs in a fixed 99-slot array with
 * its own count, and on the way back it is rebuilt into new Identifier objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
   [GuidAttribute("4A774EFC-E3AE-42E8-A1B7-306129E95628")]
   [StructLayout(LayoutKind.Sequential)]
   [Serializable]
   public struct DotAnalysisRigidDiaphragm
   {
      private DotAnalysisObject _AnalysisObject;
      private dotVector_t _ExtremaMinimum;
      private dotVector_t _ExtremaMaximum;
      private dotIdentifier_t _MasterNodeID;
      private int _NumberOfPartIds;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
      private int[] _PartIds;
      private int _NumberOfSlaveNodeIds;

      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
      private int[] _SlaveNodeIds;

      internal void ToStruct(AnalysisRigidDiaphragm P)
      {
         _AnalysisObject.ToStruct(P);
         _ExtremaMinimum.ToStruct(P.ExtremaMinimum);
         _ExtremaMaximum.ToStruct(P.ExtremaMaximum);
         _MasterNodeID.ToStruct(P.MasterNodeID);

         // Each list may hold at most 99 identifiers, and only the numeric ID is kept. For
         // example, parts with IDs 12 and 40 give a count of 2 and an array starting 12, 40, 0.
         _NumberOfPartIds = P.PartIDs.Count;
         _PartIds = new int[99];
         for (int i = 0; i < P.PartIDs.Count; i++)
         {
            _PartIds[i] = P.PartIDs[i].ID;
         }

         _NumberOfSlaveNodeIds = P.SlaveNodeIDs.Count;
         _SlaveNodeIds = new int[99];
         for (int i = 0; i < P.SlaveNodeIDs.Count; i++)
         {
            _SlaveNodeIds[i] = P.SlaveNodeIDs[i].ID;
         }
      }

      internal void FromStruct(AnalysisRigidDiaphragm P)
      {
         _AnalysisObject.FromStruct(P);
         _ExtremaMinimum.FromStruct(P.ExtremaMinimum);
         _ExtremaMaximum.FromStruct(P.ExtremaMaximum);
         _MasterNodeID.FromStruct(P.MasterNodeID);

         // Both lists are replaced with new ones, so FromStruct discards whatever P held before
         // instead of appending.
         P.PartIDs = new List<Identifier>();
         for (int i = 0; i < _NumberOfPartIds; i++)
         {
            P.PartIDs.Add(new Identifier(_PartIds[i]));
         }
         
         P.SlaveNodeIDs = new List<Identifier>();
         for (int i = 0; i < _NumberOfSlaveNodeIds; i++)
         {
            P.SlaveNodeIDs.Add(new Identifier(_SlaveNodeIds[i]));
         }
      }
   }
}
