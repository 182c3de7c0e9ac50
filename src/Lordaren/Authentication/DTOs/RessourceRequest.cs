namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Request body for creating or editing an application resource.
/// </summary>
public record RessourceRequest(int ApplicationId, string Code, string Libelle);
