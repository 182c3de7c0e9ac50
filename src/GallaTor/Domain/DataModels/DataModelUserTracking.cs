using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.DataModels;

/// <summary>
/// Data model that also carries who created and last changed the row, and when.
/// </summary>
public abstract class DataModelUserTracking<TId, TModel> : DataModel<TId, TModel>
    where TId : IEntityKey
    where TModel : DataModelUserTracking<TId, TModel>
{
    protected DataModelUserTracking() { }

    protected DataModelUserTracking(TId id) : base(id) { }

    public UserId UserCreation { get; private set; } = null!;
    public DateTime DateCreation { get; private set; }
    public UserId UserModification { get; private set; } = null!;
    public DateTime DateModification { get; private set; }

    /// <summary>
    /// Reads the tracking columns UCre, DCre, UMaj and DMaj of the row.
    /// </summary>
    protected void PopulateUserTrackingFromDb(dynamic poco)
    {
        UserCreation = new UserId(poco.UCre);
        DateCreation = poco.DCre;
        UserModification = new UserId(poco.UMaj);
        DateModification = poco.DMaj;
    }
}
