using System;
using System.Threading.Tasks;
using GarlaDor.Internal;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// The application object that Remoter publishes: answers the signed-in user through the
    /// callback the application registers.
    /// </summary>
    internal sealed class GarlaDorApplication : MarshalByRefObject, IGarlaDorApplication
    {
        /// <summary>Set by the application; asked for the user, with whether a sign-in may be shown.</summary>
        public static Func<bool, Task<AtcUser?>> AuthenticationAsyncCallback { get; set; }

        public void BeginAtcUserAsync(bool askLogin, IAsyncCallCompletion<AtcUser?> endCallback)
        {
            if (AuthenticationAsyncCallback == null)
            {
                endCallback.OnCompleted(null);
                return;
            }

            AuthenticationAsyncCallback(askLogin).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    endCallback.OnException(task.Exception.InnerException);
                }
                else if (task.IsCanceled)
                {
                    endCallback.OnException(new TaskCanceledException(task));
                }
                else
                {
                    endCallback.OnCompleted(task.Result);
                }
            });
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// The application object of this process: the real one inside the application, else a proxy
    /// of the one it publishes.
    /// </summary>
    internal static class GarlaDorApplicationProxy
    {
        private static readonly Lazy<IGarlaDorApplication> instance =
            new Lazy<IGarlaDorApplication>(() => RemotingProxyHelper.CreateNewInstance<IGarlaDorApplication, GarlaDorApplication>(Remoter.ChannelName));

        public static IGarlaDorApplication Instance => instance.Value;
    }
}
