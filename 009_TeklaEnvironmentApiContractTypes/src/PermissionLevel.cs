/*
 * Permission levels; the converter writes them to JSON by name, so None is sent as "None" rather
 * than 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace Tekla.Environment.Api.ContractTypes;

[JsonConverter(typeof(JsonStringEnumConverter))]
[ComVisible(true)]
public enum PermissionLevel
{
    None = 0,

    Use = 2,
}
