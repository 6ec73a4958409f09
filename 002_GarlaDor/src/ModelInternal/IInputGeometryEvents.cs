/*
 * Remotable contract exposing a PointInputChanged event, a handler method taking an event name and
 * untyped parameters, and paired Register and UnRegister calls.
 */
namespace GarlaDor.ModelInternal
{
	using System.Xml.Serialization;
	using Tekla.Technology.Serialization;
	using Brimeto.Remoting;
	

	[RemotingService(typeof(GarlaDor.ModelInternal.IInputGeometryEventsMarshaler))]
	public interface IInputGeometryEvents
	{


		event GarlaDor.ModelInternal.InputGeometryEvents.PointInputChangedDelegate PointInputChanged;

		
		void OnPointInputChangedEvent(string eventName, params object[] parameters);
		
		void Register();
		
		void UnRegister();

	}
}
