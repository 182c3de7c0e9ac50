/*
 * Identifies a herd by country code and herd number, compares by both strings, and builds joined
 * and spaced labels from them.
 */
using GallaTor.Domain.Entities;
using GallaTor.Helpers;

namespace Lordaren.Belterex.StrongIds;

public sealed class PaysCheptelId: IEquatable<PaysCheptelId>, IEntityKey
{
    public PaysCheptelId(string codePays, string numeroCheptel)
    {
        CodePays = codePays;
        NumeroCheptel = numeroCheptel;
    }

    public string CodePays { get; private set; }
    public string NumeroCheptel { get; private set; }

    /// <summary>
    /// True only for one fixed country and number pair, and both must match exactly, with no
    /// trimming or case folding.
    /// </summary>
    public bool IsCheptelServiceElevage => CodePays == "FR" && NumeroCheptel == "67447999";
    /// <summary>
    /// Joins the two parts without a separator and trims the ends, so "FR" and "123" give "FR123".
    /// </summary>
    public string PaysNumeroCheptel => $"{CodePays}{NumeroCheptel}".Trim();
    public string LibelleNumeroCheptel => $"{CodePays} {NumeroCheptel}".Trim();

    public static bool operator ==(PaysCheptelId obj1, PaysCheptelId obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }
    public static bool operator !=(PaysCheptelId obj1, PaysCheptelId obj2) => !(obj1 == obj2);

    public bool Equals(PaysCheptelId? other)
    {
        if (other is null) return false;
        if (CodePays != other.CodePays) return false;
        if (NumeroCheptel != other.NumeroCheptel) return false;
        return true;
    }

    public override bool Equals(object? obj) => Equals(obj as PaysCheptelId);
    /// <summary>
    /// Hashes the spaced label while Equals compares the raw fields; equal pairs always give the
    /// same label, so hashing stays consistent.
    /// </summary>
    public override int GetHashCode() => LibelleNumeroCheptel.GetHashCode();
}
