/*
 * Wraps an application's integer key in its own type, so it cannot be passed where another key is
 * expected. Equals, == and the hash all rest on AppId alone, so two instances of the same number
 * match in sets and as dictionary keys.
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Authorization.StrongIds;

/// <summary>
/// Strongly typed key for an application. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class ApplicationId : IEquatable<ApplicationId>, IEntityKey
{
    public ApplicationId(int id)
    {
        // Only a negative id throws; 0 passes this check.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        AppId = id;
    }

    public int AppId { get; private set; }

    public static bool operator ==(ApplicationId obj1, ApplicationId obj2)
    {
        // The same instance, or two nulls, gives true; exactly one null gives false.
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(ApplicationId obj1, ApplicationId obj2) => !(obj1 == obj2);
    public bool Equals(ApplicationId? other)
    {
        if (other is null) return false;
        return AppId == other.AppId;
    }
    public override bool Equals(object? obj) => Equals(obj as ApplicationId);
    public override int GetHashCode() => AppId.GetHashCode();
    public override string ToString() => AppId.ToString();
}
