using GallaTor.Domain.Entities;

namespace Lordaren.Ref.StrongIds;

/// <summary>
/// Strongly typed key for an accounting ledger: its code. Two keys are equal when their codes are equal.
/// </summary>
public sealed class ComptabiliteId : IEquatable<ComptabiliteId>, IEntityKey
{
    public ComptabiliteId(string id)
    {
        CptId = id;
    }

    /// <summary>
    /// Key of a ledger not yet loaded (empty code).
    /// </summary>
    public static ComptabiliteId None { get; } = new(string.Empty);

    public string CptId { get; private set; }

    public static bool operator ==(ComptabiliteId obj1, ComptabiliteId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(ComptabiliteId obj1, ComptabiliteId obj2) => !(obj1 == obj2);
    public bool Equals(ComptabiliteId? other)
    {
        if (other is null) return false;
        return CptId == other.CptId;
    }
    public override bool Equals(object? obj) => Equals(obj as ComptabiliteId);
    public override int GetHashCode() => CptId.GetHashCode();
    public override string ToString() => CptId;
}
