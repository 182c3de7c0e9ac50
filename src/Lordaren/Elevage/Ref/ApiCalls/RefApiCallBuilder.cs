/*
 * Root builder for ref routes, exposing an organism builder nested under this builder's base
 * route.
 */
using GallaTor.Net.Http;

namespace Lordaren.Elevage.Ref.ApiCalls;

public sealed class RefApiCallBuilder : BaseApiCallBuilder
{
    public RefApiCallBuilder(string baseRoute): base(baseRoute + "/ref") 
    {
        Organismes = new(BaseRoute);
    }

    public OrganismeApiCallBuilder Organismes { get; init; }
}
