/*
 * Projects ApplicationFile values into ApplicationFileDto records in one direction only, because
 * the profile is read-only.
 */
using GallaTor.Domain.Update.DTOs;
using GallaTor.Mapping;
using GallaTor.Update;

namespace GallaTor.Domain.Update.Mapping;

public sealed class ApplicationFileProfile : MappingProfile<ApplicationFile, ApplicationFileDto>
{
    public ApplicationFileProfile() : base(mode: ProfileMode.ReadOnly) { }

    protected override ApplicationFileDto InternalMap(ApplicationFile src)
        => new(CheminRelatif: src.CheminRelatif,
               NomFichier: src.NomFichier,
               Extension: src.Extension,
               DateModif: src.DateModif,
               Taille: src.Taille,
               Hash: src.Hash,
               FileId: src.FileId);

    /// <summary>
    /// Reverse mapping throws NotSupportedException, which matches the read-only mode given to the
    /// base constructor.
    /// </summary>
    protected override ApplicationFile InternalMapBack(ApplicationFileDto src) => throw new NotSupportedException();
}
