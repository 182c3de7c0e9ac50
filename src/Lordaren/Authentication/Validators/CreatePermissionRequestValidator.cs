/*
 * Validates a permission creation request: both ids must be positive, and every rule of the edit
 * validator also applies.
 */
using Lordaren.Authentication.DTOs;
using FluentValidation;

namespace Lordaren.Authentication.Validators;

public sealed class CreatePermissionRequestValidator : AbstractValidator<CreatePermissionRequest>
{
    public CreatePermissionRequestValidator()
    {
        RuleFor(x => x.RoleId)
            .GreaterThan(0);

        RuleFor(x => x.RessourceId)
            .GreaterThan(0);

        // Include merges in the edit validator's rules, so changes there also change creation.
        Include(new EditPermissionRequestValidator());
    }
}
