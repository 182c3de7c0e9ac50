using System;
using GallaTor.Domain.DataModels;
using Lordaren.Ref.StrongIds;

#pragma warning disable IDE0060

namespace Lordaren.Ref.DataModels;

public sealed class ComptabiliteSync : DataModelUserTracking<ComptabiliteSyncId, ComptabiliteSync>
{
    // From existing DB:
    private ComptabiliteSync(dynamic model)
        : base(ComptabiliteSyncId.None)
    {
        // LoadFromDb is expected to call PopulateFromDb, which sets the stamp and the real id.
        LoadFromDb(model);
    }

    // From existing in-memory model:
    private ComptabiliteSync(ComptabiliteSyncId syncId,
            DateTime dtLastSync)
        : base(syncId)
    {
        DateTimeLastSync = dtLastSync;
    }

    public DateTime DateTimeLastSync { get; private set; }

    /// <summary> Factory method to create a new instance from an existing in-memory model.  <br />
    ///           This new instance is meant to be inserted into the database AFTER the <paramref name="comptaId" /> has been inserted. 
    /// </summary>
    public static ComptabiliteSync Create(ComptabiliteId comptaId,
            string cdLogiciel)
    {
        ArgumentNullException.ThrowIfNull(comptaId, nameof(comptaId));
        // An empty software code is rejected as well as null, since it forms half of the id.
        ArgumentException.ThrowIfNullOrEmpty(cdLogiciel, nameof(cdLogiciel));

        // Local time, not UTC, matching UpdateLastSyncToNow; both stamps must stay in the same
        // clock.
        return new ComptabiliteSync(new ComptabiliteSyncId(comptaId, cdLogiciel), DateTime.Now);
    }

    // Sets the current system date/time as the last sync date/time.
    public void UpdateLastSyncToNow() => DateTimeLastSync = DateTime.Now;

    protected override ComptabiliteSyncId PopulateFromDb(dynamic poco,
            string typeName)
    {
        DateTimeLastSync = poco.DtLastSync;
        PopulateUserTrackingFromDb(poco);

        // The id is rebuilt from the stored ledger code and software code, so the base None
        // placeholder is replaced by whatever this returns.
        return new ComptabiliteSyncId(poco.CdComptabilite, poco.CdLogiciel);
    }
}
