using System;
using System.Collections.Generic;


namespace Tekla.Environment.Api.ContractTypes
{
    /// <summary>
    /// Represents a definition for a Tekla Environment, including its name, type, and unique identifier.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class TeklaEnvironmentDefinition
    {
        /// <summary>
        /// Represents the name of a Tekla Environment.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the type of the Tekla Environment definition.
        /// </summary>
        public VersionedBlobType? Type { get; set; } = null;

        /// <summary>
        /// Gets or sets the identifier of the Tekla environment.
        /// </summary>
        public string Id { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the Supported Tekla Versions for an environment
        /// </summary>
        public List<string> SupportedTeklaVersions { get; set; } = new List<string>();
    }
}
