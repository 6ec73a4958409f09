/*
 * Receives a level string and message text, such as deployment progress updates.
 */
namespace Tekla.Environment.Api.Client;

public interface ILogger
{
    void SendMessage(string level, string message);
}
