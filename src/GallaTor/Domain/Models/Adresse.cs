/*
 * Holds a postal address with its phones, fax, mail and contact as plain strings that start empty
 * and change only through the Set methods. The Formatted properties are recomputed on each read,
 * nest one inside another and drop blank parts, so an address with only a street and a commune
 * yields two lines with no gaps. CompareAdresse and SetCompleteAdresse work on the twelve fields
 * that IAdresse exposes.
 */
namespace GallaTor.Domain.Models;

/// <summary>
/// Address whose fields all start empty; the formatted forms skip empty lines and parts.
/// </summary>
public class Adresse : IAdresse
{
    public string Destinataire1 { get; private set; } = string.Empty;
    public string Destinataire2 { get; private set; } = string.Empty;
    public string ComplementAdresse { get; private set; } = string.Empty;
    public string AdresseVoie { get; private set; } = string.Empty;
    public string DistributionSpeciale { get; private set; } = string.Empty;
    public string CodePostal { get; private set; } = string.Empty;
    public string Commune { get; private set; } = string.Empty;
    public string Pays { get; private set; } = string.Empty;
    public string Telephone1 { get; private set; } = string.Empty;
    public string Telephone2 { get; private set; } = string.Empty;
    public string Fax { get; private set; } = string.Empty;
    public string Mail { get; private set; } = string.Empty;
    public string NomContact { get; private set; } = string.Empty;

    /// <summary>
    /// Trim drops the space when one side is empty: "67000" with no commune gives "67000", and both
    /// empty give "".
    /// </summary>
    public string CodePostalCommune => $"{CodePostal} {Commune}".Trim();
    public string Telephone1Formatted => FormatTelephone(Telephone1);
    public string Telephone2Formatted => FormatTelephone(Telephone2);
    public string FaxFormatted => FormatTelephone(Fax);
    public string AdresseSeuleFormatted => JoinNonEmpty(Environment.NewLine, ComplementAdresse, AdresseVoie, DistributionSpeciale, CodePostalCommune);
    /// <summary>
    /// Nests AdresseSeuleFormatted, so a blank street block is dropped as one part. The example's
    /// recipient, street and "67000 Strasbourg" give three lines.
    /// </summary>
    public string AdresseCompleteFormatted => JoinNonEmpty(Environment.NewLine, Destinataire1, Destinataire2, AdresseSeuleFormatted);
    public string AdresseCompleteAvecPaysFormatted => JoinNonEmpty(Environment.NewLine, AdresseCompleteFormatted, Pays);
    public string AdresseCompleteTelFaxFormatted => JoinNonEmpty(Environment.NewLine, AdresseCompleteFormatted, TelephonesFaxFormatted);
    public string AdresseCompleteAvecPaysTelFaxFormatted => JoinNonEmpty(Environment.NewLine, AdresseCompleteAvecPaysFormatted, TelephonesFaxFormatted);
    public string TelephonesFormatted => JoinNonEmpty(" / ", Telephone1Formatted, Telephone2Formatted);
    /// <summary>
    /// "Fax : " is added only when Fax holds text, so a blank fax leaves just the phones. With
    /// neither phones nor fax the result is "".
    /// </summary>
    public string TelephonesFaxFormatted => JoinNonEmpty(" / ", TelephonesFormatted, string.IsNullOrWhiteSpace(Fax) ? string.Empty : "Fax : " + FaxFormatted);

    public void SetDestinataire1(string value) => Destinataire1 = value;
    public void SetDestinataire2(string value) => Destinataire2 = value;
    public void SetComplementAdresse(string value) => ComplementAdresse = value;
    public void SetAdresseVoie(string value) => AdresseVoie = value;
    public void SetDistributionSpeciale(string value) => DistributionSpeciale = value;
    public void SetCodePostal(string value) => CodePostal = value;
    public void SetCommune(string value) => Commune = value;
    public void SetPays(string value) => Pays = value;
    /// <summary>
    /// The setters store the value as given, with no trimming or check. A blank value is simply
    /// skipped by the formatted forms.
    /// </summary>
    public void SetTelephone1(string value) => Telephone1 = value;
    public void SetTelephone2(string value) => Telephone2 = value;
    public void SetFax(string value) => Fax = value;
    public void SetMail(string value) => Mail = value;
    public void SetNomContact(string value) => NomContact = value;

    /// <summary>
    /// Copies the twelve IAdresse fields. NomContact is not part of IAdresse and keeps its current
    /// value.
    /// </summary>
    public void SetCompleteAdresse(IAdresse value)
    {
        Destinataire1 = value.Destinataire1;
        Destinataire2 = value.Destinataire2;
        ComplementAdresse = value.ComplementAdresse;
        AdresseVoie = value.AdresseVoie;
        DistributionSpeciale = value.DistributionSpeciale;
        CodePostal = value.CodePostal;
        Commune = value.Commune;
        Pays = value.Pays;
        Telephone1 = value.Telephone1;
        Telephone2 = value.Telephone2;
        Fax = value.Fax;
        Mail = value.Mail;
    }

    /// <summary>
    /// True when the other address differs from this one in any of the twelve fields.
    /// </summary>
    public bool CompareAdresse(IAdresse other) => !Fields(this).SequenceEqual(Fields(other));

    /// <summary>
    /// CompareAdresse depends on both arrays listing the fields in the same order. The comparison
    /// is ordinal and case-sensitive, so "Strasbourg" and "STRASBOURG" count as a difference.
    /// </summary>
    private static string[] Fields(IAdresse a) =>
        [a.Destinataire1, a.Destinataire2, a.ComplementAdresse, a.AdresseVoie, a.DistributionSpeciale, a.CodePostal,
         a.Commune, a.Pays, a.Telephone1, a.Telephone2, a.Fax, a.Mail];

    /// <summary>
    /// A French ten-digit number is grouped by two ("03 88 12 34 56"); any other number is kept as given.
    /// </summary>
    private static string FormatTelephone(string numero) =>
        numero is { Length: 10 } && numero.All(char.IsAsciiDigit)
            ? string.Join(' ', numero.Chunk(2).Select(c => new string(c)))
            : numero;

    /// <summary>
    /// Null, empty and blank parts are all skipped, so separators never double up or trail. For
    /// example, phones "03 88 12 34 56" and "" give only the first.
    /// </summary>
    private static string JoinNonEmpty(string separator, params string[] parts) =>
        string.Join(separator, parts.Where(p => !string.IsNullOrWhiteSpace(p)));
}
