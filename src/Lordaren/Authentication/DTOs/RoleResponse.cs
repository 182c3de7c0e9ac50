/*
 * An application role as the API returns it, with its id.
 */
namespace Lordaren.Authentication.DTOs;

public sealed record RoleResponse(int Id, int ApplicationId, string Code, string? Description);
