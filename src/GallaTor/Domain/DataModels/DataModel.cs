using GallaTor.Domain.Entities;

namespace GallaTor.Domain.DataModels;

/// <summary>
/// Base of every data model: a model keyed by a strong id, rehydrated from a database row through
/// its private one-argument constructor, which calls LoadFromDb.
/// </summary>
public abstract class DataModel<TId, TModel>
    where TId : IEntityKey
    where TModel : DataModel<TId, TModel>
{
    protected DataModel() { }

    protected DataModel(TId id) => Id = id;

    public TId Id { get; private set; } = default!;

    /// <summary>
    /// Reads the row through PopulateFromDb and takes the id it returns.
    /// </summary>
    protected void LoadFromDb(object row) => Id = PopulateFromDb(row, typeof(TModel).Name);

    protected abstract TId PopulateFromDb(dynamic poco, string typeName);
}
