/*
 * Holds a non-empty establishment identifier as a distinct key type with value equality;
 * OctagriUriBuilder puts LocId into its location links.
 */
using GallaTor.Domain.Entities;

namespace Lordaren.Elevage.Octagri.StrongIds;

public sealed class EtablissementOctagriId : IEquatable<EtablissementOctagriId>, IEntityKey
{

	/// <summary>
	/// Null and empty strings are refused with ArgumentException, so LocId is always set and
	/// hashing can't fail.
	/// </summary>
	public EtablissementOctagriId(string locId)
	{
		if (String.IsNullOrEmpty(locId))
			throw new ArgumentException("« locId » ne peut une chaine vide.", nameof(locId));
		LocId = locId;
	}

	public String LocId { get; private set; }

	/// <summary>
	/// Reference checks come first, so two nulls are equal and a single null is not; otherwise
	/// Equals compares LocId exactly.
	/// </summary>
	public static bool operator ==(EtablissementOctagriId? obj1, EtablissementOctagriId? obj2)
	{
		if (ReferenceEquals(obj1, obj2))
		{
			return true;
		}

		if (obj1 is null)
		{
			return false;
		}

		if (obj2 is null)
		{
			return false;
		}

		return obj1.Equals(obj2);
	}

	public static bool operator !=(EtablissementOctagriId? obj1, EtablissementOctagriId? obj2)
	{
		return !(obj1 == obj2);
	}

	public bool Equals(EtablissementOctagriId? other)
	{
		if (other is null)
		{
			return false;
		}

		return LocId == other.LocId;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as EtablissementOctagriId);
	}

	public override int GetHashCode()
	{
		return LocId.GetHashCode();
	}

	public override String ToString()
	{
		return LocId;
	}

}
