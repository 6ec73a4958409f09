using System;

namespace Tekla.Environment.Api.ExceptionTypes;

/// <summary>
/// The service rejected the bearer token as invalid.
/// </summary>
public class TokenInvalidException : Exception
{
    public TokenInvalidException() : base("The token is invalid")
    {
    }
}
