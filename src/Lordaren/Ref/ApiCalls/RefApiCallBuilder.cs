/*
 * Groups reference-data call builders under a route made by appending /ref to the given base
 * route.
 */
using GallaTor.Net.Http;

namespace Lordaren.Ref.ApiCalls;

/// <summary>
/// Instances réutilisables d'ApiCall.
/// </summary>
public sealed class RefApiCallBuilder : BaseApiCallBuilder
{
    public RefApiCallBuilder(string baseRoute) : base ($"{baseRoute}/ref")
    {
        Organismes = new OrganismeApiCallBuilder (BaseRoute);
    }

    public OrganismeApiCallBuilder Organismes { get; init; }
}
