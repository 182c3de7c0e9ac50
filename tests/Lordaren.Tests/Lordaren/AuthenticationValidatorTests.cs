/*
 * Checks the FluentValidation validators for application, ressource, role, permission and user
 * requests. Each test first shows that a valid request passes. It then changes one property with a
 * record with-expression and expects that property alone in the error list. The create-user
 * validator takes a password policy through IOptions, so its password rule depends on the settings
 * it is given.
 */
using FluentValidation;
using GallaTor.Security;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Validators;
using Lordaren.Domain.Authentication.Validators;
using Microsoft.Extensions.Options;

namespace Lordaren.Tests.Lordaren;

public class AuthenticationValidatorTests
{
    /// <summary>The names of the properties in error, so that each bad value shows which rule it broke.</summary>
    private static string[] Failed<T>(IValidator<T> validator, T request)
        => validator.Validate(request).Errors.Select(e => e.PropertyName).Distinct().ToArray();

    /// <summary>
    /// Slices of this 256-character string give a length just past each limit: for example
    /// Long[..21] has 21 characters, one more than a 20-character limit.
    /// </summary>
    private static readonly string Long = new('a', 256);

    [Fact]
    public void Application_ressource_and_role_requests()
    {
        var app = new ApplicationRequest("Gestion", "GEST");
        var appValidator = new ApplicationRequestValidator();
        Assert.Empty(Failed(appValidator, app));
        Assert.Equal(["Nom"], Failed(appValidator, app with { Nom = "" }));
        Assert.Equal(["Nom"], Failed(appValidator, app with { Nom = Long[..21] }));
        Assert.Equal(["Code"], Failed(appValidator, app with { Code = "" }));
        Assert.Equal(["Code"], Failed(appValidator, app with { Code = Long[..11] }));

        var ress = new RessourceRequest(1, "USERS", "Utilisateurs");
        var ressValidator = new RessourceRequestValidator();
        Assert.Empty(Failed(ressValidator, ress));
        // An id of 0 is refused, so ids must be positive or at least non-zero.
        Assert.Equal(["ApplicationId"], Failed(ressValidator, ress with { ApplicationId = 0 }));
        Assert.Equal(["Code"], Failed(ressValidator, ress with { Code = "" }));
        // A space inside the code is refused, and so is the trailing tab on the next line, so the
        // code must contain no whitespace anywhere.
        Assert.Equal(["Code"], Failed(ressValidator, ress with { Code = "MES USERS" }));
        Assert.Equal(["Code"], Failed(ressValidator, ress with { Code = "USERS\t" }));
        Assert.Equal(["Code"], Failed(ressValidator, ress with { Code = Long[..51] }));
        Assert.Equal(["Libelle"], Failed(ressValidator, ress with { Libelle = "" }));
        Assert.Equal(["Libelle"], Failed(ressValidator, ress with { Libelle = Long[..101] }));

        // A null Description is accepted, while the full 256-character string is rejected further
        // down.
        var role = new RoleRequest(1, "ADMIN", null);
        var roleValidator = new RoleRequestValidator();
        Assert.Empty(Failed(roleValidator, role));
        Assert.Equal(["ApplicationId"], Failed(roleValidator, role with { ApplicationId = 0 }));
        Assert.Equal(["Code"], Failed(roleValidator, role with { Code = "" }));
        Assert.Equal(["Code"], Failed(roleValidator, role with { Code = Long[..101] }));
        Assert.Equal(["Description"], Failed(roleValidator, role with { Description = Long }));
    }

    [Fact]
    public void Permission_requests_need_at_least_one_flag_and_the_create_one_its_ids()
    {
        var edit = new EditPermissionRequestValidator();
        // Each pass sets exactly one of the seven flags, so every flag on its own is enough to
        // pass.
        for (var i = 0; i < 7; i++)
        {
            var f = new bool[7];
            f[i] = true;
            Assert.Empty(Failed(edit, new UpdatePermissionRequest(f[0], f[1], f[2], f[3], f[4], f[5], f[6])));
        }
        var none = edit.Validate(new UpdatePermissionRequest(false, false, false, false, false, false, false));
        // With all flags false there is a single error with this message, and no error for each
        // flag.
        Assert.Equal("Le jeu de permissions doit avoir au moins une permission active.", Assert.Single(none.Errors).ErrorMessage);

        var create = new CreatePermissionRequest(5, 4, true, false, false, false, false, false, false);
        var createValidator = new CreatePermissionRequestValidator();
        Assert.Empty(Failed(createValidator, create));
        Assert.Equal(["RoleId"], Failed(createValidator, create with { RoleId = 0 }));
        Assert.Equal(["RessourceId"], Failed(createValidator, create with { RessourceId = 0 }));
        // Create is built with only Acces true, so clearing Acces leaves every flag false and
        // produces the one at-least-one-permission error.
        Assert.Single(createValidator.Validate(create with { Acces = false }).Errors);
    }

    [Fact]
    public void Edit_user_request()
    {
        var user = new UpdateUserRequest("JDO", "Doe", null, "12345", null, null);
        var validator = new EditUserRequestValidator();
        Assert.Empty(Failed(validator, user));
        // Prenom, Courriel and IdentifiantOctagri are optional: the request passes both with them
        // null and with them filled.
        Assert.Empty(Failed(validator, user with { Prenom = "John", Courriel = "j.doe@example.fr", IdentifiantOctagri = "OCT1" }));
        Assert.Equal(["NomCourt"], Failed(validator, user with { NomCourt = "" }));
        Assert.Equal(["NomCourt"], Failed(validator, user with { NomCourt = Long[..11] }));
        Assert.Equal(["Nom"], Failed(validator, user with { Nom = "" }));
        Assert.Equal(["Nom"], Failed(validator, user with { Nom = Long[..31] }));
        Assert.Equal(["Prenom"], Failed(validator, user with { Prenom = Long[..31] }));
        Assert.Equal(["CdOrganisme"], Failed(validator, user with { CdOrganisme = "" }));
        // "123456" has six characters and is refused, while the five-character "12345" passes, so
        // five is accepted and six is too long.
        Assert.Equal(["CdOrganisme"], Failed(validator, user with { CdOrganisme = "123456" }));
        Assert.Equal(["Courriel"], Failed(validator, user with { Courriel = "j.doe.example.fr" }));
        // The address has a valid shape but 96 + 5 = 101 characters, so only its length can make
        // it fail.
        Assert.Equal(["Courriel"], Failed(validator, user with { Courriel = Long[..96] + "@a.fr" }));
        Assert.Equal(["IdentifiantOctagri"], Failed(validator, user with { IdentifiantOctagri = Long[..21] }));
    }

    [Fact]
    public void Create_user_request_checks_the_account_type_and_its_password_and_domain_rules()
    {
        // These settings turn on every character class and require a length of 8, so each bad
        // password below breaks exactly one rule.
        var policy = new PasswordPolicySettings
        {
            RequiredLength = 8, RequireDigit = true, RequireLowercase = true, RequireUppercase = true, RequireNonAlphanumeric = true,
        };
        var validator = new CreateUserRequestValidator(Options.Create(policy));
        var lp = new CreateUserRequest("LP", "jdoe", "Secret#1", null, "JDO", "Doe", null, "12345", null, null);
        // The AD account is the LP account with no password and a domain, which makes the two
        // account types exact opposites in these two fields.
        var ad = lp with { AccountType = "AD", Password = null, Domaine = "AGRI" };

        Assert.Empty(Failed(validator, lp));
        Assert.Empty(Failed(validator, ad));
        // The account type is compared with case, so "lp" is refused while "LP" passes.
        Assert.Equal(["AccountType"], Failed(validator, lp with { AccountType = "lp" }));
        Assert.Equal(["Login"], Failed(validator, lp with { Login = "" }));
        Assert.Equal(["Login"], Failed(validator, lp with { Login = Long[..101] }));
        Assert.Equal(["Nom"], Failed(validator, lp with { Nom = "" }));

        // LP: each requirement of the policy, and no domain.
        foreach (var bad in new[] { null, "Sec#1", "Secret##", "SECRET#1", "secret#1", "Secret11" })
            Assert.Equal(["Password"], Failed(validator, lp with { Password = bad }));
        Assert.Equal(["Domaine"], Failed(validator, lp with { Domaine = "AGRI" }));

        // AD: no password, a domain of at most 20 characters.
        Assert.Equal(["Password"], Failed(validator, ad with { Password = "Secret#1" }));
        Assert.Equal(["Domaine"], Failed(validator, ad with { Domaine = null }));
        Assert.Equal(["Domaine"], Failed(validator, ad with { Domaine = Long[..21] }));

        // A policy that requires nothing but a length lets a plain password through.
        var plain = new CreateUserRequestValidator(Options.Create(new PasswordPolicySettings { RequiredLength = 4 }));
        Assert.Empty(Failed(plain, lp with { Password = "abcd" }));
        // "abc" has 3 characters against a required 4.
        Assert.Equal(["Password"], Failed(plain, lp with { Password = "abc" }));
    }
}
