using System;


namespace GarlaDor.DrawingInternal
{
  /// <summary>
  /// Attribute that indicates that entity is intended for internal use only.
  /// </summary>
  /// <remarks>
  /// According to the <see href='http://msdn.microsoft.com/en-us/library/czefa0ke.aspx'>internal keyword</see>:
  /// <para><i>Types with the intended visibility resulting from the explicit application of the <b>internal</b> modifier</i></para>
  /// <para>
  /// Experience shows that, in many cases, classes (and structs) not explicitly marked with the <b>internal</b> modifier
  /// are intended for internal use only.
  /// </para>
  /// <para>
  /// This is a better way to test visibility and “intended availability” than to try to parse types’ names, just in case
  /// if they are “meant” to be internal artifacts.
  /// </para>
  /// </remarks>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
  public class InternalOnlyAttribute : Attribute
  {
    /// <summary>
    /// Since Inherited is false, a subclass of a marked type is not marked itself. The attribute
    /// applies only to classes and structs.
    /// </summary>
    public InternalOnlyAttribute()
      : base()
    {
    }
  }
}
