namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Request body for creating a user: account type, login and credentials, then the edit fields.
/// </summary>
public record CreateUserRequest(string AccountType, string Login, string? Password, string? Domaine,
                                string NomCourt, string Nom, string? Prenom, string CdOrganisme,
                                string? Courriel, string? IdentifiantOctagri)
    : UpdateUserRequest(NomCourt, Nom, Prenom, CdOrganisme, Courriel, IdentifiantOctagri);
