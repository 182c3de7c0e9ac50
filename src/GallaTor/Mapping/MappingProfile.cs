using GallaTor.Domain.DataModels;
using GallaTor.Domain.Entities;

namespace GallaTor.Mapping;

/// <summary>
/// Maps a source type to a destination type and, unless the profile is ReadOnly, back. The Mapper
/// finds every concrete profile by itself.
/// </summary>
public abstract class MappingProfile<TSource, TDest>
{
    private readonly ProfileMode _mode;

    protected MappingProfile() : this(ProfileMode.ReadWrite) { }

    protected MappingProfile(ProfileMode mode) => _mode = mode;

    public TDest Map(TSource source) => InternalMap(source);

    public TSource MapBack(TDest source)
    {
        if (_mode == ProfileMode.ReadOnly)
            throw new NotSupportedException($"Le profil {GetType().Name} ne permet pas le mapping inverse.");
        return InternalMapBack(source);
    }

    protected abstract TDest InternalMap(TSource src);

    protected abstract TSource InternalMapBack(TDest src);

    /// <summary>
    /// Rehydrates the entity from the object's members, as from a database row.
    /// </summary>
    protected TEntity BuildEntity<TId, TEntity>(object src)
        where TId : IEntityKey
        where TEntity : DataModel<TId, TEntity>
        => DataModelBuilder.FromRow<TId, TEntity>(src);
}
