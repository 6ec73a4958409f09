/*
 * Holds a phase's identifier, number, an 82-character name and an 80-character comment;
 * IsCurrentPhase and Result are Int32 rather than bool, so each marshals as four bytes.
 */
using System;
using System.Runtime.InteropServices;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("735314EB-F60D-41EF-8690-3F98E0444503")]
  public struct dotPhase_t
  {
    public dotIdentifier_t Id;
    public Int32 PhaseNumber;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string PhaseName;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string PhaseComment;

    public Int32 IsCurrentPhase;

    public Int32 Result;
  }
}
