/*
 * Keys an application role by an integer set once at construction. The equality members compare
 * RolId only, so a RoleId(2) read twice from the database gives two equal keys with the same hash.
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Authorization.StrongIds;

/// <summary>
/// Strongly typed key for an application role. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class RoleId : IEquatable<RoleId>, IEntityKey
{
    public RoleId(int id)
    {
        // Rejects negative ids only; 0 is kept.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        RolId = id;
    }

    public int RolId { get; private set; }

    public static bool operator ==(RoleId obj1, RoleId obj2)
    {
        // Two nulls compare equal; one null does not.
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(RoleId obj1, RoleId obj2) => !(obj1 == obj2);
    public bool Equals(RoleId? other)
    {
        if (other is null) return false;
        return RolId == other.RolId;
    }
    public override bool Equals(object? obj) => Equals(obj as RoleId);
    public override int GetHashCode() => RolId.GetHashCode();
    public override string ToString() => RolId.ToString();
}
