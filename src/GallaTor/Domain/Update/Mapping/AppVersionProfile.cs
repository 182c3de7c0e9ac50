/*
 * Maps AppVersion entities to AppVersionResponse records, including the version's file list, and
 * rebuilds entities from responses in read-write mode.
 */
using GallaTor.Domain.Update.DTOs;
using GallaTor.Domain.Update.Entities;
using GallaTor.Domain.Update.StrongIds;
using GallaTor.Mapping;

namespace GallaTor.Domain.Update.Mapping;

public sealed class AppVersionProfile : MappingProfile<AppVersion, AppVersionResponse>
{
    public AppVersionProfile() : base(ProfileMode.ReadWrite) { }

    protected override AppVersionResponse InternalMap(AppVersion src)
    {
        // Files are converted through the shared Mapper rather than inline, so whatever mapping
        // the Mapper uses for AppFile to AppFileResponse applies to each element.
        var files = Mapper.MapList<AppFileResponse>(src.Files);

        return new AppVersionResponse(Id: src.Id.AvId,
                                      ApplicationId: src.ApplicationId.AppId,
                                      Version: src.Version,
                                      IsRelease: src.IsRelease,
                                      PublicationDate: src.PublicationDate,
                                      IsAvailable: src.IsAvailable,
                                      UCre: src.UserCreation.UsrId,
                                      DCre: src.DateCreation,
                                      UMaj: src.UserModification.UsrId,
                                      DMaj: src.DateModification,
                                      Files: files);
    }

    /// <summary>
    /// Mapping back is handed entirely to BuildEntity, with AppVersionId as the key type.
    /// </summary>
    protected override AppVersion InternalMapBack(AppVersionResponse src)
        => BuildEntity<AppVersionId, AppVersion>(src);
}
