namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Request body for creating or editing an application role.
/// </summary>
public record RoleRequest(int ApplicationId, string Code, string? Description);
