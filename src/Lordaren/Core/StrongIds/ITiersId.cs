namespace Lordaren.Core.StrongIds;

/// <summary>
/// Propriétés communes d'une entreprise ou d'un cheptel.
/// </summary>
public interface ITiersId
{
    /// <summary>
    /// Détermine s'il s'agit d'une entreprise (0) ou un cheptel (1)
    /// ou entreprise Octagri (2)
    /// </summary>
    TypologieTiers TypeTiers { get; }

    /// <summary>
    /// Chamber reference attributed to this enterprise
    /// </summary>
    string Numero { get; }

    /// <summary>
    /// For enterprise: production number of a cattle herd
    /// </summary>
    string NumeroDetenteur { get; }

    /// <summary>
    /// Octatgri code assigned to the enterprise managing the cattle herd
    /// <para>/!\ Only valid since ChambreNumerique 4.20 </para>
    /// </summary>
    string CodeOctagri { get; }

    /// <summary>
    /// Date du début d'activité
    /// <para>/!\ Only valid since ChambreNumerique 4.20 </para>
    /// Alias DateInscriptionavantgarde
    /// </summary>
    DateTime DateDebutActivite { get; }

    /// <summary>
    /// Retourne le numero et le detenteur avec un entête repère
    /// <para>Example : 1003/540</para>
    /// </summary>
    string FormattedNumeroTiers { get; }

    /// <summary>
    /// Retourne le numero et le detenteur avec un entête repère et le rend insécable
    /// <para>Example : '1003/540'</para>
    /// </summary>
    string FormattedNumeroTiersInsecable { get; }

    /// <summary>
    /// Retourne le numero et le detenteur sans l'entête repère
    /// <para>Exmpel : "1003/540"</para>
    /// </summary>
    string NumeroSansEntete { get; }

    /// <summary>
    /// returns interntal global repository id of the row
    /// </summary>
    string GlobalId { get; }

    /// <summary>
    /// Unique Tiers identification.
    /// </summary>
    string UniqueId { get; }
}
