/*
 * Contract that TemplateClient implements: list templates, optionally filtered by main version;
 * resolve the latest version; list the supported environments; and download a template, returning
 * its local file path.
 */
using System.Threading.Tasks;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client.Types
{
    public interface ITemplateClient
    {
        Task<TemplateInformation[]> GetTemplatesAsync(string brimetoAccessToken);
        Task<TemplateInformation[]> GetTemplatesAsync(string brimetoAccessToken, string mainTsVersion);
        Task<string> DownloadTemplateAsync(string brimetoAccessToken, string version, TemplateInformation template);
        Task<string> GetLastVersionOfTemplateAsync(string brimetoAccessToken, string templateId, string mainTsVersion);
        Task<string[]> GetSupportedEnvironments(string brimetoAccessToken, string templateId);
    }
}
