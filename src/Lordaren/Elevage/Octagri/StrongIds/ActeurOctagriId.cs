/*
 * Wraps a non-empty string as a typed actor key with value equality, so it can't be passed where
 * another kind of id is expected.
 */
using GallaTor.Domain.Entities;

namespace Lordaren.Elevage.Octagri.StrongIds;

public sealed class ActeurOctagriId : IEquatable<ActeurOctagriId>, IEntityKey
{

	/// <summary>
	/// Null or empty input throws ArgumentException, so ActId is always set and GetHashCode can't
	/// fail; whitespace is accepted unchanged.
	/// </summary>
	public ActeurOctagriId(string id)
	{
		if (String.IsNullOrEmpty(id))
			throw new ArgumentException("« id » ne peut une chaine vide.", nameof(id));
		ActId = id;
	}

	public String ActId { get; private set; }

	/// <summary>
	/// The same instance or two nulls give true, one null gives false, and otherwise the ids
	/// compare by ordinal, case-sensitive string equality.
	/// </summary>
	public static bool operator ==(ActeurOctagriId? obj1, ActeurOctagriId? obj2)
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

	public static bool operator !=(ActeurOctagriId? obj1, ActeurOctagriId? obj2)
	{
		return !(obj1 == obj2);
	}

	public bool Equals(ActeurOctagriId? other)
	{
		if (other is null)
		{
			return false;
		}

		return ActId == other.ActId;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as ActeurOctagriId);
	}

	public override int GetHashCode()
	{
		return ActId.GetHashCode();
	}

	public override String ToString()
	{
		return ActId;
	}

}
