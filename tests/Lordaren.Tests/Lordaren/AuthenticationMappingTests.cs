/*
 * Checks that Mapper turns each authentication response into its entity and the entity back into
 * an equal response. Ids arrive as plain numbers and come out as strong ids. User roles and the
 * StartToken's nested application are checked separately, because they need their own handling.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Tests.Lordaren;

public class AuthenticationMappingTests
{
    [Fact]
    public void Application_ressource_role_and_permission_map_back_from_their_responses_and_forward_again()
    {
        var appResponse = new ApplicationResponse(3, "Gestion", "GEST");
        var app = Mapper.Map<Application>(appResponse);
        // The number 3 in the response becomes ApplicationId(3) on the entity.
        Assert.Equal(new ApplicationId(3), app.Id);
        Assert.Equal(("Gestion", "GEST"), (app.Nom, app.Code));
        // Records compare by value, so equality here means every field survived the round trip.
        Assert.Equal(appResponse, Mapper.Map<ApplicationResponse>(app));

        var ressResponse = new RessourceResponse(4, 3, "USERS", "Utilisateurs");
        var ress = Mapper.Map<Ressource>(ressResponse);
        Assert.Equal((new RessourceId(4), new ApplicationId(3), "USERS", "Utilisateurs"), (ress.Id, ress.ApplicationId, ress.Code, ress.Libelle));
        Assert.Equal(ressResponse, Mapper.Map<RessourceResponse>(ress));

        var roleResponse = new RoleResponse(5, 3, "ADMIN", "Administrateurs");
        var role = Mapper.Map<Role>(roleResponse);
        Assert.Equal((new RoleId(5), new ApplicationId(3), "ADMIN", "Administrateurs"), (role.Id, role.ApplicationId, role.Code, role.Description));
        Assert.Equal(roleResponse, Mapper.Map<RoleResponse>(role));

        // Each flag differs from its neighbours, so a shifted argument shows.
        var permResponse = new PermissionResponse(6, 5, 4, "USERS", true, false, true, false, false, true, false);
        var perm = Mapper.Map<Permission>(permResponse);
        Assert.Equal((new PermissionId(6), new RoleId(5), new RessourceId(4), "USERS"), (perm.Id, perm.RoleId, perm.RessourceId, perm.RessourceCode));
        Assert.Equal(new[] { true, false, true, false, false, true, false },
                     new[] { perm.Acces, perm.Visualisation, perm.Execution, perm.Ajout, perm.Modification, perm.Suppression, perm.Special });
        Assert.Equal(permResponse, Mapper.Map<PermissionResponse>(perm));
    }

    [Fact]
    public void User_maps_back_and_forward_with_its_roles()
    {
        // The response mixes filled and null values, with Domaine null, so the test sees that a
        // null passes through the mapping as null.
        var response = new UserResponse(7, true, "LP", true, "jdoe", null, "JDO", "Doe", "John", "12345", "12345;67890",
                                        "j.doe@example.fr", "OCT1", new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(2)),
                                        new[] { new RoleId(1), new RoleId(2) });

        var user = Mapper.Map<User>(response);
        Assert.Equal(new UserId(7), user.Id);
        Assert.True(user.IsAdministrator && user.Active);
        Assert.Equal(("LP", "jdoe", null, "JDO", "Doe", "John"), (user.AccountType, user.Login, user.Domaine, user.NomCourt, user.Nom, user.Prenom));
        Assert.Equal(("12345", "12345;67890", "j.doe@example.fr", "OCT1"), (user.CdOrganisme, user.AllowedOrganismes, user.Courriel, user.IdentifiantOctagri));
        // The offset timestamp is compared as a whole, so it is mapped without conversion.
        Assert.Equal(response.LastAuthRequest, user.LastAuthRequest);
        Assert.Equal(new[] { new RoleId(1), new RoleId(2) }, user.Roles);

        var back = Mapper.Map<UserResponse>(user);
        // Record equality compares the Roles array by reference, so the test puts back's own array
        // into the expected value and then compares the role contents on the next line.
        Assert.Equal(response with { Roles = back.Roles }, back);
        Assert.Equal(response.Roles, back.Roles);
    }

    [Fact]
    public void StartToken_maps_its_nested_application_both_ways()
    {
        // The password sits beside the nested ApplicationResponse, so the test sees nested and
        // flat members mapped in the same pass.
        var response = new StartTokenResponse { Application = new ApplicationResponse(3, "Gestion", "GEST"), AdGenericPassword = "pwd" };

        var token = Mapper.Map<StartToken>(response);
        Assert.Equal(new ApplicationId(3), token.Application!.Id);
        Assert.Equal("GEST", token.Application.Code);
        Assert.Equal("pwd", token.AdGenericPassword);

        var back = Mapper.Map<StartTokenResponse>(token);
        // ApplicationResponse is a record, so this checks that the nested application came back
        // with equal values.
        Assert.Equal(response.Application, back.Application);
        Assert.Equal("pwd", back.AdGenericPassword);

        // No application on one side gives none on the other.
        Assert.Null(Mapper.Map<StartTokenResponse>(new StartToken { AdGenericPassword = "pwd" }).Application);
    }
}
