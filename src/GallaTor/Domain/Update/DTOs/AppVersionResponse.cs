/*
 * Immutable view of one application version and its files; PublicationDate keeps an offset, while
 * DCre and DMaj are plain DateTime values.
 */
using System;
using System.Collections.Generic;

namespace GallaTor.Domain.Update.DTOs
{
    public sealed record AppVersionResponse(
    int Id,
    int ApplicationId,
    string Version,
    bool IsRelease,
    DateTimeOffset PublicationDate,
    bool IsAvailable,
    int UCre, 
    DateTime DCre,
    int UMaj, 
    DateTime DMaj,

    IEnumerable<AppFileResponse> Files
    );

}
