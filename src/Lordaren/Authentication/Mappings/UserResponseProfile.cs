/*
 * Maps User entities to UserResponse by unwrapping the UserId into UsrId and passing the other
 * fields positionally, including LastAuthRequest and Roles. Converting a UserResponse back to a
 * User is delegated to BuildEntity with UserId as the id type.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Authentication.Mappings;

public sealed class UserResponseProfile : MappingProfile<User, UserResponse>
{
    public UserResponseProfile()
    {
    }

    protected override UserResponse InternalMap(User src)
    {
        return new UserResponse(src.Id.UsrId, src.IsAdministrator, src.AccountType, src.Active, src.Login,
                                src.Domaine, src.NomCourt, src.Nom, src.Prenom, src.CdOrganisme, src.AllowedOrganismes,
                                src.Courriel, src.IdentifiantOctagri, src.LastAuthRequest,
                                src.Roles);
    }

    protected override User InternalMapBack(UserResponse src)
    {
        return BuildEntity<UserId, User>(src);
    }
}
