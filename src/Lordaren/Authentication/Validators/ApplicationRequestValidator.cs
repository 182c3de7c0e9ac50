/*
 * FluentValidation rules for an ApplicationRequest: Nom must be non-empty and at most 20
 * characters, and Code non-empty and at most 10.
 */
using Lordaren.Authentication.DTOs;
using FluentValidation;

namespace Lordaren.Authentication.Validators;

public sealed class ApplicationRequestValidator : AbstractValidator<ApplicationRequest>
{
    public ApplicationRequestValidator()
    {
        // NotEmpty also rejects whitespace-only text, so a name of spaces fails.
        RuleFor(app => app.Nom)
            .NotEmpty()
            .MaximumLength(20);

        RuleFor(app => app.Code)
            .NotEmpty()
            .MaximumLength(10);
    }
}
