/*
 * Checks presence and length of the user's descriptive fields. NomCourt, Nom and CdOrganisme are
 * required, while Prenom, Courriel and IdentifiantOctagri are only length-limited.
 */
using Lordaren.Authentication.DTOs;
using FluentValidation;
using FluentValidation.Validators;

namespace Lordaren.Authentication.Validators;

public sealed class EditUserRequestValidator : AbstractValidator<UpdateUserRequest>
{
    public EditUserRequestValidator()
    {
        RuleFor(x => x.NomCourt).NotEmpty().MaximumLength(10);
        RuleFor(x => x.Nom).NotEmpty().MaximumLength(30);
        RuleFor(x => x.Prenom).MaximumLength(30);
        RuleFor(x => x.CdOrganisme).NotEmpty().MaximumLength(5);
        // Email format uses the ASP.NET Core compatible mode.
        RuleFor(x => x.Courriel).EmailAddress(EmailValidationMode.AspNetCoreCompatible).MaximumLength(100);
        RuleFor(x => x.IdentifiantOctagri).MaximumLength(20);
    }
}
