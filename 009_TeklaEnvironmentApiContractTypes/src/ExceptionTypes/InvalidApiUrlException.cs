using System;

namespace Tekla.Environment.Api.ExceptionTypes;

/// <summary>
/// The service answered 404 for the requested URL.
/// </summary>
public class InvalidApiUrlException : Exception
{
    public InvalidApiUrlException() : base("The API URL was not found")
    {
    }
}
