/*
 * Declares data access for application resources keyed by RessourceId, combining the generic CRUD
 * interfaces with IDapperDbTransaction and adding queries scoped to an application.
 */
using GallaTor.Data;
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Repositories;

namespace Lordaren.Authentication.Repositories;

public interface IRessourceRepository :
        IDataCrudOperations<Entities.Ressource, RessourceId>,
        IDataSelect<Entities.Ressource, RessourceId>,
        IDataInsert<Entities.Ressource, RessourceId>,
        IDataUpdate<Entities.Ressource>,
        IDataDelete<RessourceId>,
        IDapperDbTransaction
{
    Task<Entities.Ressource?>               GetByAppCodeAsync(ApplicationId applicationId, string code, CancellationToken cancellationToken);
    Task<bool>                       CodeExistsAsync(ApplicationId applicationId, string code, CancellationToken cancellationToken);
    /// <summary>
    /// Resource codes are checked per application, and this overload also takes a RessourceId to
    /// omit from the check.
    /// </summary>
    Task<bool>                       CodeExistsAsync(ApplicationId applicationId, string code, RessourceId omitRessourceId, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Entities.Ressource>> GetAllByApplicationAsync(ApplicationId applicationId, CancellationToken cancellationToken);
    /// <summary>
    /// Takes a whole Entities.Role rather than a RoleId, unlike the other role-based queries in
    /// this module.
    /// </summary>
    Task<IReadOnlyCollection<Entities.Ressource>> GetAllDispoForRoleAsync(Entities.Role role, CancellationToken cancellationToken);
    Task<bool>                       IsUsedAsync(RessourceId ressourceId, CancellationToken cancellationToken);
}
