using FluentValidation;
using GallaTor.Security;

namespace GallaTor.Extensions;

/// <summary>
/// FluentValidation rules shared by the request validators.
/// </summary>
public static class RuleBuilderExtensions
{
    /// <summary>
    /// The value must be one of the given values (case-sensitive).
    /// </summary>
    public static IRuleBuilderOptions<T, string?> In<T>(this IRuleBuilder<T, string?> ruleBuilder, params string[] values)
        => ruleBuilder.Must(value => values.Contains(value))
                      .WithMessage("'{PropertyName}' doit valoir : " + string.Join(", ", values) + ".");

    /// <summary>
    /// The value must hold no white space; a null value is left to the other rules.
    /// </summary>
    public static IRuleBuilderOptions<T, string?> NoSpaces<T>(this IRuleBuilder<T, string?> ruleBuilder)
        => ruleBuilder.Must(value => value is null || !value.Any(char.IsWhiteSpace))
                      .WithMessage("'{PropertyName}' ne doit pas contenir d'espace.");

    /// <summary>
    /// The password must be given, be at least RequiredLength long and hold each kind of character
    /// the policy requires.
    /// </summary>
    public static IRuleBuilderOptions<T, string?> PasswordRules<T>(this IRuleBuilder<T, string?> ruleBuilder, PasswordPolicySettings policy)
    {
        var rule = ruleBuilder.NotEmpty().MinimumLength(policy.RequiredLength);
        rule = Require(rule, policy.RequireDigit, char.IsDigit, "un chiffre");
        rule = Require(rule, policy.RequireLowercase, char.IsLower, "une minuscule");
        rule = Require(rule, policy.RequireUppercase, char.IsUpper, "une majuscule");
        return Require(rule, policy.RequireNonAlphanumeric, c => !char.IsLetterOrDigit(c), "un caractère non alphanumérique");
    }

    private static IRuleBuilderOptions<T, string?> Require<T>(IRuleBuilderOptions<T, string?> rule, bool required, Func<char, bool> test, string what)
        => required
            ? rule.Must(value => value is null || value.Any(test)).WithMessage("'{PropertyName}' doit contenir " + what + ".")
            : rule;
}
