/*
 * Keys a user by an integer fixed at construction. Equality and hashing rest on UsrId, which also
 * lets user-role pairs built from these keys compare by value.
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Authorization.StrongIds;

/// <summary>
/// Strongly typed key for a user. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class UserId : IEquatable<UserId>, IEntityKey
{
    public UserId(int id)
    {
        // Only a negative value throws ArgumentException; 0 passes.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        UsrId = id;
    }

    public int UsrId { get; private set; }

    public static bool operator ==(UserId obj1, UserId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(UserId obj1, UserId obj2) => !(obj1 == obj2);
    public bool Equals(UserId? other)
    {
        if (other is null) return false;
        return UsrId == other.UsrId;
    }
    /// <summary>
    /// Null, and any object that is not a UserId, compares unequal.
    /// </summary>
    public override bool Equals(object? obj) => Equals(obj as UserId);
    public override int GetHashCode() => UsrId.GetHashCode();
    public override string ToString() => UsrId.ToString();
}
