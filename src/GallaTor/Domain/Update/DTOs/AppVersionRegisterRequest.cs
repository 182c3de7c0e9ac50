/*
 * Immutable request to register a version for an application code.
 */
using System;

namespace GallaTor.Domain.Update.DTOs
{
    public sealed record AppVersionRegisterRequest(
        string ApplicationCode,
        string Version
        );
}
