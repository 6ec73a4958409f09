/*
 * dotProfile_t carries a profile as one string of up to 1023 characters plus a terminator, while
 * dotProfileData_t holds a numeric breakdown.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("1B2647E9-BA8A-4EFB-A23B-56DF031504B8")]
  public struct dotProfile_t
  {
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string aProfileString;
  };

  /// <summary>
  /// An Int32 Type, sixteen doubles, then two 128-character names; unlike dotProfile_t it has no
  /// GuidAttribute and is visible only inside its assembly.
  /// </summary>
  [Serializable]
  internal struct dotProfileData_t
  {
	  public Int32 Type;
	  public double R1;
	  public double H;
	  public double B;
	  public double S;
	  public double T;
	  public double R;
	  public double H2;
	  public double B2;
	  public double S2;
	  public double T2;
	  public double R2;
	  public double Wx;
	  public double Wy;
	  public double Fs;
	  public double Ex;
	  public double Ey;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string ProfileName;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string MaterialName;
  }
}
