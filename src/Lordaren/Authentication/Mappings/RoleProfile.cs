/*
 * Maps Role to RoleResponse, reducing the Id and ApplicationId strong ids to RolId and AppId and
 * copying Code and Description. Mapping back goes through BuildEntity keyed on RoleId.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Authentication.Mappings;

public sealed class RoleProfile : MappingProfile<Role, RoleResponse>
{
    public RoleProfile()
    {
    }

    protected override RoleResponse InternalMap(Role src)
    {
        return new RoleResponse(src.Id.RolId, src.ApplicationId.AppId, src.Code, src.Description);
    }

    protected override Role InternalMapBack(RoleResponse src)
    {
        return BuildEntity<RoleId, Role>(src);
    }
}
