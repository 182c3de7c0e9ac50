/*
 * Declares the data access contract for applications, keyed by ApplicationId. It combines the
 * generic select, insert, update and delete interfaces with IDapperDbTransaction and adds lookups
 * by code and a usage check.
 */
using GallaTor.Data;
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Repositories;

namespace Lordaren.Authentication.Repositories;

public interface IApplicationRepository :
        IDataCrudOperations<Entities.Application, ApplicationId>,
        IDataSelect<Entities.Application, ApplicationId>,
        IDataInsert<Entities.Application, ApplicationId>,
        IDataUpdate<Entities.Application>,
        IDataDelete<ApplicationId>,
        IDapperDbTransaction
{
    Task<bool>               ExistsAsync(string                 code,                     CancellationToken cancellationToken);
    Task<Entities.Application> GetByCodeAsync(string              code,                     CancellationToken cancellationToken);
    Task<bool>               IsUsedAsync(ApplicationId          applicationId,            CancellationToken cancellationToken);
    Task<bool>               CodeExistsAsync(string             code,                     CancellationToken cancellationToken);
    /// <summary>
    /// Takes an extra ApplicationId to omit, so a code can be checked against the other
    /// applications only.
    /// </summary>
    Task<bool>               CodeExistsAsync(string             code, ApplicationId omitApplicationId, CancellationToken cancellationToken);
}
