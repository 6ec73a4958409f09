/*
 * Declares the operations for creating, updating, listing and deleting metadata definitions, each
 * authorized by an access token.
 */
using System.Threading.Tasks;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client.Types
{
    public interface IMetadataDefinitionClient
    {
        Task<bool> CreateMetadataDefinitionAsync(string brimetoAccessToken, string id, string name, string description,
                        MetadataType type, string[] allowedValues, bool multipleValuesAllowed, string parentId);

        /// <summary>
        /// Takes exactly the same parameters as create, id included.
        /// </summary>
        Task<bool> UpdateMetadataDefinitionAsync(string brimetoAccessToken, string id, string name, string description,
                        MetadataType type, string[] allowedValues, bool multipleValuesAllowed, string parentId);

        /// <summary>
        /// Returns an array, whereas the other list queries in these clients return List.
        /// </summary>
        Task<MetadataDefinitionResponseBody[]> GetAllMetadataDefinitionsAsync(string brimetoAccessToken);

        Task<bool> DeleteMetadataDefinitionAsync(string brimetoAccessToken, string id);
    }
}
