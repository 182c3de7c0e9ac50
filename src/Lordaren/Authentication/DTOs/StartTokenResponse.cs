/*
 * Mutable response holding an optional ApplicationResponse and an AdGenericPassword string.
 */
namespace Lordaren.Authentication.DTOs;

public sealed class StartTokenResponse
{
    public ApplicationResponse? Application { get; set; }
    public string? AdGenericPassword { get; set; }
}
