/*
 * Immutable record holding a third party's identity, contact details, registration numbers and
 * activity dates, with two nested addresses for mail and billing.
 */
using System;

namespace Lordaren.Core.DTOs;

/// <summary>
/// In this positional record, callers pass values in this parameter order, and equality compares
/// every field, including both addresses.
/// </summary>
public record TiersResponse(
    TypologieTiers TypeTiers,
    string NumeroTiers,
    string ExternalTableId,
    string Denomination,
    string DenominationCourte,
    string? Destinataire1,
    string? Destinataire2,
    string? ComplementAdresse,
    string? AdresseVoie,
    string? DistributionSpeciale,
    string? CodePostal,
    string? Commune,
    string? Pays,
    string? Tel1,
    string? Tel2,
    string? Fax,
    string? Mail,
    string? NumeroDetenteur,
    string? CodeOctagri,
    string? Siren,
    string? Numagrin,
    DateTime DateDebutActivite,
    DateTime? DateFinActivite,
    string? CategorieCheptelBovin,
    string? Siret,
    string? Numagrit,
    AdresseResponse AdresseCourrier,
    AdresseResponse AdresseFacturation);
