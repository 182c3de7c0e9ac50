/*
 * Carries a user's account, identity, organisation and role data as an immutable positional
 * record, with role ids kept as strong RoleId values.
 */
using GallaTor.Domain.Authorization.StrongIds;

namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Record equality compares every member, and Roles is compared by its own Equals, which for
/// ordinary collections means by reference.
/// </summary>
public sealed record UserResponse(int Id, bool IsAdministrator, string? AccountType, bool Active, string? Login, string? Domaine, string? NomCourt,
                                  string? Nom, string? Prenom, string? CdOrganisme, string? AllowedOrganismes,
                                  string? Courriel, string? IdentifiantOctagri, DateTimeOffset? LastAuthRequest,
                                  IReadOnlyCollection<RoleId> Roles);
