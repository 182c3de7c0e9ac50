/*
 * Rejects an UpdatePermissionRequest whose seven permission flags are all false, reporting the
 * message against the request as a whole. HaveAtLeastOnePermission returns true at the first flag
 * that is set, so, for example, Ajout alone passes.
 */
using Lordaren.Authentication.DTOs;
using FluentValidation;

namespace Lordaren.Authentication.Validators;

public sealed class EditPermissionRequestValidator : AbstractValidator<UpdatePermissionRequest>
{
    public EditPermissionRequestValidator()
    {
        RuleFor(x => x)
            .Must(HaveAtLeastOnePermission)
            .WithMessage("Le jeu de permissions doit avoir au moins une permission active.");
    }

    private bool HaveAtLeastOnePermission(UpdatePermissionRequest request)
    {
        if (request.Acces)
        {
            return true;
        }

        if (request.Visualisation)
        {
            return true;
        }

        if (request.Execution)
        {
            return true;
        }

        if (request.Ajout)
        {
            return true;
        }

        if (request.Modification)
        {
            return true;
        }

        if (request.Suppression)
        {
            return true;
        }

        if (request.Special)
        {
            return true;
        }

        // Reached only when every flag is false.
        return false;
    }
}
