/*
 * Gives an application resource a key type of its own around an integer. Instances compare and
 * hash by RessId, so they work as dictionary keys, and ToString writes the bare number, 12 giving
 * "12".
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Authorization.StrongIds;

/// <summary>
/// Strongly typed key for an application resource. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class RessourceId : IEquatable<RessourceId>, IEntityKey
{
    public RessourceId(int id)
    {
        // Negative ids throw; 0 is allowed through.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        RessId = id;
    }

    public int RessId { get; private set; }

    public static bool operator ==(RessourceId obj1, RessourceId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(RessourceId obj1, RessourceId obj2) => !(obj1 == obj2);
    public bool Equals(RessourceId? other)
    {
        // A null other is never equal, nor is an object of another type that reaches here through
        // Equals(object).
        if (other is null) return false;
        return RessId == other.RessId;
    }
    public override bool Equals(object? obj) => Equals(obj as RessourceId);
    public override int GetHashCode() => RessId.GetHashCode();
    public override string ToString() => RessId.ToString();
}
