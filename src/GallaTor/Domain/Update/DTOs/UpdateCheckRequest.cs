/*
 * Request asking whether an application needs updating, carrying the files the caller currently
 * holds.
 */
using System;
using System.Collections.Generic;

namespace GallaTor.Domain.Update.DTOs
{
    public sealed record UpdateCheckRequest(
        string ApplicationCode,
        bool ReleaseOnly,
        Guid RequestId,
        IEnumerable<ApplicationFileDto> Files
        );
}
