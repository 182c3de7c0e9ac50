/*
 * Validates a role request: the application id must be positive, the code non-empty and at most
 * 100 characters.
 */
using Lordaren.Authentication.DTOs;
using FluentValidation;

namespace Lordaren.Domain.Authentication.Validators;

public sealed class RoleRequestValidator : AbstractValidator<RoleRequest>
{
    public RoleRequestValidator()
    {
        RuleFor(role => role.ApplicationId)
            .GreaterThan(0);

        RuleFor(role => role.Code)
            .NotEmpty()
            .MaximumLength(100);

        // Description has no NotEmpty rule, so it may be null or empty, and only its length is
        // limited.
        RuleFor(role => role.Description)
            .MaximumLength(255);
    }
}
