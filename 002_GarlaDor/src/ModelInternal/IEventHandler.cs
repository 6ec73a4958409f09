/*
 * Remotable contract for attaching model event listeners; its RemotingService attribute names the
 * marshaler type paired with it. Listeners are added and removed whole, per named event with a
 * bool result, or, for UI input geometry, together with a client id.
 */
namespace GarlaDor.ModelInternal
{
	using System.Xml.Serialization;
	using Tekla.Technology.Serialization;
	using Brimeto.Remoting;
	

	[RemotingService(typeof(GarlaDor.ModelInternal.IEventHandlerMarshaler))]
	public interface IEventHandler
	{

		void AddListener(GarlaDor.Model.IEvents EventListener);
		
		void RemoveListener(GarlaDor.Model.IEvents EventListener);
		
		void AddUIListener(dotClientId_t ClientID, GarlaDor.ModelInternal.IInputGeometryEvents EventListener);
		
		void RemoveUIListener(dotClientId_t ClientID, GarlaDor.ModelInternal.IInputGeometryEvents EventListener);
		
		bool SubscribeEvent(string eventName, GarlaDor.Model.IEvents eventListener);
		
		bool UnsubscribeEvent(string eventName, GarlaDor.Model.IEvents eventListener);

	}
}
