namespace GallaTor.Domain.Repositories;

/// <summary>
/// Base of a repository contract; the caller's data layer implements it.
/// </summary>
public interface IDataCrudOperations<TEntity, TId>
{
}
