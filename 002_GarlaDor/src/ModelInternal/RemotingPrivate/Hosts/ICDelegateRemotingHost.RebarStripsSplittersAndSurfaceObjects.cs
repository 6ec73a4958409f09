/*
 * Serves remote calls on the server side: each handler reads one call's arguments from the
 * connection, passes them to the matching method of the real ICDelegate object, and writes the
 * reply back. Every handler takes the same path: it reads arguments and calls the target inside a
 * try, and if anything throws it writes a response header carrying the exception, flushes, and
 * stops. On success it writes a header with no exception, then the int result under an Unmanaged
 * tag, then each argument that was passed by ref, in the order it was read, each after its own
 * format tag. The only state the handlers touch is the connection and base.RealObject, so a reply
 * is complete only once Flush runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Handles ExportModifyRebarSetAddition, which takes a struct and two lists by ref, so all
		/// three are sent back after the int result because the target may have changed any of
		/// them.
		/// </summary>
		private void Invoke_0409(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarSetAddition_t rebarSetAddition;
			List<dotLegFace_t> legFaces;
			List<dotContourPoint_t> contourPoints;
			try
			{
				// The Struct tag is consumed before SimpleStructSerializer reads the value. This
				// mirrors the reply side, where SerializeControlData writes the Struct tag before
				// SimpleStructSerializer.Serialize writes the value.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out rebarSetAddition);
				// The lists are read with DeserializeAny, which is given no expected tag here,
				// unlike the struct above.
				c.DeserializeAny<List<dotLegFace_t>>(out legFaces, (object)null);
				c.DeserializeAny<List<dotContourPoint_t>>(out contourPoints, (object)null);
				// The cast assumes RealObject is an ICDelegate. A failed cast is caught below, the
				// same as a failed read.
				num = ((ICDelegate)base.RealObject).ExportModifyRebarSetAddition(ref rebarSetAddition, ref legFaces, ref contourPoints);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// A null exception marks the header as a success, so the values below follow it.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The handler reuses one local for every tag, because SerializeControlData takes it by
			// ref. The result is written first and then the ref arguments, in the order they were
			// read.
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, rebarSetAddition);
			// The lists go back under an ExplicitSpecialized tag through SerializeObject, not
			// through the DeserializeAny path used to read them.
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref legFaces);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref contourPoints);
			// Nothing is sent until Flush runs. The error path above flushes on its own for this
			// reason.
			c.Flush();
		}

		/// <summary>
		/// Handles ExportSelectRebarSetAddition with the same arguments and the same reply layout
		/// as the modify handler above: an int, then the struct, then both lists.
		/// </summary>
		private void Invoke_0410(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarSetAddition_t rebarSetAddition;
			List<dotLegFace_t> legFaces;
			List<dotContourPoint_t> contourPoints;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out rebarSetAddition);
				c.DeserializeAny<List<dotLegFace_t>>(out legFaces, (object)null);
				c.DeserializeAny<List<dotContourPoint_t>>(out contourPoints, (object)null);
				// The struct and both lists are passed by ref, so whatever the target leaves in
				// them is what the reply carries.
				num = ((ICDelegate)base.RealObject).ExportSelectRebarSetAddition(ref rebarSetAddition, ref legFaces, ref contourPoints);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, rebarSetAddition);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref legFaces);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref contourPoints);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportGetSetModstamp: it reads a single modstamp struct, passes it by ref, and
		/// returns the result followed by the struct as the target left it.
		/// </summary>
		private void Invoke_0411(IRemoteConnection c, int memberToken)
		{
			int num;
			dotModStamp_t modstamp;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out modstamp);
				// The reply sends back the modstamp after the call, so any value the target stores
				// in it reaches the caller.
				num = ((ICDelegate)base.RealObject).ExportGetSetModstamp(ref modstamp);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, modstamp);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportModStampCompare with one compare struct taken by ref. The reply holds the
		/// int result, then the struct under a Struct tag.
		/// </summary>
		private void Invoke_0412(IRemoteConnection c, int memberToken)
		{
			int num;
			dotModStampCompare_t modstamp;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out modstamp);
				num = ((ICDelegate)base.RealObject).ExportModStampCompare(ref modstamp);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, modstamp);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportCreateRebarPropertyStrip. Here the strip is read with DeserializeAny
		/// rather than the Struct tag path, and it goes back under ExplicitSpecialized through
		/// SerializeObject, like the spacing list.
		/// </summary>
		private void Invoke_0413(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarPropertyStrip_t strip;
			List<dotSpacingElement_t> spacingElements;
			try
			{
				c.DeserializeAny<dotRebarPropertyStrip_t>(out strip, (object)null);
				c.DeserializeAny<List<dotSpacingElement_t>>(out spacingElements, (object)null);
				// The strip and the spacing list are passed by ref, so both are written back after
				// the result in that order.
				num = ((ICDelegate)base.RealObject).ExportCreateRebarPropertyStrip(ref strip, ref spacingElements);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref strip);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref spacingElements);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportModifyRebarPropertyStrip with the same strip and spacing list layout as
		/// the create handler, in and out.
		/// </summary>
		private void Invoke_0414(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarPropertyStrip_t strip;
			List<dotSpacingElement_t> spacingElements;
			try
			{
				c.DeserializeAny<dotRebarPropertyStrip_t>(out strip, (object)null);
				c.DeserializeAny<List<dotSpacingElement_t>>(out spacingElements, (object)null);
				num = ((ICDelegate)base.RealObject).ExportModifyRebarPropertyStrip(ref strip, ref spacingElements);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref strip);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref spacingElements);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportSelectRebarPropertyStrip with the same reading and reply order as the
		/// other two property strip handlers.
		/// </summary>
		private void Invoke_0415(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarPropertyStrip_t strip;
			List<dotSpacingElement_t> spacingElements;
			try
			{
				c.DeserializeAny<dotRebarPropertyStrip_t>(out strip, (object)null);
				c.DeserializeAny<List<dotSpacingElement_t>>(out spacingElements, (object)null);
				num = ((ICDelegate)base.RealObject).ExportSelectRebarPropertyStrip(ref strip, ref spacingElements);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref strip);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref spacingElements);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportCreateRebarEndDetailStrip, which has a single strip argument read through
		/// DeserializeAny. The reply is the int result, then the strip under ExplicitSpecialized.
		/// </summary>
		private void Invoke_0416(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarEndDetailStrip_t strip;
			try
			{
				c.DeserializeAny<dotRebarEndDetailStrip_t>(out strip, (object)null);
				num = ((ICDelegate)base.RealObject).ExportCreateRebarEndDetailStrip(ref strip);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref strip);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportModifyRebarEndDetailStrip with the same one-argument layout as the create
		/// handler.
		/// </summary>
		private void Invoke_0417(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarEndDetailStrip_t strip;
			try
			{
				c.DeserializeAny<dotRebarEndDetailStrip_t>(out strip, (object)null);
				num = ((ICDelegate)base.RealObject).ExportModifyRebarEndDetailStrip(ref strip);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref strip);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportSelectRebarEndDetailStrip. The strip comes back as the target left it,
		/// after the int result.
		/// </summary>
		private void Invoke_0418(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarEndDetailStrip_t strip;
			try
			{
				c.DeserializeAny<dotRebarEndDetailStrip_t>(out strip, (object)null);
				num = ((ICDelegate)base.RealObject).ExportSelectRebarEndDetailStrip(ref strip);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.ExplicitSpecialized;
			c.SerializeControlData(ref a);
			c.SerializeObject(ref strip);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportCreateRebarSplitter through the Struct tag path. The splitter is taken by
		/// ref and written back after the result.
		/// </summary>
		private void Invoke_0419(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarSplitter_t Splitter;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out Splitter);
				num = ((ICDelegate)base.RealObject).ExportCreateRebarSplitter(ref Splitter);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, Splitter);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportModifyRebarSplitter with the same struct-in, struct-out layout as the
		/// create handler.
		/// </summary>
		private void Invoke_0420(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarSplitter_t Splitter;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out Splitter);
				num = ((ICDelegate)base.RealObject).ExportModifyRebarSplitter(ref Splitter);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, Splitter);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportSelectRebarSplitter. Its reply holds the int result, then the splitter
		/// under a Struct tag.
		/// </summary>
		private void Invoke_0421(IRemoteConnection c, int memberToken)
		{
			int num;
			dotRebarSplitter_t Splitter;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out Splitter);
				num = ((ICDelegate)base.RealObject).ExportSelectRebarSplitter(ref Splitter);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			a = FormatSpecifier.Struct;
			c.SerializeControlData(ref a);
			SimpleStructSerializer.Serialize(c, Splitter);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportSingleRebarGetRebarSet: the identifier is passed by value, so the reply
		/// holds only the int result and no ref values.
		/// </summary>
		private void Invoke_0422(IRemoteConnection c, int memberToken)
		{
			int num;
			int singleRebarIdentifier;
			try
			{
				// The int is read with DeserializeAny and no expected tag. Reading stops here, so
				// any further data for this call is not consumed.
				c.DeserializeAny<int>(out singleRebarIdentifier);
				num = ((ICDelegate)base.RealObject).ExportSingleRebarGetRebarSet(singleRebarIdentifier);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			c.Flush();
		}

		/// <summary>
		/// Handles ExportGetShapeMetadata: it reads a string, then a metadata value taken by ref.
		/// Only the metadata comes back, because the string is passed by value.
		/// </summary>
		private void Invoke_0423(IRemoteConnection c, int memberToken)
		{
			int num;
			string existingShapeId;
			dotClientId_t metadata;
			try
			{
				// The string is preceded by a Rank1Primitive tag, which is consumed here before
				// DeserializeString reads the text.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Rank1Primitive);
				c.DeserializeString(out existingShapeId);
				c.DeserializeAny<dotClientId_t>(out metadata);
				num = ((ICDelegate)base.RealObject).ExportGetShapeMetadata(existingShapeId, ref metadata);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref num);
			// The metadata goes back with an Unmanaged tag and SerializeUnmanaged, the same form
			// used for the int result.
			a = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref a);
			c.SerializeUnmanaged(ref metadata);
			c.Flush();
		}

	/// <summary>
	/// Handles ExportCreateSurfaceObject: it reads one surface object struct after its Struct tag,
	/// passes it by ref, and returns the result and then the struct.
	/// </summary>
	private void Invoke_0424(IRemoteConnection c, int memberToken)
	{
		int num;
		dotSurfaceObject_t SurfaceObject;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
			SimpleStructSerializer.Deserialize(c, out SurfaceObject);
			// Whatever the target writes into the struct during creation is what the reply carries
			// after the result.
			num = ((ICDelegate)base.RealObject).ExportCreateSurfaceObject(ref SurfaceObject);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier a = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref a);
		c.SerializeUnmanaged(ref num);
		a = FormatSpecifier.Struct;
		c.SerializeControlData(ref a);
		SimpleStructSerializer.Serialize(c, SurfaceObject);
		c.Flush();
	}

	/// <summary>
	/// Handles ExportSelectSurfaceObject with the same struct-in, struct-out layout as the create
	/// handler.
	/// </summary>
	private void Invoke_0425(IRemoteConnection c, int memberToken)
	{
		int num;
		dotSurfaceObject_t SurfaceObject;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
			SimpleStructSerializer.Deserialize(c, out SurfaceObject);
			num = ((ICDelegate)base.RealObject).ExportSelectSurfaceObject(ref SurfaceObject);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier a = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref a);
		c.SerializeUnmanaged(ref num);
		a = FormatSpecifier.Struct;
		c.SerializeControlData(ref a);
		SimpleStructSerializer.Serialize(c, SurfaceObject);
		c.Flush();
	}

	/// <summary>
	/// Handles ExportModifySurfaceObject. The modified struct is written back after the int result
	/// under a Struct tag.
	/// </summary>
	private void Invoke_0426(IRemoteConnection c, int memberToken)
	{
		int num;
		dotSurfaceObject_t SurfaceObject;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
			SimpleStructSerializer.Deserialize(c, out SurfaceObject);
			num = ((ICDelegate)base.RealObject).ExportModifySurfaceObject(ref SurfaceObject);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier a = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref a);
		c.SerializeUnmanaged(ref num);
		a = FormatSpecifier.Struct;
		c.SerializeControlData(ref a);
		SimpleStructSerializer.Serialize(c, SurfaceObject);
		c.Flush();
	}

	/// <summary>
	/// Handles ExportCreateLegSurfaceObject through the same Struct tag path. The struct is passed
	/// by ref and sent back after the result.
	/// </summary>
	private void Invoke_0427(IRemoteConnection c, int memberToken)
	{
		int num;
		dotLegSurfaceObject_t LegSurfaceObject;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
			SimpleStructSerializer.Deserialize(c, out LegSurfaceObject);
			num = ((ICDelegate)base.RealObject).ExportCreateLegSurfaceObject(ref LegSurfaceObject);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier a = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref a);
		c.SerializeUnmanaged(ref num);
		a = FormatSpecifier.Struct;
		c.SerializeControlData(ref a);
		SimpleStructSerializer.Serialize(c, LegSurfaceObject);
		c.Flush();
	}

	/// <summary>
	/// Handles ExportSelectLegSurfaceObject. The reply holds the int result, then the struct, and
	/// on an exception only the header.
	/// </summary>
	private void Invoke_0428(IRemoteConnection c, int memberToken)
	{
		int num;
		dotLegSurfaceObject_t LegSurfaceObject;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Struct);
			SimpleStructSerializer.Deserialize(c, out LegSurfaceObject);
			num = ((ICDelegate)base.RealObject).ExportSelectLegSurfaceObject(ref LegSurfaceObject);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier a = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref a);
		c.SerializeUnmanaged(ref num);
		a = FormatSpecifier.Struct;
		c.SerializeControlData(ref a);
		SimpleStructSerializer.Serialize(c, LegSurfaceObject);
		c.Flush();
	}
	}

}
