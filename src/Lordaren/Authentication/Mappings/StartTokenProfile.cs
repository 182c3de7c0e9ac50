/*
 * Maps StartToken to StartTokenResponse and back by hand. In both directions the nested
 * Application is passed to Mapper for conversion, while AdGenericPassword is copied as is.
 */
using GallaTor.Mapping;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Authentication.Mappings;

public sealed class StartTokenProfile : MappingProfile<StartToken, StartTokenResponse>
{
    public StartTokenProfile()
    {
    }

    protected override StartTokenResponse InternalMap(StartToken src)
    {
        return new StartTokenResponse()
        {
            Application = Mapper.Map<ApplicationResponse>(src.Application),
            AdGenericPassword = src.AdGenericPassword,
        };
    }

    protected override StartToken InternalMapBack(StartTokenResponse src)
    {
        // Builds the entity directly rather than through BuildEntity, mirroring the forward map
        // field for field.
        return new StartToken()
        {
            Application = Mapper.Map<Application>(src.Application),
            AdGenericPassword = src.AdGenericPassword,
        };
    }
}
