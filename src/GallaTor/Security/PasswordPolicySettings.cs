namespace GallaTor.Security;

/// <summary>
/// Password policy bound from configuration through IOptions: a minimum length and the kinds of
/// character a password must hold.
/// </summary>
public sealed class PasswordPolicySettings
{
    public int RequiredLength { get; set; }
    public bool RequireDigit { get; set; }
    public bool RequireLowercase { get; set; }
    public bool RequireUppercase { get; set; }
    public bool RequireNonAlphanumeric { get; set; }
}
