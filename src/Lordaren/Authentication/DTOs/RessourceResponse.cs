/*
 * An application resource as the API returns it, with its id.
 */
namespace Lordaren.Authentication.DTOs;

public sealed record RessourceResponse(int Id, int ApplicationId, string Code, string Libelle);
