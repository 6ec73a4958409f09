/*
 * Writes and reads user-property records on a remote connection. Each Serialize writes ApiVersion
 * first, then each field after a format marker: Reference for strings, SimpleStruct for scalars
 * and ArrayElements for the type array. Each Deserialize reads the version back, throws
 * InvalidOperationException if it differs, and then reads the fields in the order Serialize wrote
 * them. The factory builds ICDelegateRemotingHost instances from a setup object.
 */
using System;
using Brimeto.Remoting.Services;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies.Utility;
using GarlaDor.CatalogInternal;
using GarlaDor.Catalogs;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// The order written here is the wire order: version, then Name, ObjectType and
			/// Operation.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatUserPropertyItemObjectTypeOperation_t value)
			{
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<Int32>(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Reference);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<Int32>(value.ObjectType);
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<Int32>(value.Operation);
			}

			public static void Deserialize(IRemoteConnection c, out dotcatUserPropertyItemObjectTypes_t value)
			{
				c.DeserializeAny(out Int32 apiVersion);
				// A peer built with a different ApiVersion is rejected before any field is read,
				// so a changed layout is not misread; for example, reading 3 when ApiVersion is 4
				// throws.
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				// This matches the Reference marker that Serialize writes before Name.
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				c.DeserializeString(out value.Name);
				c.DeserializeAny(out value.nObjectTypes);
				c.DeserializeAny(out value.aObjectTypes);
			}

			public static void Serialize(IRemoteConnection c, in dotcatUserPropertyItemObjectTypes_t value)
			{
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<Int32>(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Reference);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<Int32>(value.nObjectTypes);
				// The count goes before the array, the same order in which Deserialize reads
				// nObjectTypes and then aObjectTypes.
				c.SerializeControlData(FormatSpecifier.ArrayElements);
				c.SerializeUnmanaged<Int32>(value.aObjectTypes);
			}

			public static void Deserialize(IRemoteConnection c, out dotcatUserPropertyOption2_t value)
			{
				c.DeserializeAny(out Int32 apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				c.DeserializeString(out value.OptionLabelTranslated);
				c.DeserializeAny(out value.ClientId);
			}

			public static void Serialize(IRemoteConnection c, in dotcatUserPropertyOption2_t value)
			{
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<Int32>(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Reference);
				c.SerializeString(value.OptionLabelTranslated);
				c.SerializeControlData(FormatSpecifier.SimpleStruct);
				c.SerializeUnmanaged<dotcatClientId_t>(value.ClientId);
			}
		}
	}
	internal sealed class ICDelegateRemotingHostFactory : IRemotingHostFactory
	{
		/// <summary>
		/// Each call returns a new host built from the given setup.
		/// </summary>
		public IRemotingHost CreateProxy(RemotingHostSetup setup)
		{
			return new ICDelegateRemotingHost(setup);
		}
	}
}
