/*
 * Keys a permission set by an integer fixed at construction. Equality and hashing compare PermId
 * alone, so new PermissionId(4) equals any other PermissionId(4).
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Authorization.StrongIds;

/// <summary>
/// Strongly typed key for a permission set. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class PermissionId : IEquatable<PermissionId>, IEntityKey
{
    public PermissionId(int id)
    {
        // A negative id throws ArgumentException; zero is accepted.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        PermId = id;
    }

    public int PermId { get; private set; }

    public static bool operator ==(PermissionId obj1, PermissionId obj2)
    {
        // Checking identity first makes two nulls equal. The null checks after it keep Equals from
        // being called on a null left side.
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(PermissionId obj1, PermissionId obj2) => !(obj1 == obj2);
    public bool Equals(PermissionId? other)
    {
        if (other is null) return false;
        return PermId == other.PermId;
    }
    public override bool Equals(object? obj) => Equals(obj as PermissionId);
    public override int GetHashCode() => PermId.GetHashCode();
    public override string ToString() => PermId.ToString();
}
