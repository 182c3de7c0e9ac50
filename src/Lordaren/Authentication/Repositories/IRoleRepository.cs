/*
 * Declares data access for roles keyed by RoleId. It combines the generic CRUD interfaces with
 * IDapperDbTransaction and adds queries by application and by user, code checks scoped to an
 * application, and a usage check.
 */
using GallaTor.Data;
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Repositories;

namespace Lordaren.Authentication.Repositories;

public interface IRoleRepository :
        IDataCrudOperations<Entities.Role, RoleId>,
        IDataSelect<Entities.Role, RoleId>,
        IDataInsert<Entities.Role, RoleId>,
        IDataUpdate<Entities.Role>,
        IDataDelete<RoleId>,
        IDapperDbTransaction
{
    Task<IReadOnlyCollection<Entities.Role>> GetAllByApplicationAsync(ApplicationId applicationId,                                                 CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.Role>> GetAllByUserAsync(UserId                userId,                                                      CancellationToken cancellationToken);
    /// <summary>
    /// This overload also filters by ApplicationId and returns full Entities.Role objects, whereas
    /// IUserRepository.GetRolesAsync returns only RoleId values.
    /// </summary>
    Task<IReadOnlyCollection<Entities.Role>> GetAllByUserAsync(UserId                userId,      ApplicationId applicationId, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.Role>> GetAllDispoForUserAsync(UserId          userId,                                                      CancellationToken cancellationToken);

    Task<bool> CodeExistsAsync(ApplicationId applicationId, string code, CancellationToken cancellationToken);
    /// <summary>
    /// The RoleId names a role to leave out, while the code is checked within the given
    /// application.
    /// </summary>
    Task<bool> CodeExistsAsync(ApplicationId applicationId, string code, RoleId omitRoleId, CancellationToken cancellationToken);
    Task<bool> IsUsedAsync(RoleId roleId, CancellationToken cancellationToken);
}
