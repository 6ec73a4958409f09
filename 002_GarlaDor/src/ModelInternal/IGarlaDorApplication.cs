/*
 * Internal remotable contract with one call that returns nothing itself and delivers a dictionary
 * from string keys to HistoryItem lists through the completion callback it is given.
 */
namespace GarlaDor.ModelInternal
{
	using System.Xml.Serialization;
	using Tekla.Technology.Serialization;
	using Brimeto.Remoting;
	

	[RemotingService(typeof(GarlaDor.ModelInternal.IGarlaDorApplicationMarshaler))]
	internal interface IGarlaDorApplication
	{

		void BeginGetSharingLocalChanges(GarlaDor.Internal.IAsyncCallCompletion<System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<GarlaDor.ModelInternal.HistoryItem>>> endCallback);

	}
}
