using System;

namespace Tekla.Environment.Api.ExceptionTypes;

/// <summary>
/// The service rejected the bearer token as expired.
/// </summary>
public class TokenExpiredException : Exception
{
    public TokenExpiredException() : base("The token has expired")
    {
    }
}
