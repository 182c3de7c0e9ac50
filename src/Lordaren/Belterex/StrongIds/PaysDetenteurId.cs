/*
 * Identifies a holder by country code and holder number, with value equality over both strings and
 * a trimmed, space-separated label.
 */
using GallaTor.Domain.Entities;
using GallaTor.Helpers;

namespace Lordaren.Belterex.StrongIds;

public sealed class PaysDetenteurId : IEquatable<PaysDetenteurId>, IEntityKey
{
    /// <summary>
    /// Parts are stored as given. In the label a null part renders as empty and Trim drops the
    /// leftover space, so ("", "42") gives "42".
    /// </summary>
    public PaysDetenteurId(string codePays, string numeroDetenteur)
    {
        CodePays = codePays;
        NumeroDetenteur = numeroDetenteur;
    }

    public string CodePays { get; private set; }
    public string NumeroDetenteur { get; private set; }
    public string LibelleNumeroDetenteur => $"{CodePays} {NumeroDetenteur}".Trim();

    public static bool operator ==(PaysDetenteurId obj1, PaysDetenteurId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(PaysDetenteurId obj1, PaysDetenteurId obj2) => !(obj1 == obj2);

    public bool Equals(PaysDetenteurId? other)
    {
        if (other is null) return false;
        if (CodePays != other.CodePays) return false;
        if (NumeroDetenteur != other.NumeroDetenteur) return false;
        return true;
    }

    public override bool Equals(object? obj) => Equals(obj as PaysDetenteurId);
    /// <summary>
    /// The hash comes from the label and stays consistent with Equals, because equal fields produce
    /// equal labels.
    /// </summary>
    public override int GetHashCode() => LibelleNumeroDetenteur.GetHashCode();
}
