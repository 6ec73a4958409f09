using System;

namespace Tekla.Environment.Api.ExceptionTypes;

/// <summary>
/// The service already holds an environment of that name.
/// </summary>
public class EnvironmentAlreadyDefinedException : Exception
{
    public EnvironmentAlreadyDefinedException(string envName, Exception innerException)
        : base("Environment " + envName + " already exists", innerException)
    {
    }
}
