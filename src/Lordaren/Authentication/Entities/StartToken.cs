/*
 * Entity counterpart of StartTokenResponse: an optional Application and an AdGenericPassword.
 */
namespace Lordaren.Authentication.Entities;

public sealed class StartToken
{
    public Application? Application { get; set; }
    public string? AdGenericPassword { get; set; }
}
