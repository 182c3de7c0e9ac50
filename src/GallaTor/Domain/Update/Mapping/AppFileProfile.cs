/*
 * Converts AppFile entities into flat AppFileResponse records, turning strong ids and audit users
 * into plain ints. In read-write mode it also builds entities back from those records.
 */
using GallaTor.Domain.Update.DTOs;
using GallaTor.Domain.Update.Entities;
using GallaTor.Domain.Update.StrongIds;
using GallaTor.Mapping;

namespace GallaTor.Domain.Update.Mapping;

public sealed class AppFileProfile : MappingProfile<AppFile, AppFileResponse>
{
    public AppFileProfile() : base(ProfileMode.ReadWrite) { }

    /// <summary>
    /// DateModif is passed by position among named arguments, so it must stay in its place in the
    /// record's parameter order.
    /// </summary>
    protected override AppFileResponse InternalMap(AppFile src)
        => new(Id: src.Id.AfId,
               AppVersionId: src.AppVersionId.AvId,
               CheminRelatif: src.CheminRelatif,
               NomFichier: src.NomFichier,
               Extension: src.Extension,
               src.DateModif,
               Taille: src.Taille,
               Hash: src.Hash,
               UCre: src.UserCreation.UsrId,
               DCre: src.DateCreation,
               UMaj: src.UserModification.UsrId,
               DMaj: src.DateModification);

    protected override AppFile InternalMapBack(AppFileResponse src) => BuildEntity<AppFileId, AppFile>(src);
}
