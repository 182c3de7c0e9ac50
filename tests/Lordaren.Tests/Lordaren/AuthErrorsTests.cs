/*
 * Checks the errors that AuthErrors builds for applications, permissions, ressources, roles and
 * users. Each error's Code is the entity's namespace plus ":" and a case name, its Description is
 * a French message that embeds the given ids or login, and its HttpStatus is set per case.
 */
using System.Net;
using GallaTor.Domain.Authorization.StrongIds;
using Lordaren.Authentication.Errors;

namespace Lordaren.Tests.Lordaren;

public class AuthErrorsTests
{
    [Fact]
    public void Codes_carry_the_entity_name_and_messages_and_statuses_their_case()
    {
        // Every expected code starts with this prefix, so a change to the entity namespace breaks
        // every code assertion at once.
        const string ns = "Lordaren.Authentication.Entities.";

        var notFound = AuthErrors.Application.NotFound(new ApplicationId(3));
        Assert.Equal(ns + "Application:NotFound", notFound.Code);
        // The strong id prints as its bare number, so ApplicationId(3) appears as '3' in the
        // message.
        Assert.Equal("L'application '3' n'a pas été trouvée.", notFound.Description);
        Assert.Equal(HttpStatusCode.NotFound, notFound.HttpStatus);

        var exists = AuthErrors.Application.CodeExists("GEST");
        Assert.Equal(ns + "Application:CodeExists", exists.Code);
        Assert.Equal(HttpStatusCode.BadRequest, exists.HttpStatus);

        var perm = AuthErrors.Permission.Exists(new RoleId(1), new RessourceId(2));
        Assert.Equal(ns + "Permission:Exists", perm.Code);
        Assert.Equal("Un jeu de permission existe déjà pour le rôle '1' et la ressource '2'.", perm.Description);

        Assert.Equal(ns + "Ressource:CodeExists", AuthErrors.Ressource.CodeExists(new ApplicationId(3), "USERS").Code);
        Assert.Equal(ns + "Role:IsUsedCantDelete", AuthErrors.Role.IsUsedCantDelete(new RoleId(5)).Code);

        // NoUser's code names MissingUserId rather than the method name.
        Assert.Equal(ns + "User:MissingUserId", AuthErrors.User.NoUser().Code);
        var notActive = AuthErrors.User.NotActive(new UserId(7));
        // NotActive is expected to carry the User:NotFound code together with BadRequest, so code
        // and status are checked as one pair.
        Assert.Equal((ns + "User:NotFound", HttpStatusCode.BadRequest), (notActive.Code, notActive.HttpStatus));
        Assert.Equal(HttpStatusCode.NotFound, AuthErrors.User.AuthenticationFailed("jdoe").HttpStatus);
        Assert.Equal("L'utilisateur identifié par le login 'jdoe' n'a pas été trouvé.", AuthErrors.User.NotFound("jdoe").Description);
    }
}
