namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Request body for editing a user's identity and contact fields.
/// </summary>
public record UpdateUserRequest(string NomCourt, string Nom, string? Prenom, string CdOrganisme,
                                string? Courriel, string? IdentifiantOctagri);
