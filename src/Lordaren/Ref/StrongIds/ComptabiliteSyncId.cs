using GallaTor.Domain.Entities;

namespace Lordaren.Ref.StrongIds;

/// <summary>
/// Composite key of a ledger's synchronisation stamp for one software. Two keys are equal when both
/// the ledger and the software code are equal.
/// </summary>
public sealed class ComptabiliteSyncId : IEquatable<ComptabiliteSyncId>, IEntityKey
{
    public ComptabiliteSyncId(ComptabiliteId comptaId, string cdLogiciel)
    {
        ComptaId = comptaId;
        CdLogiciel = cdLogiciel;
    }

    /// <summary>
    /// Built from the raw columns of a row.
    /// </summary>
    public ComptabiliteSyncId(string cdComptabilite, string cdLogiciel)
        : this(new ComptabiliteId(cdComptabilite), cdLogiciel) { }

    /// <summary>
    /// Key of a stamp not yet loaded (no ledger, empty software code).
    /// </summary>
    public static ComptabiliteSyncId None { get; } = new(ComptabiliteId.None, string.Empty);

    public ComptabiliteId ComptaId { get; private set; }
    public string CdLogiciel { get; private set; }

    public static bool operator ==(ComptabiliteSyncId obj1, ComptabiliteSyncId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(ComptabiliteSyncId obj1, ComptabiliteSyncId obj2) => !(obj1 == obj2);
    public bool Equals(ComptabiliteSyncId? other)
    {
        if (other is null) return false;
        return ComptaId == other.ComptaId && CdLogiciel == other.CdLogiciel;
    }
    public override bool Equals(object? obj) => Equals(obj as ComptabiliteSyncId);
    public override int GetHashCode() => HashCode.Combine(ComptaId, CdLogiciel);
    public override string ToString() => $"{ComptaId}/{CdLogiciel}";
}
