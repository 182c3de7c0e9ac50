/*
 * Groups the admin API call builders under an "/admin" route segment and exposes debug and
 * database builders that extend that route.
 */
using GallaTor.Net.Http;

namespace Lordaren.Admin.ApiCalls;

public sealed class AdminApiCallBuilder : BaseApiCallBuilder
{
    public AdminApiCallBuilder(string baseRoute) : base(baseRoute + "/admin")
    {
        Debug = new(baseRoute: BaseRoute);
        ManageDatabases = new(baseRoute: BaseRoute);
    }

    public DebugApiCallBuilder Debug { get; init; }

    public DatabaseApiCallBuilder ManageDatabases { get; init; }
}
