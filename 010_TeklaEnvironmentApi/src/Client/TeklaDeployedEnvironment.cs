/*
 * Extends the environment definition with a version, a deployment path, an ini file path and a
 * list of roles, each role given by name, id and file. Both classes are COM-visible. The
 * parameterless constructor marked JsonConstructor lets System.Text.Json create the object and
 * fill it through the property setters.
 */
using System;
using System.Collections.Generic;

using System.Text.Json.Serialization;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client;
[Serializable()]
[System.Runtime.InteropServices.ComVisible(true)]
public class TeklaDeployedEnvironment : TeklaEnvironmentDefinition
{
    [JsonConstructor]
    public TeklaDeployedEnvironment()
    {

    }

    public TeklaDeployedEnvironment(string name, string id, string version, VersionedBlobType? environmentType)
    {
        this.Name = name;
        this.Id = id;
        this.Version = version;
        this.Type = environmentType;
    }

    public string Version { get; set; }

    public string DeploymentPath { get; set; }

    public string EnvIniFilePath { get; set; }

    public List<TeklaRole> Roles { get; set; }

}
[System.Runtime.InteropServices.ComVisible(true)]
public class TeklaRole
{

    public string RoleFile { get; set; }

    public string RoleName { get; set; }

    public string RoleId { get; set; }
    /// <summary>
    /// This class is used to represent a Tekla role.
    /// </summary>
    public TeklaRole()
    {

    }



}
