using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Authorization.StrongIds;

/// <summary>
/// Composite key of a user-role link. Two keys are equal when both the user and the role are equal.
/// </summary>
public sealed class UserRoleId : IEquatable<UserRoleId>, IEntityKey
{
    public UserRoleId(UserId userId, RoleId roleId)
    {
        UserId = userId;
        RoleId = roleId;
    }

    public UserId UserId { get; private set; }
    public RoleId RoleId { get; private set; }

    public static bool operator ==(UserRoleId obj1, UserRoleId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(UserRoleId obj1, UserRoleId obj2) => !(obj1 == obj2);
    public bool Equals(UserRoleId? other)
    {
        if (other is null) return false;
        return UserId == other.UserId && RoleId == other.RoleId;
    }
    public override bool Equals(object? obj) => Equals(obj as UserRoleId);
    public override int GetHashCode() => HashCode.Combine(UserId, RoleId);
}
