/*
 * Declares data access for users keyed by UserId, combining the generic CRUD interfaces with
 * IDapperDbTransaction. On top of CRUD it covers passwords, the last authentication request,
 * lookup by login, and short-name checks. It also handles the user-to-role links, which are
 * addressed by UserRoleId and managed here rather than in IRoleRepository.
 */
using GallaTor.Data;
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Repositories;

namespace Lordaren.Authentication.Repositories;

public interface IUserRepository :
        IDataCrudOperations<Entities.User, UserId>,
        IDataSelect<Entities.User, UserId>,
        IDataInsert<Entities.User, UserId>,
        IDataUpdate<Entities.User>,
        IDataDelete<UserId>,
        IDapperDbTransaction
{
    Task<bool> UpdateLastAuthRequestAsync(UserId id,                                                CancellationToken cancellationToken);
    /// <summary>
    /// Both password members take the password as a plain string and report the outcome only as a
    /// bool.
    /// </summary>
    Task<bool> UpdatePasswordAsync(UserId        id, string password,                               CancellationToken cancellationToken);
    Task<bool> VerifyPasswordAsync(UserId        id, string password,                               CancellationToken cancellationToken);
    Task<Entities.User> GetByLoginAsync(string   login,                                             CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.User>> GetAllByRoleAsync(RoleId roleId, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.User>> GetAllDispoForRoleAsync(RoleId roleId, CancellationToken cancellationToken);
    Task<UserRoleId> GetUserRoleByIdAsync(UserRoleId id,                                            CancellationToken cancellationToken);
    /// <summary>
    /// Takes and returns a UserRoleId, so the caller gets back the identity of the inserted link.
    /// </summary>
    Task<UserRoleId> InsertUserRoleAsync(UserRoleId  id,                                            CancellationToken cancellationToken);
    Task<bool>       DeleteUserRoleAsync(UserRoleId  id,                                            CancellationToken cancellationToken);
    Task<bool>       DeleteAllUserRolesAsync(UserId  id,                                            CancellationToken cancellationToken);
    Task<IReadOnlyCollection<RoleId>> GetRolesAsync(UserId              id,                         CancellationToken cancellationToken);
    /// <summary>
    /// Returns only RoleId values, here limited to one application;
    /// IRoleRepository.GetAllByUserAsync gives the full role entities instead.
    /// </summary>
    Task<IReadOnlyCollection<RoleId>> GetRolesAsync(UserId              id, ApplicationId applicationId, CancellationToken cancellationToken);
    Task<bool> IsUsedAsync(UserId userId, CancellationToken cancellationToken);
    Task<bool> LoginExistsAsync(string login, CancellationToken cancellationToken);
    Task<bool> NomCourtExistsAsync(string nomCourt, CancellationToken cancellationToken);
    /// <summary>
    /// Checks the short name against the other users, leaving out the given UserId.
    /// </summary>
    Task<bool> NomCourtExistsAsync(string nomCourt, UserId omitUserId, CancellationToken cancellationToken);
}
