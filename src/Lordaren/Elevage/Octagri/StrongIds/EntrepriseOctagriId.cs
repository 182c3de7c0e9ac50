/*
 * Holds a non-empty enterprise identifier as its own key type with value equality;
 * OctagriUriBuilder reads EntId to build enterprise links.
 */
using GallaTor.Domain.Entities;

namespace Lordaren.Elevage.Octagri.StrongIds;

public sealed class EntrepriseOctagriId : IEquatable<EntrepriseOctagriId>, IEntityKey
{

	/// <summary>
	/// Throws ArgumentException on null or empty input, so EntId is never null once the object
	/// exists.
	/// </summary>
	public EntrepriseOctagriId(string entId)
	{
		if (String.IsNullOrEmpty(entId))
			throw new ArgumentException("« entId » ne peut être une chaine vide.", nameof(entId));
		EntId = entId;
	}

	public String EntId { get; private set; }

	public static bool operator ==(EntrepriseOctagriId? obj1, EntrepriseOctagriId? obj2)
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

	public static bool operator !=(EntrepriseOctagriId? obj1, EntrepriseOctagriId? obj2)
	{
		return !(obj1 == obj2);
	}

	/// <summary>
	/// Two ids are equal when their EntId strings match exactly, case included; null is never
	/// equal.
	/// </summary>
	public bool Equals(EntrepriseOctagriId? other)
	{
		if (other is null)
		{
			return false;
		}

		return EntId == other.EntId;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as EntrepriseOctagriId);
	}

	public override int GetHashCode()
	{
		return EntId.GetHashCode();
	}

	public override String ToString()
	{
		return EntId;
	}

}
