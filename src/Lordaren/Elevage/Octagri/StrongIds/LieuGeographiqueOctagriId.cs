/*
 * Holds a non-empty geographic-place identifier as a distinct key type with value equality;
 * OctagriUriBuilder puts LgId into its place links.
 */
using GallaTor.Domain.Entities;

namespace Lordaren.Elevage.Octagri.StrongIds;

public sealed class LieuGeographiqueOctagriId : IEquatable<LieuGeographiqueOctagriId>, IEntityKey
{
	/// <summary>
	/// Any null or empty lgId throws ArgumentException, so LgId is set exactly once here and is
	/// never null afterwards.
	/// </summary>
	public LieuGeographiqueOctagriId(string lgId)
	{
		if (String.IsNullOrEmpty(lgId))
			throw new ArgumentException("« lgId » ne peut une chaine vide.", nameof(lgId));
		LgId = lgId;
	}

	public String LgId { get; private set; }

	public static bool operator ==(LieuGeographiqueOctagriId? obj1, LieuGeographiqueOctagriId? obj2)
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

	public static bool operator !=(LieuGeographiqueOctagriId? obj1, LieuGeographiqueOctagriId? obj2)
	{
		return !(obj1 == obj2);
	}

	/// <summary>
	/// Equality is an exact, case-sensitive match of LgId, which keeps it consistent with
	/// GetHashCode hashing that same string.
	/// </summary>
	public bool Equals(LieuGeographiqueOctagriId? other)
	{
		if (other is null)
		{
			return false;
		}

		return LgId == other.LgId;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as LieuGeographiqueOctagriId);
	}

	public override int GetHashCode()
	{
		return LgId.GetHashCode();
	}

	public override String ToString()
	{
		return LgId;
	}

}
