/*
 * Converts Application entities to ApplicationResponse by unwrapping the strongly typed id into
 * its AppId and copying Nom and Code. The reverse direction delegates to the base class's
 * BuildEntity, keyed on ApplicationId.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Authentication.Mappings;

public sealed class ApplicationProfile : MappingProfile<Application, ApplicationResponse>
{
    public ApplicationProfile()
    {
    }

    protected override ApplicationResponse InternalMap(Application src)
    {
        return new ApplicationResponse(src.Id.AppId, src.Nom, src.Code);
    }

    protected override Application InternalMapBack(ApplicationResponse src)
    {
        return BuildEntity<ApplicationId, Application>(src);
    }
}
