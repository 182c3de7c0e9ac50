/*
 * ApplicationId must be positive. Code is required, at most 50 characters and free of spaces via
 * NoSpaces. Libelle is required, within 100 characters.
 */
using GallaTor.Extensions;
using Lordaren.Authentication.DTOs;
using FluentValidation;

namespace Lordaren.Authentication.Validators;

public sealed class RessourceRequestValidator : AbstractValidator<RessourceRequest>
{
    public RessourceRequestValidator()
    {
        RuleFor(r => r.ApplicationId).GreaterThan(0);
        RuleFor(r => r.Code).NotEmpty().MaximumLength(50).NoSpaces();
        RuleFor(r => r.Libelle).NotEmpty().MaximumLength(100);
    }
}
