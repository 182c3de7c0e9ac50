/*
 * Wraps an int as a strongly typed AppVersion key that compares and hashes by that int alone, so
 * it can serve as a lookup key.
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Update.StrongIds;

public sealed class AppVersionId : IEquatable<AppVersionId>, IEntityKey
{
    public AppVersionId(int id)
    {
        // Rejects only negative ids; 0 is accepted.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        AvId = id;
    }

    public int AvId { get; private set; }

    public static bool operator ==(AppVersionId obj1, AppVersionId obj2)
    {
        // The same reference, including both null, is equal and a single null is not, so Equals is
        // reached only with two non-null values.
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }

    public static bool operator !=(AppVersionId obj1, AppVersionId obj2) => !(obj1 == obj2);
    public bool Equals(AppVersionId? other)
    {
        if (other is null) return false;
        return AvId == other.AvId;
    }
    public override bool Equals(object? obj) => Equals(obj as AppVersionId);
    public override int GetHashCode() => AvId.GetHashCode();
    public override string ToString() => AvId.ToString();
}
