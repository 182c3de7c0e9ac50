using GallaTor.Domain.Entities;

namespace Lordaren.Ref.StrongIds;

/// <summary>
/// Strongly typed key for a ledger parameter. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class ComptabiliteParamId : IEquatable<ComptabiliteParamId>, IEntityKey
{
    public ComptabiliteParamId(int id)
    {
        // Only negative ids are rejected, so 0 is accepted here.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        ParamCptId = id;
    }

    /// <summary>
    /// Key of a parameter not yet loaded (0).
    /// </summary>
    public static ComptabiliteParamId None { get; } = new(0);

    public int ParamCptId { get; private set; }

    public static bool operator ==(ComptabiliteParamId obj1, ComptabiliteParamId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(ComptabiliteParamId obj1, ComptabiliteParamId obj2) => !(obj1 == obj2);
    public bool Equals(ComptabiliteParamId? other)
    {
        if (other is null) return false;
        return ParamCptId == other.ParamCptId;
    }
    public override bool Equals(object? obj) => Equals(obj as ComptabiliteParamId);
    public override int GetHashCode() => ParamCptId.GetHashCode();
    public override string ToString() => ParamCptId.ToString();
}
