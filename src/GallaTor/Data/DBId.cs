using GallaTor.Domain.Entities;

namespace GallaTor.Data;

/// <summary>
/// Strongly typed key for a database. Two keys are equal when their integer ids are equal.
/// </summary>
public sealed class DBId : IEquatable<DBId>, IEntityKey
{
    public DBId(int id)
    {
        // Only negative ids are rejected, so 0 is accepted here.
        if (id < 0)
            throw new ArgumentException("« id » ne peut pas être inférieur ou égal à 0.", nameof(id));

        Id = id;
    }

    public int Id { get; private set; }

    public static bool operator ==(DBId obj1, DBId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(DBId obj1, DBId obj2) => !(obj1 == obj2);
    public bool Equals(DBId? other)
    {
        if (other is null) return false;
        return Id == other.Id;
    }
    public override bool Equals(object? obj) => Equals(obj as DBId);
    public override int GetHashCode() => Id.GetHashCode();
    /// <summary>
    /// Returns the bare number, for example 3 gives "3".
    /// </summary>
    public override string ToString() => Id.ToString();
}
