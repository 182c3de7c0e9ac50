/*
 * Wraps an int as a strongly typed AppFile key with value equality, so two instances holding the
 * same number compare equal and hash alike.
 */
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.Update.StrongIds;

public sealed class AppFileId : IEquatable<AppFileId>, IEntityKey
{
    public AppFileId(int id)
    {
        // Only negative ids throw; zero passes, so an id of 0 is accepted.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        AfId = id;
    }

    public int AfId { get; private set; }

    public static bool operator ==(AppFileId obj1, AppFileId obj2)
    {
        // Two null references are equal through ReferenceEquals, and one null side yields false.
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(AppFileId obj1, AppFileId obj2) => !(obj1 == obj2);
    public bool Equals(AppFileId? other)
    {
        if (other is null) return false;
        return AfId == other.AfId;
    }
    public override bool Equals(object? obj) => Equals(obj as AppFileId);
    public override int GetHashCode() => AfId.GetHashCode();
    public override string ToString() => AfId.ToString();
}
