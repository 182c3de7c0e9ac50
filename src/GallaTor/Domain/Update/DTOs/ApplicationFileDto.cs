/*
 * Immutable record of one file held by a client, usable anywhere an IApplicationFile is expected.
 */
using GallaTor.Update;
using System;

namespace GallaTor.Domain.Update.DTOs
{
    public sealed record ApplicationFileDto(
        string CheminRelatif,
        string NomFichier,
        string Extension,
        DateTime DateModif,
        long Taille,
        string Hash,
        int FileId
        ) : IApplicationFile;
}
