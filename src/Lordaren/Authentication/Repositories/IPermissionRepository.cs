/*
 * Declares data access for permission sets keyed by PermissionId, built from the same generic CRUD
 * interfaces and IDapperDbTransaction as the other repositories in this module. Beyond the CRUD
 * members, it looks permissions up by role, by resource, by their role and resource pair, and by
 * user within one application.
 */
using GallaTor.Data;
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Repositories;

namespace Lordaren.Authentication.Repositories;

public interface IPermissionRepository :
        IDataCrudOperations<Entities.Permission, PermissionId>,
        IDataSelect<Entities.Permission, PermissionId>,
        IDataInsert<Entities.Permission, PermissionId>,
        IDataUpdate<Entities.Permission>,
        IDataDelete<PermissionId>,
        IDapperDbTransaction
{
    /// <summary>
    /// The return type is nullable, so a caller must handle a role and resource pair that has no
    /// permission set.
    /// </summary>
    Task<Entities.Permission?>               GetByRoleRessourceAsync(RoleId             roleId, RessourceId ressourceId, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.Permission>> GetAllByRoleAsync(RoleId             roleId,                    CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.Permission>> GetAllByRessourceAsync(RessourceId   ressourceId,               CancellationToken cancellationToken);
    Task<bool>                               PermissionExistsAsync(RoleId       roleId, RessourceId ressourceId, CancellationToken cancellationToken);
    Task<bool>                               PermissionExistsAsync(RoleId       roleId, RessourceId ressourceId, PermissionId omitPermissionId, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.Permission>> GetAllForAppAndUserAsync(UserId                userId,           ApplicationId applicationId, CancellationToken cancellationToken);
}
