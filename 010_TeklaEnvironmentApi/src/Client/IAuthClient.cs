/*
 * Declares one asynchronous call that takes an access token and an organization id and returns a
 * token string.
 */
using System.Threading.Tasks;

namespace Tekla.Environment.Api.Client
{
    public interface IAuthClient
    {
        Task<string> GenerateApiTokenAsync(string brimetoAccessToken, string organizationId);
    }
}
