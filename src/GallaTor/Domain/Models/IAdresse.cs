namespace GallaTor.Domain.Models;

/// <summary>
/// Postal address of a tiers, with its phones, fax and mail.
/// </summary>
public interface IAdresse
{
    string Destinataire1 { get; }
    string Destinataire2 { get; }
    string ComplementAdresse { get; }
    string AdresseVoie { get; }
    string DistributionSpeciale { get; }
    string CodePostal { get; }
    string Commune { get; }
    string Pays { get; }
    string Telephone1 { get; }
    string Telephone2 { get; }
    string Fax { get; }
    string Mail { get; }
}
