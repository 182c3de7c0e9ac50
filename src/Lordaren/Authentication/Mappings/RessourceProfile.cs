/*
 * Maps Ressource entities to RessourceResponse by unwrapping RessId and AppId from their strong
 * ids and copying Code and Libelle. The reverse mapping is delegated to BuildEntity with
 * RessourceId.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Authentication.Mappings;

public sealed class RessourceProfile : MappingProfile<Ressource, RessourceResponse>
{
    public RessourceProfile()
    {
    }

    protected override RessourceResponse InternalMap(Ressource src)
    {
        return new RessourceResponse(src.Id.RessId, src.ApplicationId.AppId, src.Code, src.Libelle);
    }

    protected override Ressource InternalMapBack(RessourceResponse src)
    {
        return BuildEntity<RessourceId, Ressource>(src);
    }
}
