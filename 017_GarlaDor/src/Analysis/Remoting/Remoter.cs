/*
 * Publishes ICDelegate over a remoting channel named from the AnalysisModel assembly, the same
 * name AnalysisDelegateProxy connects to; the service is static, so one Dispose stops it for all.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Remoting;
using GarlaDor.Internal;
using System.Reflection;

namespace GarlaDor.Analysis.Remoting
{
	[Guid("358D1EED-87B6-4C11-8F79-3552D2B32F66")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class Remoter : IDisposable
	{
		internal static readonly string ChannelName = Channels.GenerateUniqueRemotingChannel(typeof(AnalysisModel).Assembly.GetName().Name);

		private static RemotingService service;

		public static void InitializeSandBox()
		{
			try
			{
				// Only the first successful call creates the service; later calls do nothing while
				// it exists.
				if (service == null)
				{
					AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;

					service = RemotingService.Create(ChannelName, false);
					service.Publish<ICDelegate>(() =>
					{
						// The factory builds a fresh CDelegate each time it runs, but all of them
						// share one implementation.
						return new CDelegate();
					});
				}
			}
			catch (Exception)
			{
				// Failures are swallowed: the partial service is dropped so a later call can
				// retry.
				DisposeService();
			}
		}

		private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
		{
			AssemblyName assemblyName = new AssemblyName(args.Name);
			if (assemblyName.Name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			if (assemblyName.Name.EndsWith(".XmlSerializers", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			// Any GarlaDor.Analysis request, whatever version, resolves to this already
			// loaded assembly.
			if (assemblyName.Name.StartsWith("GarlaDor.Analysis"))
			{
				return typeof(Remoter).Assembly;
			}
			return null;
		}

		public static void DisposeService()
		{
			service?.Dispose();
			service = null;
		}

		public void Dispose()
		{
			DisposeService();
			GC.SuppressFinalize(this);
		}
	}
}
