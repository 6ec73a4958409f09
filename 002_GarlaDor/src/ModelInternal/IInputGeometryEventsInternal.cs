/*
 * Remotable contract exposing only a read-only ClientID, of the same id type that IEventHandler
 * pairs with UI listeners.
 */
namespace GarlaDor.ModelInternal
{
	using System.Xml.Serialization;
	using Tekla.Technology.Serialization;
	using Brimeto.Remoting;
	

	[RemotingService(typeof(GarlaDor.ModelInternal.IInputGeometryEventsInternalMarshaler))]
	public interface IInputGeometryEventsInternal
	{


		dotClientId_t ClientID
		{
			get;
		}

	}
}
