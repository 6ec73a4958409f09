using System;

namespace Tekla.Environment.Api.ExceptionTypes;

/// <summary>
/// A failed request that no other exception type describes; the message holds the reason, URL and reply.
/// </summary>
public class BadRequestException : Exception
{
    public BadRequestException(string message) : base(message)
    {
    }
}
