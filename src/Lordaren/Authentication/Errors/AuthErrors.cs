/*
 * Builds the module's Error values, with one nested static class per entity (application,
 * permission, resource, role, user), each holding a cached prefix and its factory methods. Every
 * factory calls Error.CreateAppError with three things: a code made of the entity type's full
 * name, a colon and a suffix; a French message that embeds the offending id or text; and, for some
 * factories, a status. All the NotFound factories and AuthenticationFailed pass
 * HttpStatusCode.NotFound, and the rest pass no status. No state is shared between calls except
 * the per-class prefixes, so the methods can be called in any order.
 */
using System.Net;

using GallaTor.Domain.Primitives;

using StrongIds = GallaTor.Domain.Authorization.StrongIds;

namespace Lordaren.Authentication.Errors;

/// <summary>
///     Erreurs du module Authentication
/// </summary>
public static class AuthErrors
{
    public static class Application
    {
        /// <summary>
        /// Computed once, when the nested class is first used. The null-forgiving operator is
        /// needed because Type.FullName is declared nullable, although it is non-null for a
        /// concrete class like this one. Every code in this class starts with this full type name,
        /// so renaming or moving the entity class changes all of them.
        /// </summary>
        private static readonly string _prefix = typeof(Entities.Application).FullName!;

        public static Error NotFound(StrongIds.ApplicationId id)
        {
            // Both NotFound overloads produce the same code, so a caller matching on the code
            // cannot tell an id miss from a code miss; only the message differs.
            return Error.CreateAppError(_prefix + ":NotFound", $"L'application '{id.AppId}' n'a pas été trouvée.", HttpStatusCode.NotFound);
        }

        public static Error NotFound(string code)
        {
            // The code is concatenated rather than interpolated; in both forms a null code becomes
            // an empty string inside the quotes.
            return Error.CreateAppError(_prefix + ":NotFound",
                "Aucune application ayant pour code '" + code + "' n'a été trouvée.", HttpStatusCode.NotFound);
        }

        public static Error CodeExists(string code)
        {
            // No status argument is given, so the HTTP status is whatever CreateAppError uses by
            // default. The same holds for every factory in this file that omits the third
            // argument.
            return Error.CreateAppError(_prefix + ":CodeExists", "Le code '" + code + "' est déjà utilisé pour une autre application.");
        }

        public static Error IsUsedCantDelete(StrongIds.ApplicationId id)
        {
            return Error.CreateAppError(_prefix + ":IsUsedCantDelete",
                $"L'application '{id.AppId}' ne peut pas être supprimée car elle est référencée par d'autres éléments.");
        }
    }

    public static class Permission
    {
        private static readonly string _prefix = typeof(Entities.Permission).FullName!;

        public static Error NotFound(StrongIds.PermissionId id)
        {
            return Error.CreateAppError(_prefix + ":NotFound", $"Le jeu de permissions '{id.PermId}' n'a pas été trouvé.", HttpStatusCode.NotFound);
        }

        /// <summary>
        /// A permission set is identified here by its role and resource pair, so the message
        /// carries both RolId and RessId rather than a PermissionId.
        /// </summary>
        public static Error Exists(StrongIds.RoleId roleId, StrongIds.RessourceId ressourceId)
        {
            return Error.CreateAppError(_prefix + ":Exists",
                $"Un jeu de permission existe déjà pour le rôle '{roleId.RolId}' et la ressource '{ressourceId.RessId}'.");
        }
    }

    public static class Ressource
    {
        private static readonly string _prefix = typeof(Entities.Ressource).FullName!;

        public static Error NotFound(StrongIds.RessourceId id)
        {
            return Error.CreateAppError(_prefix + ":NotFound", $"La ressource d'application '{id.RessId}' n'a pas été trouvée.", HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Resource codes are reported per application, so the message names the application id.
        /// This matches IRessourceRepository.CodeExistsAsync, which takes an ApplicationId together
        /// with the code.
        /// </summary>
        public static Error CodeExists(StrongIds.ApplicationId id, string code)
        {
            return Error.CreateAppError(_prefix + ":CodeExists",
                $"Le code '{code}' existe déjà au niveau d'une autre ressource de l'application '{id.AppId}'.");
        }

        public static Error IsUsedCantDelete(StrongIds.RessourceId id)
        {
            return Error.CreateAppError(_prefix + ":IsUsedCantDelete",
                $"La ressource d'application '{id.RessId}' ne peut pas être supprimée car elle est référencée par d'autres éléments.");
        }
    }

    public static class Role
    {
        private static readonly string _prefix = typeof(Entities.Role).FullName!;

        public static Error NotFound(StrongIds.RoleId id)
        {
            return Error.CreateAppError(_prefix + ":NotFound", $"Le rôle d'application '{id.RolId}' n'a pas été trouvé.", HttpStatusCode.NotFound);
        }

        /// <summary>
        /// As with resources, role codes are scoped to an application, mirroring
        /// IRoleRepository.CodeExistsAsync(applicationId, code).
        /// </summary>
        public static Error CodeExists(StrongIds.ApplicationId id, string code)
        {
            return Error.CreateAppError(_prefix + ":CodeExists",
                $"Le code '{code}' existe déjà au niveau d'un autre rôle de l'application '{id.AppId}'.");
        }

        public static Error IsUsedCantDelete(StrongIds.RoleId id)
        {
            return Error.CreateAppError(_prefix + ":IsUsedCantDelete",
                $"Le rôle d'application '{id.RolId}' ne peut être supprimé car il est référencé par d'autres éléments.");
        }

        public static Error IsUsedCantDelete(StrongIds.ApplicationId id)
        {
            return Error.CreateAppError(_prefix + ":IsUsedCantDelete",
                $"Le rôle d'application '{id.AppId}' ne peut pas être supprimé car il est référencé par d'autres éléments.");
        }
    }

    public static class User
    {
        private static readonly string _prefix = typeof(Entities.User).FullName!;

        public static Error NotFound(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":NotFound", $"L'utilisateur identifié '{id.UsrId}' n'a pas été trouvé.", HttpStatusCode.NotFound);
        }

        public static Error NotFound(string login)
        {
            return Error.CreateAppError(_prefix + ":NotFound",
                "L'utilisateur identifié par le login '" + login + "' n'a pas été trouvé.", HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Takes the login rather than a UserId and, like the NotFound factories, passes
        /// HttpStatusCode.NotFound.
        /// </summary>
        public static Error AuthenticationFailed(string login)
        {
            return Error.CreateAppError(_prefix + ":AuthenticationFailed",
                "L'authentification de l'utilisateur '" + login + "' a échouée.", HttpStatusCode.NotFound);
        }

        public static Error BadCredentials(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":BadCredentials",
                $"Le mot de passe de l'utilisateur '{id.UsrId}' est erroné.");
        }

        public static Error NewPasswordMismatch(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":NewPasswordMismatch",
                $"Le nouveau mot de passe de l'utilisateur '{id.UsrId}' n'est pas identique au mot de passe de confirmation.");
        }

        public static Error PasswordMustBeDifferent(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":PasswordMustBeDifferent",
                $"Le nouveau mot de passe de l'utilisateur '{id.UsrId}' doit être différent de l'ancien mot de passe.");
        }

        public static Error PasswordChangeForbidden(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":PasswordChangeForbidden",
                $"Il est interdit de modifier le mot de passe de l'utilisateur '{id.UsrId}' car il est 'system' ou lié à un compte de domaine Active Directory.");
        }

        public static Error NotActive(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":NotFound", $"L'utilisateur identifié '{id.UsrId}' n'est pas activé.");
        }

        public static Error LoginExists(string login)
        {
            return Error.CreateAppError(_prefix + ":LoginExists",
                "Le login '" + login + "' est déjà utilisé pour un autre utilisateur.");
        }

        public static Error NomCourtExists(string nomCourt)
        {
            return Error.CreateAppError(_prefix + ":NomCourtExists",
                "Le nom court '" + nomCourt + "' est déjà utilisé pour un autre utilisateur.");
        }

        /// <summary>
        /// Takes no argument because the message always names the 'system' user.
        /// </summary>
        public static Error IsSystemCantDelete()
        {
            return Error.CreateAppError(_prefix + ":IsSystemCantDelete",
                "L'utilisateur 'system' ne peut pas être supprimé.");
        }

        public static Error NoUser()
        {
            // The code suffix is MissingUserId, not the method name, so anything matching on codes
            // must look for that text.
            return Error.CreateAppError(_prefix + ":MissingUserId", "Impossible de déterminer l'utilisateur courant.");
        }

        public static Error IsUsedCantDelete(StrongIds.UserId id)
        {
            return Error.CreateAppError(_prefix + ":IsUsedCantDelete",
                $"L'utilisateur '{id.UsrId}' ne peut pas être supprimé car il est référencé par d'autres éléments.");
        }
    }
}
