/*
 * Validates user creation in three parts. AccountType picks one of two rule sets for Password and
 * Domaine, and Login is checked. The edit-user rules are included so the shared fields get the
 * same checks.
 */
using GallaTor.Extensions;
using GallaTor.Security;
using Lordaren.Authentication.DTOs;
using FluentValidation;
using Microsoft.Extensions.Options;

namespace Lordaren.Authentication.Validators;

public sealed class CreateUserRequestValidator : AbstractValidator<CreateUserRequest>
{
    public CreateUserRequestValidator(IOptions<PasswordPolicySettings> pwdPolicy)
    {
        // Any other AccountType fails here, and neither conditional block below applies to it.
        RuleFor(x => x.AccountType).In("LP", "AD");

        When(x => x.AccountType == "AD", () =>
        {
            RuleFor(x => x.Password).Empty();
            RuleFor(x => x.Domaine).NotEmpty().MaximumLength(20);
        });

        When(x => x.AccountType == "LP", () =>
        {
            RuleFor(x => x.Password).PasswordRules(pwdPolicy.Value);
            RuleFor(x => x.Domaine).Empty();
        });

        RuleFor(x => x.Login).NotEmpty().MaximumLength(100);
        Include(new EditUserRequestValidator());
    }
}
