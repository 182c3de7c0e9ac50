/*
 * Flattens a Permission into PermissionResponse by reducing the Id, RoleId and RessourceId strong
 * ids to their raw values. It also copies RessourceCode and the seven flags in positional order.
 * Mapping back is handed to BuildEntity with PermissionId.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Authentication.Mappings;

public sealed class PermissionProfile : MappingProfile<Permission, PermissionResponse>
{
    public PermissionProfile()
    {
    }

    protected override PermissionResponse InternalMap(Permission src)
    {
        // The flags share one type and are passed by position, so the order here must match the
        // record's parameter order.
        return new PermissionResponse(src.Id.PermId, src.RoleId.RolId, src.RessourceId.RessId, src.RessourceCode,
                                      src.Acces, src.Visualisation, src.Execution, src.Ajout,
                                      src.Modification, src.Suppression, src.Special);
    }

    protected override Permission InternalMapBack(PermissionResponse src)
    {
        return BuildEntity<PermissionId, Permission>(src);
    }
}
