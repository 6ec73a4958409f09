/*
 * Converts the label merge, pull-out and identifier structures to and from the wire format used by
 * ICDelegateRemotingProxy. Each Serialize writes ApiVersion first, then each field preceded by a
 * control tag: Unmanaged for plain values and String for strings. Each Deserialize reads the
 * version back and throws on a mismatch before reading any field. Field order is the contract, so
 * the reading side must consume fields in the order the writing side wrote them. A small factory
 * builds the proxy for a given setup.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.Internal;
using GarlaDor.DrawingInternal;
using GarlaDor.Datatype;
using GarlaDor;
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
using DotNetKit;


namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
  internal partial class ICDelegateRemotingProxy :
    RemotingProxy,
    ICDelegate
  {
    private static partial class SimpleStructSerializer
    {
      /// <summary>
      /// Writes the five string fields and then CCShowAlways; whoever reads this structure must use
      /// the same order.
      /// </summary>
      public static void Serialize(IRemoteConnection c, in dotLblMergeParam_t value)
      {
        c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ApiVersion);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aBlockPrefixSingle);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aBlockPrefixMulti);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aBlockSeparator);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aCCPrefix);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aCCSeparator);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.CCShowAlways);
      }
    
      public static void Deserialize(
        IRemoteConnection c,
        out dotLblPullOutParam_t value)
      {
        int num;
        c.DeserializeAny(out num);
        // The version check comes before any field, so a peer built against another ApiVersion
        // fails at once with both numbers in the message, instead of misreading the fields.
        if (num != ApiVersion)
          throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {(object) ApiVersion}.");
            // Plain fields are read with DeserializeAny and no separate tag check. The string
            // field needs DeserializeSpecialExpected(String) before DeserializeString, which
            // matches the String tag the Serialize overload writes for aRebarGUID.
            c.DeserializeAny(out value.ScaleType);
            c.DeserializeAny(out value.Scaling);
            c.DeserializeAny(out value.ScalingX);
            c.DeserializeAny(out value.ScalingY);
            c.DeserializeAny(out value.RotationAxis);
            c.DeserializeAny(out value.Exaggeration);
            c.DeserializeAny(out value.EndMarks);
            c.DeserializeAny(out value.Dimensions);
            c.DeserializeAny(out value.BendingRadius);
            c.DeserializeAny(out value.BendingAngle);
            c.DeserializeAny(out value.MarkId);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aRebarGUID);
            c.DeserializeAny(out value.CouplersEndAnchorSymbols);
            c.DeserializeAny(out value.CouplersScale);
      }
    
      /// <summary>
      /// Writes the same fields in the same order that Deserialize for dotLblPullOutParam_t reads
      /// them; any moved or added field must change in both methods.
      /// </summary>
      public static void Serialize(IRemoteConnection c, in dotLblPullOutParam_t value)
      {
        c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ApiVersion);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.ScaleType);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.Scaling);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.ScalingX);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.ScalingY);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.RotationAxis);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.Exaggeration);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.EndMarks);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.Dimensions);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.BendingRadius);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.BendingAngle);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.MarkId);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aRebarGUID);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.CouplersEndAnchorSymbols);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value.CouplersScale);
      }

      public static void Deserialize(IRemoteConnection c, out dotIdentifier_t value)
      {
        int num;
        c.DeserializeAny<int>(out num);
        if (num != ApiVersion)
          throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {(object) ApiVersion}.");

        // Reads ID, ID2 and then aGUID, the order in which Serialize for dotIdentifier_t writes
        // them.
        c.DeserializeAny<int>(out value.ID);
        c.DeserializeAny<int>(out value.ID2);
        c.DeserializeSpecialExpected(FormatSpecifier.String);
        c.DeserializeString(out value.aGUID);
      }


      public static void Serialize(IRemoteConnection c, in dotIdentifier_t value)
      {
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(in ApiVersion);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(in value.ID);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(in value.ID2);
        c.SerializeControlData(FormatSpecifier.String);
        c.SerializeString(value.aGUID);
      }
    }
  }

  /// <summary>
  /// Creates a new ICDelegateRemotingProxy for each setup.
  /// </summary>
  internal sealed class ICDelegateRemotingProxyFactory : IRemotingProxyFactory
  {
    public object CreateProxy(RemotingProxySetup setup)
    {
      return new ICDelegateRemotingProxy(setup);
    }
  }
}
