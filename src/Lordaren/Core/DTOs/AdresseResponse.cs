/*
 * Positional record holding a postal address and contact details as twelve strings, compared by
 * value.
 */
namespace Lordaren.Core.DTOs;

public record AdresseResponse(string Destinataire1, string Destinataire2, string ComplementAdresse,
    string AdresseVoie, string DistributionSpeciale, string CodePostal, string Commune, string Pays, string Tel1,
    string Tel2, string Fax, string Mail);
