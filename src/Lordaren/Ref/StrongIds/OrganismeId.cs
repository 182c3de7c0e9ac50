using GallaTor.Domain.Entities;

namespace Lordaren.Ref.StrongIds;

/// <summary>
/// Strongly typed key for an organisme: its code. Two keys are equal when their codes are equal.
/// </summary>
public sealed class OrganismeId : IEquatable<OrganismeId>, IEntityKey
{
    public OrganismeId(string id)
    {
        OrgId = id;
    }

    public string OrgId { get; private set; }

    public static bool operator ==(OrganismeId obj1, OrganismeId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(OrganismeId obj1, OrganismeId obj2) => !(obj1 == obj2);
    public bool Equals(OrganismeId? other)
    {
        if (other is null) return false;
        return OrgId == other.OrgId;
    }
    public override bool Equals(object? obj) => Equals(obj as OrganismeId);
    public override int GetHashCode() => OrgId.GetHashCode();
    /// <summary>
    /// Returns the bare code, as the organisme errors and API calls print it.
    /// </summary>
    public override string ToString() => OrgId;
}
